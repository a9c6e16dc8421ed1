/*
 * Maps Imei to the imei table with a database-generated ime_key, a required ime_imei and ime_nome,
 * and optional int2 columns and an optional ime_fun_key.
 */
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    public class ImeiMap : EntityTypeConfiguration<Imei>
    {
        public ImeiMap()
        {
            // Primary Key
            this.ToTable("imei");
            this.Property(p => p.ImeKey)
              .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ImeKey);
            this.Property(p => p.ImeKey).HasColumnName("ime_key").HasColumnType("int4").IsRequired();
            // ime_imei and ime_nome are both required with a 30-character limit, so a longer
            // string does not fit the varchar(30) column.
            this.Property(p => p.ImeImei).HasColumnName("ime_imei").HasColumnType("varchar").IsRequired().HasMaxLength(30);
            this.Property(p => p.ImeExc).HasColumnName("ime_exc").HasColumnType("int2").IsOptional();
            this.Property(p => p.ImeAtivo).HasColumnName("ime_ativo").HasColumnType("int2").IsOptional();
            this.Property(p => p.ImeNome).HasColumnName("ime_nome").HasColumnType("varchar").IsRequired().HasMaxLength(30);
            // IsOptional lets ime_fun_key be null, so a row can exist without a linked key.
            this.Property(p => p.ImeFunKey).HasColumnName("ime_fun_key").HasColumnType("int4").IsOptional();
           
        }
    }
}
