/*
 * Maps ViewProdutoColeta onto v_produtoscoletagem, keyed by product and company, with code, names,
 * unit, value, quantity, image, EAN and group columns. Its column names match ones mapped on
 * produtos, produtosempresas and produtosimagens, and gru1_codigo corresponds to pro_gru1_codigo.
 * Several properties are renamed, so ProdutoValor reads proemp_valor and EmpId reads
 * proemp_emp_key.
 */
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ViewProdutoColetaMap : EntityTypeConfiguration<ViewProdutoColeta>
    {
        public ViewProdutoColetaMap()
        {
            this.ToTable("v_produtoscoletagem");

            // No single column is the key. The key is the pair of product and company, in that
            // order, and Entity Framework tracks one object per pair, so two rows sharing a pair
            // would come back as the same entity.
            this.HasKey(k => new { k.ProdutoId, k.EmpId });
            this.Property(p => p.ProdutoId).HasColumnName("pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.EmpId).HasColumnName("proemp_emp_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProCodigo).HasColumnName("pro_codigo").HasColumnType("varchar").HasMaxLength(20).IsRequired();
            // pro_reduzido allows 50 characters here, against 20 in ProdutoMap.
            this.Property(p => p.ProReduzido).HasColumnName("pro_reduzido").HasColumnType("varchar").HasMaxLength(50).IsOptional();
            this.Property(p => p.ProdutoNome).HasColumnName("pro_nome").HasColumnType("varchar").HasMaxLength(100).IsRequired();
            this.Property(p => p.ProdutoNomeEcf).HasColumnName("pro_nomeecf").HasColumnType("varchar").HasMaxLength(29).IsRequired();
            this.Property(p => p.Unidade).HasColumnName("uni_un").HasColumnType("varchar").HasMaxLength(2).IsRequired();
            // These precisions match ProdutoEmpresaMap: up to 99,999,999.99 for the value and
            // 9,999,999.999 for the quantity.
            this.Property(p => p.ProdutoValor).HasColumnName("proemp_valor").HasColumnType("numeric").HasPrecision(10, 2).IsRequired();
            this.Property(p => p.ProdutoQtdade).HasColumnName("proemp_qtd").HasColumnType("numeric").HasPrecision(10, 3).IsRequired();
            this.Property(p => p.ProdutoImagem).HasColumnName("proima_imagem").HasColumnType("bytea").IsOptional();
            this.Property(p => p.ProdutoEAN).HasColumnName("pro_ean").HasColumnType("varchar").HasMaxLength(14).IsOptional();
            this.Property(p => p.CodGrupo).HasColumnName("gru1_codigo").HasColumnType("int4").IsOptional();
            this.Property(p => p.NomeGrupo).HasColumnName("gru1_nome").HasColumnType("varchar").HasMaxLength(50).IsOptional();
        }
    }
}
