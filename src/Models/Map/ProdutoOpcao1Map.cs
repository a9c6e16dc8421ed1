/*
 * Maps ProdutoOpcao1 to produtosopcoes1 with an integer key, a required product key and an
 * optional name of up to 30 characters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoOpcao1Map : EntityTypeConfiguration<ProdutoOpcao1>
    {
        public ProdutoOpcao1Map()
        {
            this.ToTable("produtosopcoes1");

            // No generated option is set on this key, so Entity Framework's default key
            // conventions decide whether the database assigns it.
            this.HasKey(k => k.ProOpc1Key);
            this.Property(p => p.ProOpc1Key).HasColumnName("proopc1_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProOpc1ProKey).HasColumnName("proopc1_pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProOpc1Nome).HasColumnName("proopc1_nome").HasColumnType("varchar").HasMaxLength(30).IsOptional();
        }
    }
}
