/*
 * Maps ProdutoComposicao to the produtoscomposicao table with a store-generated key, a required
 * product key column and a required name of at most 30 characters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoComposicaoMap : EntityTypeConfiguration<ProdutoComposicao>
    {
        public ProdutoComposicaoMap()
        {
            this.ToTable("produtoscomposicao");

            this.Property(p => p.ProComKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ProComKey);
            this.Property(p => p.ProComKey).HasColumnName("procom_key").HasColumnType("int4").IsRequired();
            // ProComProKey is a plain required column. No relationship to Produto is configured,
            // so Entity Framework adds no navigation or cascade rule for it.
            this.Property(p => p.ProComProKey).HasColumnName("procom_pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProComNome).HasColumnName("procom_nome").HasColumnType("varchar").HasMaxLength(30).IsRequired();

        }

    }
}
