/*
 * Maps ProdutoImagem to produtosimagens: a store-generated key, the required product key, and the
 * image bytes and a timestamp, both of which may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoImagemMap : EntityTypeConfiguration<ProdutoImagem>
    {
        public ProdutoImagemMap()
        {
            this.ToTable("produtosimagens");

            this.Property(p => p.ProImaKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ProImaKey);
            this.Property(p => p.ProImaKey).HasColumnName("proima_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProImaProKey).HasColumnName("proima_pro_key").HasColumnType("int4").IsRequired();
            // bytea is PostgreSQL's binary type, so the property holds the raw bytes, and the
            // whole array is loaded with every entity that is read.
            this.Property(p => p.ProImaImagem).HasColumnName("proima_imagem").HasColumnType("bytea").IsOptional();
            this.Property(p => p.ProImaDataMud).HasColumnName("proima_datamud").HasColumnType("timestamp").IsOptional();
            
        }
    }
}
