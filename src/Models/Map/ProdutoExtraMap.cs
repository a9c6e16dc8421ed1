/*
 * Maps ProdutoExtra to produtosextra with a store-generated key and two required integer columns,
 * proext_pro_key and proext_proext_key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoExtraMap : EntityTypeConfiguration<ProdutoExtra>
    {
        public ProdutoExtraMap()
        {
            this.ToTable("produtosextra");

            this.Property(p => p.ProExtKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ProExtKey);
            this.Property(p => p.ProExtKey).HasColumnName("proext_key").HasColumnType("int4").IsRequired();
            // Both key columns are plain integers. No relationship is configured for either, so
            // Entity Framework neither enforces nor navigates them.
            this.Property(p => p.ProExtProKey).HasColumnName("proext_pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProExtProExtKey).HasColumnName("proext_proext_key").HasColumnType("int4").IsRequired();
        }
    }
}
