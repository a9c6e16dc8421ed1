/*
 * Configures how Entity Framework stores Cadastro entities in the cadastros table: which property
 * is the key, the column each property maps to, its PostgreSQL column type, any length limit and
 * whether a value is required. The constructor only records these settings, and they take effect
 * once the configuration is registered with a model builder.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class CadastroMap : EntityTypeConfiguration<Cadastro>
    {
        public CadastroMap()
        {
            //Primary Key
            this.ToTable("cadastros");
            // CadKey is filled in by the database on insert, so a new Cadastro can be added with
            // CadKey left at 0, and the generated value is read back after saving.
            this.Property(p => p.CadKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.CadKey);

            //Propriedades
            this.Property(p => p.CadKey).HasColumnName("cad_key").HasColumnType("int4").IsRequired();
            // Text limits are declared per column; for example, a CNPJ string of 19 characters is
            // longer than the 18 declared for cad_cnpj.
            this.Property(p => p.CadCnpj).HasColumnName("cad_cnpj").HasColumnType("varchar").HasMaxLength(18).IsOptional();
            this.Property(p => p.CadSexo).HasColumnName("cad_sexo").HasColumnType("varchar").HasMaxLength(1).IsOptional();
            // Besides the key, only cad_nome and cad_tipo are required; every other column in this
            // mapping is optional and may be null.
            this.Property(p => p.CadNome).HasColumnName("cad_nome").HasColumnType("text").IsRequired();
            this.Property(p => p.CadRazao).HasColumnName("cad_razao").HasColumnType("text").IsOptional();
            this.Property(p => p.CadIE).HasColumnName("cad_ie").HasColumnType("varchar").HasMaxLength(20).IsOptional();
            this.Property(p => p.CadFone1).HasColumnName("cad_fone1").HasColumnType("varchar").HasMaxLength(15).IsOptional();
            this.Property(p => p.CadFone2).HasColumnName("cad_fone2").HasColumnType("varchar").HasMaxLength(15).IsOptional();
            this.Property(p => p.CadFone3).HasColumnName("cad_fone3").HasColumnType("varchar").HasMaxLength(15).IsOptional();
            this.Property(p => p.CadEmail).HasColumnName("cad_email").HasColumnType("text").IsOptional();
            this.Property(p => p.CadRG).HasColumnName("cad_rg").HasColumnType("varchar").HasMaxLength(20).IsOptional();
            this.Property(p => p.CadOrgao).HasColumnName("cad_orgao").HasColumnType("varchar").HasMaxLength(20).IsOptional();
            // Mapped as date, so only the day is kept in this column and any time of day is
            // dropped.
            this.Property(p => p.CadDataNasFun).HasColumnName("cad_datanasfun").HasColumnType("date").IsOptional();
            this.Property(p => p.CadObs).HasColumnName("cad_obs").HasColumnType("text").IsOptional();
            this.Property(p => p.CadCep).HasColumnName("cad_cep").HasColumnType("varchar").HasMaxLength(9).IsOptional();
            this.Property(p => p.CadNumero).HasColumnName("cad_numero").HasColumnType("int4").IsOptional();
            this.Property(p => p.CadComplemento).HasColumnName("cad_complemento").HasColumnType("varchar").HasMaxLength(30).IsOptional();
            this.Property(p => p.CadUfsCodigo).HasColumnName("cad_ufs_codigo").HasColumnType("int4").IsOptional();
            this.Property(p => p.CadCidCodigo).HasColumnName("cad_cid_codigo").HasColumnType("int4").IsOptional();
            this.Property(p => p.CadTipo).HasColumnName("cad_tipo").HasColumnType("varchar").HasMaxLength(1).IsRequired();
            this.Property(p => p.CadEndereco).HasColumnName("cad_endereco").HasColumnType("varchar").HasMaxLength(100).IsOptional();
            this.Property(p => p.CadBairro).HasColumnName("cad_bairro").HasColumnType("varchar").HasMaxLength(50).IsOptional();
        }
    }
}
