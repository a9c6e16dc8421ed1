/*
 * Maps ProdutoOpcao2 to produtosopcoes2 with the same shape as ProdutoOpcao1Map: an integer key, a
 * required product key and an optional name of up to 30 characters.
 */
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoOpcao2Map : EntityTypeConfiguration<ProdutoOpcao2>
    {
        public ProdutoOpcao2Map()
        {
            this.ToTable("produtosopcoes2");

            // No generated option is set on the key, so it follows Entity Framework's key
            // conventions.
            this.HasKey(k => k.ProOpc2Key);
            this.Property(p => p.ProOpc2Key).HasColumnName("proopc2_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProOpc2ProKey).HasColumnName("proopc2_pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProOpc2Nome).HasColumnName("proopc2_nome").HasColumnType("varchar").HasMaxLength(30).IsOptional();
        }
    }
}
