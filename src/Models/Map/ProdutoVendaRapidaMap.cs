/*
 * Maps ProdutoVendaRapida to produtosvendarapida with a store-generated key, required company and
 * product keys, and an optional name and image. It links each row to its Produto, whose
 * ProdutosVendaRapida collection lists them.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoVendaRapidaMap : EntityTypeConfiguration<ProdutoVendaRapida>
    {
        public ProdutoVendaRapidaMap()
        {
            this.ToTable("produtosvendarapida");

            this.Property(p => p.ProVenRapKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ProVenRapKey);
            this.Property(p => p.ProVenRapKey).HasColumnName("provenrap_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProVenRapEmpKey).HasColumnName("provenrap_emp_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProVenRapProKey).HasColumnName("provenrap_pro_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProVenRapNome).HasColumnName("provenrap_nome").HasColumnType("varchar").HasMaxLength(30).IsOptional();
            // bytea holds raw bytes, which are loaded in full whenever a row is read.
            this.Property(p => p.ProVenRapImagem).HasColumnName("provenrap_imagem").HasColumnType("bytea").IsOptional();

            // ProVenRapProKey is the foreign key, so a row needs an existing Produto. With cascade
            // delete off, deleting a Produto leaves these rows in place rather than removing them
            // with it.
            this.HasRequired(p => p.Produto)
                .WithMany(p => p.ProdutosVendaRapida)
                .HasForeignKey(p => p.ProVenRapProKey)
                .WillCascadeOnDelete(false);

        }
    }
}
