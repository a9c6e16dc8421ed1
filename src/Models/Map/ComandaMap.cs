/*
 * Tells Entity Framework how Comanda objects are stored in the comandas table. The database
 * assigns the integer key on insert, and every property is bound to a lowercase com_ column. The
 * column type names (int4, int2, timestamp, numeric, varchar, text) are PostgreSQL types. The
 * constructor only records configuration, which has effect when the map is registered with a model
 * builder as the context model is built.
 */
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    public class ComandaMap : EntityTypeConfiguration<Comanda>
    {
        public ComandaMap()
        {
            // Primary Key
            this.ToTable("comandas");
            // Identity leaves com_key to the database on insert, and Entity Framework reads the
            // generated value back into ComKey after SaveChanges; a value set in code before
            // insert is not sent.
            this.Property(p => p.ComKey)
              .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ComKey);
            // This second Property call on ComKey adds to the configuration made above rather than
            // replacing it, so the key stays database-generated.
            this.Property(p => p.ComKey).HasColumnName("com_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ComMesa).HasColumnName("com_mesa").HasColumnType("int4").IsRequired();
            this.Property(p => p.ComDataAbe).HasColumnName("com_dataabe").HasColumnType("timestamp").IsOptional();
            this.Property(p => p.ComDataFec).HasColumnName("com_datafec").HasColumnType("timestamp").IsOptional();
            this.Property(p => p.ComExc).HasColumnName("com_exc").HasColumnType("int2").IsOptional();
            // numeric(10,2) allows eight digits before the point and two after, so the largest
            // value is 99999999.99; the service value below uses (12,2) and allows ten digits
            // before the point.
            this.Property(p => p.ComValor).HasColumnName("com_valor").HasPrecision(10, 2).HasColumnType("numeric").IsOptional();
            this.Property(p => p.ComEmpKey).HasColumnName("com_emp_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ComExcInteira).HasColumnName("com_excinteira").HasColumnType("int2").IsOptional();
            this.Property(p => p.ComValorServico).HasColumnName("com_valorservico").HasPrecision(12, 2).HasColumnType("numeric").IsOptional();
            this.Property(p => p.ComTaxaServico).HasColumnName("com_taxaservico").HasPrecision(10, 2).HasColumnType("numeric").IsOptional();
            this.Property(p => p.ComTele).HasColumnName("com_tele").HasColumnType("int2").IsOptional();
            this.Property(p => p.ComDataSai).HasColumnName("com_datasai").HasColumnType("timestamp").IsOptional();
            this.Property(p => p.ComFone).HasColumnName("com_fone").HasColumnType("varchar").HasMaxLength(15).IsOptional();
            this.Property(p => p.ComNome).HasColumnName("com_nome").HasColumnType("text").IsOptional();
            this.Property(p => p.ComEndereco).HasColumnName("com_endereco").HasColumnType("text").IsOptional();
            this.Property(p => p.ComReferencia).HasColumnName("com_referencia").HasColumnType("text").IsOptional();
            this.Property(p => p.ComTrocoPara).HasColumnName("com_trocopara").HasPrecision(12, 2).HasColumnType("numeric").IsOptional();
            this.Property(p => p.ComValorTele).HasColumnName("com_valortele").HasPrecision(12, 2).HasColumnType("numeric").IsOptional();
            this.Property(p => p.ComFunKey).HasColumnName("com_fun_key").HasColumnType("int4").IsOptional();
            this.Property(p => p.ComFunKeyExc).HasColumnName("com_fun_keyexc").HasColumnType("int4").IsOptional();
            this.Property(p => p.ComFunTeleKey).HasColumnName("com_funtele_key").HasColumnType("int4").IsOptional();
            this.Property(p => p.ComMesaEntrega).HasColumnName("com_mesaentrega").HasColumnType("int4").IsOptional();
            this.Property(p => p.ComApto).HasColumnName("com_apto").HasColumnType("text").IsOptional();
        }
    }
}
