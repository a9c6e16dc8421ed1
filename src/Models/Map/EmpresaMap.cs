/*
 * Maps Empresa to the empresas table with a database-generated emp_key and every other column
 * optional, so an Empresa row can be saved with only its key. Text columns are varchar with
 * explicit lengths, and the logo is a binary column.
 */
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    public class EmpresaMap : EntityTypeConfiguration<Empresa>
    {
        public EmpresaMap()
        {
            // Primary Key
            this.ToTable("empresas");
            // Inserts let the database assign emp_key, and Entity Framework copies the new value
            // into EmpKey after saving.
            this.Property(p => p.EmpKey)
              .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.EmpKey);
            this.Property(p => p.EmpKey).HasColumnName("emp_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.EmpCnpj).HasColumnName("emp_cnpj").HasColumnType("varchar").HasMaxLength(18).IsOptional();
            this.Property(p => p.EmpNome).HasColumnName("emp_nome").HasColumnType("varchar").HasMaxLength(50).IsOptional();
            this.Property(p => p.EmpApelido).HasColumnName("emp_apelido").HasColumnType("varchar").HasMaxLength(20).IsOptional();
            this.Property(p => p.EmpFone1).HasColumnName("emp_fone1").HasColumnType("varchar").HasMaxLength(15).IsOptional();
            this.Property(p => p.EmpFone2).HasColumnName("emp_fone2").HasColumnType("varchar").HasMaxLength(15).IsOptional();
            this.Property(p => p.EmpCep).HasColumnName("emp_cep").HasColumnType("varchar").HasMaxLength(9).IsOptional();
            // emp_numero is int4 while the other address parts are varchar, so a value containing
            // letters cannot be stored there.
            this.Property(p => p.EmpNumero).HasColumnName("emp_numero").HasColumnType("int4").IsOptional();
            this.Property(p => p.EmpSite).HasColumnName("emp_site").HasColumnType("varchar").HasMaxLength(50).IsOptional();
            this.Property(p => p.EmpEndereco).HasColumnName("emp_endereco").HasColumnType("varchar").HasMaxLength(100).IsOptional();
            this.Property(p => p.EmpBairro).HasColumnName("emp_bairro").HasColumnType("varchar").HasMaxLength(50).IsOptional();
            // bytea is PostgreSQL's binary type, so EmpLogoNfe holds raw bytes that are loaded
            // with the rest of the row unless a query projects other columns.
            this.Property(p => p.EmpLogoNfe).HasColumnName("emp_logonfe").HasColumnType("bytea").IsOptional();
            
        }
    }
}
