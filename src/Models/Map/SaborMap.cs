/*
 * Maps Sabor to sabores with a store-generated key, a required name of up to 100 characters and a
 * required int2 column. ProdutoSaborMap points its required link at this entity.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class SaborMap : EntityTypeConfiguration<Sabor>
    {
        public SaborMap()
        {
            this.ToTable("sabores");

            this.Property(p => p.SabKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.SabKey);
            this.Property(p => p.SabKey).HasColumnName("sab_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.SabNome).HasColumnName("sab_nome").HasColumnType("varchar").HasMaxLength(100).IsRequired();
            // sab_exc is required here, while prosab_exc on produtossabores is optional.
            this.Property(p => p.SabExc).HasColumnName("sab_exc").HasColumnType("int2").IsRequired();
        }
    }
}
