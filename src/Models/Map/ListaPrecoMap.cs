using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    /// <summary>
    /// Maps to "v_listasprecos", which by its name is a view. A row is keyed by its list, company
    /// and product code.
    /// </summary>
    public class ListaPrecoMap : EntityTypeConfiguration<ListaPreco>
    {
        public ListaPrecoMap()
        {
            // Primary Key
            this.ToTable("v_listasprecos");
            // The view returns one row for each product of a list at each company, so lispre_key
            // alone would give the same tracked instance for all of them.
            this.HasKey(k => new { k.LisPreKey, k.ProEmpKey, k.ProLisPreProCodigo });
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
