/*
 * Entity Framework code-first mapping that binds the ViewProdutoExtra type to the v_produtosextra
 * view. For each property it names the source column, the maximum text length and whether the
 * value may be null.
 */
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ViewProdutoExtraMap : EntityTypeConfiguration<ViewProdutoExtra>
    {
        public ViewProdutoExtraMap()
        {
            // Primary Key
            this.HasKey(t => new { t.ProEmpKey, t.ProKey, t.ProExtProKey });

            // Table & Column Mappings
            this.ToTable("v_produtosextra");
            // The composite key combines ProEmpKey, ProKey and ProExtProKey, so Entity Framework
            // treats rows that share all three values as one entity.
            this.Property(t => t.ProEmpKey).HasColumnName("proemp_emp_key").IsRequired();
            this.Property(t => t.ProKey).HasColumnName("pro_key").IsRequired();
            this.Property(t => t.ProExtProCodigo).HasColumnName("proext_pro_codigo").HasMaxLength(20).IsRequired();
            this.Property(t => t.ProNome).HasColumnName("pro_nome").HasMaxLength(120).IsRequired();
            this.Property(t => t.ProExtProKey).HasColumnName("proext_proext_key").IsRequired();
            this.Property(t => t.ProExtProNome).HasColumnName("proext_proext_nome").HasMaxLength(120).IsRequired();
            this.Property(t => t.ProEmpValor).HasColumnName("proemp_valor").IsRequired();

        }

    }

}
