/*
 * Maps Cidade onto the cidades table with a database-generated cid_key, PostgreSQL column types
 * and required flags; only cid_cep and cid_datamud may be null.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class CidadeMap: EntityTypeConfiguration<Cidade>
    {
        public CidadeMap()
        {
            //Primary Key
            this.ToTable("cidades");
            this.Property(p => p.CidKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.CidKey);

            //Propriedades
            this.Property(p => p.CidKey).HasColumnName("cid_key").HasColumnType("int4").IsRequired();
            // Unlike CidKey, CidCodigo is not database-generated, so a value must be supplied
            // before saving.
            this.Property(p => p.CidCodigo).HasColumnName("cid_codigo").HasColumnType("int4").IsRequired();
            this.Property(p => p.CidUfsCodigo).HasColumnName("cid_ufs_codigo").HasColumnType("int4").IsRequired();
            this.Property(p => p.CidNome).HasColumnName("cid_nome").HasColumnType("varchar").HasMaxLength(100).IsRequired();
            this.Property(p => p.CidCep).HasColumnName("cid_cep").HasColumnType("varchar").HasMaxLength(9).IsOptional();
            this.Property(p => p.CidDatamud).HasColumnName("cid_datamud").HasColumnType("timestamp").IsOptional();
            // The property CidPaisCodigo is stored in the column named cid_pai_codigo.
            this.Property(p => p.CidPaisCodigo).HasColumnName("cid_pai_codigo").HasColumnType("int4").IsRequired();
        }
    }
}
