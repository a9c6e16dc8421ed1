/*
 * Maps Mobile to the mobile table, keyed by a database-generated mob_key, with a required mob_nome
 * and optional columns for the remaining fields, including a timestamp in mob_datamud.
 */
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    public class MobileMap : EntityTypeConfiguration<Mobile>
    {
        public MobileMap()
        {
            // Primary Key
            this.ToTable("mobile");
            this.Property(p => p.MobKey)
              .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.MobKey);
            this.Property(p => p.MobKey).HasColumnName("mob_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.MobNome).HasColumnName("mob_nome").HasColumnType("varchar").IsRequired().HasMaxLength(30);
            this.Property(p => p.MobLiberado).HasColumnName("mob_liberado").HasColumnType("int2").IsOptional();
            // mob_comput is optional but limited to 20 characters, so null is accepted while a
            // longer string is not.
            this.Property(p => p.MobComput).HasColumnName("mob_comput").HasColumnType("varchar").IsOptional().HasMaxLength(20);
            this.Property(p => p.MobUsu).HasColumnName("mob_usu").HasColumnType("int4").IsOptional();
            // timestamp is PostgreSQL's type without time zone, so mob_datamud keeps the date and
            // time as given but no offset.
            this.Property(p => p.MobDataMud).HasColumnName("mob_datamud").HasColumnType("timestamp").IsOptional();
            this.Property(p => p.MobExc).HasColumnName("mob_exc").HasColumnType("int2").IsOptional();
        }
    }
}
