/*
 * Maps Produto to produtos with a store-generated pro_key and columns for its code, short code,
 * category, group, pro_ncms, ECF name and four required int2 columns. The ProdutosEmpresa and
 * ProdutosVendaRapida collections on Produto are configured from the other side, in
 * ProdutoEmpresaMap and ProdutoVendaRapidaMap.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoMap : EntityTypeConfiguration<Produto>
    {
        public ProdutoMap() 
        {
            this.ToTable("produtos");
            
            this.Property(p => p.ProKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ProKey);
            this.Property(p => p.ProKey).HasColumnName("pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProCodigo).HasColumnName("pro_codigo").HasColumnType("varchar").HasMaxLength(20).IsRequired();
            // Neither IsRequired nor IsOptional is called here, so nullability follows the CLR
            // type, and for a string that makes the column optional.
            this.Property(p => p.ProReduzido).HasColumnName("pro_reduzido").HasColumnType("varchar").HasMaxLength(20);
            this.Property(p => p.ProCategoria).HasColumnName("pro_categoria").HasColumnType("int2").IsRequired();
            // The property and column names differ here: ProGruCodigo reads pro_gru1_codigo.
            this.Property(p => p.ProGruCodigo).HasColumnName("pro_gru1_codigo").HasColumnType("int4").IsOptional();
            this.Property(p => p.ProNcms).HasColumnName("pro_ncms").HasColumnType("varchar").HasMaxLength(8).IsOptional();
            // pro_nomeecf is capped at 29 characters, the same limit ViewProdutoColetaMap sets for
            // this column.
            this.Property(p => p.ProNomeEcf).HasColumnName("pro_nomeecf").HasColumnType("varchar").HasMaxLength(29).IsRequired();
            this.Property(p => p.ProCozinha).HasColumnName("pro_cozinha").HasColumnType("int2").IsRequired();
            this.Property(p => p.ProCozinha2).HasColumnName("pro_cozinha2").HasColumnType("int2").IsRequired();
            this.Property(p => p.ProCozinha3).HasColumnName("pro_cozinha3").HasColumnType("int2").IsRequired();
            this.Property(p => p.ProCopa).HasColumnName("pro_copa").HasColumnType("int2").IsRequired();
        }  
    }
}
