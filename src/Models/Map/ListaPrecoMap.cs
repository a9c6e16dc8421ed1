using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    /// <summary>
    /// Maps to "v_listasprecos", which by its name is a view. Rows are read with lispre_key alone
    /// as the entity key.
    /// </summary>
    public class ListaPrecoMap : EntityTypeConfiguration<ListaPreco>
    {
        public ListaPrecoMap()
        {
            // Primary Key
            this.ToTable("v_listasprecos");
            // If the view returns several rows with the same lispre_key, Entity Framework will
            // return the same tracked instance for each of them.
            this.HasKey(k => k.LisPreKey);
            this.Property(p => p.LisPreKey).HasColumnName("lispre_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProEmpKey).HasColumnName("proemp_emp_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.LisPreNome).HasColumnName("lispre_nome").HasColumnType("varchar").IsRequired().HasMaxLength(20);
            this.Property(p => p.ProLisPreProCodigo).HasColumnName("prolispre_pro_codigo").HasColumnType("varchar").IsRequired().HasMaxLength(20);
            this.Property(p => p.ProNome).HasColumnName("pro_nome").HasColumnType("varchar").IsRequired().HasMaxLength(120);
            // The company price and the price-list price use different precisions: 10,2 and 12,2.
            this.Property(p => p.ProEmpValor).HasColumnName("proemp_valor").HasColumnType("numeric").IsRequired().HasPrecision(10,2);
            this.Property(p => p.ProLispreValor).HasColumnName("prolispre_valor").HasColumnType("numeric").IsRequired().HasPrecision(12, 2);
        }
    }
}
