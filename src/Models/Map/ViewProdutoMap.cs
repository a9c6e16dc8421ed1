/*
 * Entity Framework code-first mapping from the ViewProduto type to the v_produtos view. It sets a
 * two-part key and, for each property, the source column, the maximum text length and whether
 * nulls are allowed. Properties marked IsOptional (gru1_codigo, gru1_nome, provenrap_key,
 * provenrap_nome and pro_ean) may come back null.
 */
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ViewProdutoMap : EntityTypeConfiguration<ViewProduto>
    {
        public ViewProdutoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.ProdutoId, t.EmpId });

            // Table & Column Mappings
            this.ToTable("v_produtos");
            // Rows are identified by pro_key together with proemp_emp_key. If the view returned
            // two rows with the same pair, Entity Framework would materialize both as the same
            // entity instance.
            this.Property(t => t.ProdutoId).HasColumnName("pro_key").IsRequired();
            this.Property(t => t.CodGrupo).HasColumnName("gru1_codigo").IsOptional();
            this.Property(t => t.NomeGrupo).HasColumnName("gru1_nome").HasMaxLength(50).IsOptional();
            this.Property(t => t.EmpId).HasColumnName("proemp_emp_key").IsRequired();
            this.Property(t => t.ProCodigo).HasColumnName("pro_codigo").HasMaxLength(20).IsRequired();
            this.Property(t => t.ProdutoNome).HasColumnName("pro_nome").HasMaxLength(100).IsRequired();
            this.Property(t => t.ProdutoNomeEcf).HasColumnName("pro_nomeecf").HasMaxLength(29).IsRequired();
            this.Property(t => t.ProVenRapId).HasColumnName("provenrap_key").IsOptional();
            this.Property(t => t.ProVenRapNome).HasColumnName("provenrap_nome").HasMaxLength(30).IsOptional();
            // Limits such as 2 for uni_un or 29 for pro_nomeecf describe the column size in the
            // model. Entity Framework checks them only when entities are saved, not when rows are
            // read.
            this.Property(t => t.Unidade).HasColumnName("uni_un").HasMaxLength(2).IsRequired();
            this.Property(t => t.ProdutoValor).HasColumnName("proemp_valor").IsRequired();
            this.Property(t => t.ProdutoQtdade).HasColumnName("proemp_qtd").IsRequired();
            this.Property(t => t.ProdutoImagem).HasColumnName("provenrap_imagem").IsRequired();
            this.Property(t => t.ProCozinha).HasColumnName("pro_cozinha").IsRequired();
            this.Property(t => t.ProCozinha2).HasColumnName("pro_cozinha2").IsRequired();
            this.Property(t => t.ProCozinha3).HasColumnName("pro_cozinha3").IsRequired();
            this.Property(t => t.ProCopa).HasColumnName("pro_copa").IsRequired();
            this.Property(t => t.ProSabores).HasColumnName("pro_sabores").IsRequired();
            this.Property(t => t.ProEan).HasColumnName("pro_ean").HasMaxLength(14).IsOptional();
            this.Property(t => t.ProPedirObs).HasColumnName("pro_pedirobs").IsRequired();
            this.Property(t => t.ProPorcaoExtra).HasColumnName("pro_porcaoextra").IsRequired();
        }

       
    }

}
