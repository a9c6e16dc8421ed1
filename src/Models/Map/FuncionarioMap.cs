/*
 * Maps Funcionario to the funcionarios table, with fun_key generated by the database, the name and
 * apelido columns required and the others optional.
 */
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    public class FuncionarioMap : EntityTypeConfiguration<Funcionario>
    {
        public FuncionarioMap()
        {
            // Primary Key
            this.ToTable("funcionarios");
            this.Property(p => p.FunKey)
              .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.FunKey);
            this.Property(p => p.FunKey).HasColumnName("fun_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.FunTipoVen).HasColumnName("fun_tipoven").HasColumnType("int2").IsOptional();
            // IsRequired makes these string columns non-nullable, and the limits are 50 characters
            // for fun_nome and 20 for fun_apelido.
            this.Property(p => p.FunNome).HasColumnName("fun_nome").HasColumnType("varchar").IsRequired().HasMaxLength(50);
            this.Property(p => p.FunApelido).HasColumnName("fun_apelido").HasColumnType("varchar").IsRequired().HasMaxLength(20);
            // fun_ven_comissao is the only numeric column here with no precision set, so its
            // precision and scale come from the provider's default rather than from this map.
            this.Property(p => p.FunVenComissao).HasColumnName("fun_ven_comissao").HasColumnType("numeric").IsOptional();
            this.Property(p => p.FunVenTipoCom).HasColumnName("fun_ven_tipocom").HasColumnType("int2").IsOptional();
            this.Property(p => p.FunExc).HasColumnName("fun_exc").HasColumnType("int2").IsOptional();
     
        }
    }
}
