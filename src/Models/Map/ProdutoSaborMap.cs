/*
 * Maps ProdutoSabor to produtossabores. Each row ties a product key, a Sabor and a company key
 * together with an optional value and an optional int2 column, and the map declares the required
 * link to Sabor.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoSaborMap : EntityTypeConfiguration<ProdutoSabor>
    {
        public ProdutoSaborMap()
        {
            this.ToTable("produtossabores");

            this.Property(p => p.ProSabKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ProSabKey);
            this.Property(p => p.ProSabKey).HasColumnName("prosab_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProSabProKey).HasColumnName("prosab_pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProSabSabKey).HasColumnName("prosab_sab_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProSabEmpKey).HasColumnName("prosab_emp_key").HasColumnType("int4").IsRequired();
            // (12, 2) allows values up to 9,999,999,999.99.
            this.Property(p => p.ProSabValor).HasColumnName("prosab_valor").HasColumnType("numeric").HasPrecision(12, 2).IsOptional();
            this.Property(p => p.ProSabExc).HasColumnName("prosab_exc").HasColumnType("int2").IsOptional();

            // WithMany() with no argument gives Sabor no collection back to these rows. Cascade
            // delete is not switched off here, so Entity Framework's convention for required
            // relationships applies, and that convention enables it.
            this.HasRequired(p => p.Sabor)
                .WithMany()
                .HasForeignKey(p => p.ProSabSabKey);
        }
    }
}
