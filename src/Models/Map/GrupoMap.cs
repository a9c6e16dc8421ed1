/*
 * Maps Grupo to the grupos1 table, whose columns carry the gru1_ prefix, with a database-generated
 * code as key and a required name and gru1_exc.
 */
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    public class GrupoMap : EntityTypeConfiguration<Grupo>
    {
        public GrupoMap()
        {
            // Primary Key
            this.ToTable("grupos1");
            // GruCodigo is both the key and database-generated, so a new group gets its code from
            // the database on insert.
            this.Property(p => p.GruCodigo)
              .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.GruCodigo);
            this.Property(p => p.GruCodigo).HasColumnName("gru1_codigo").HasColumnType("int4").IsRequired();
            this.Property(p => p.GruNome).HasColumnName("gru1_nome").HasColumnType("varchar").IsRequired().HasMaxLength(50);
            this.Property(p => p.GruExc).HasColumnName("gru1_exc").HasColumnType("int2").IsRequired();
        }
    }
}
