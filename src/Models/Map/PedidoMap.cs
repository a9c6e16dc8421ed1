/*
 * Maps the Pedido entity to the pedidos table for Entity Framework 6. The constructor names the
 * table, makes PedKey a store-generated primary key, and binds each property to a PostgreSQL
 * column with its type, length, precision and nullability. The configuration takes effect once an
 * instance is added to a DbModelBuilder's configurations while the model is built. From then on,
 * queries and SaveChanges use these column names instead of the property names.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace WebAppRestObtaNo.Models.Map
{
    public class PedidoMap : EntityTypeConfiguration<Pedido>
    {
        public PedidoMap()
        {
            this.ToTable("pedidos");

            // PedKey is configured here and again below, and the calls add to the same property
            // configuration. With Identity, Entity Framework leaves the key out of INSERT
            // statements and reads back the value the database assigns after SaveChanges.
            this.Property(p => p.PedKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.PedKey);
            // Column types such as int4, int2, text, timestamp and numeric are PostgreSQL type
            // names, so this mapping expects that database.
            this.Property(p => p.PedKey).HasColumnName("ped_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.PedNumero).HasColumnName("ped_numero").HasColumnType("int4").IsRequired();
            this.Property(p => p.PedNome).HasColumnName("ped_nome").HasColumnType("text").IsOptional();
            this.Property(p => p.PedEmpKey).HasColumnName("ped_emp_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.PedCadKey).HasColumnName("ped_cad_key").HasColumnType("int4").IsOptional();
            this.Property(p => p.PedData).HasColumnName("ped_data").HasColumnType("timestamp").IsOptional();
            // HasMaxLength(20) caps the string, and with Entity Framework validation on,
            // SaveChanges rejects a 21-character value before it reaches the database.
            this.Property(p => p.PedComput).HasColumnName("ped_comput").HasColumnType("varchar").HasMaxLength(20).IsOptional();
            this.Property(p => p.PedUsu).HasColumnName("ped_usu").HasColumnType("int4").IsOptional();
            this.Property(p => p.PedFunKey).HasColumnName("ped_fun_key").HasColumnType("int4").IsOptional();
            // Precision (10, 2) allows ten digits with two after the point, so the largest value
            // is 99,999,999.99. PedFrete below uses the same range, while PedDesconto uses (12,
            // 2), up to 9,999,999,999.99.
            this.Property(p => p.PedTotal).HasColumnName("ped_total").HasColumnType("numeric").HasPrecision(10, 2).IsOptional();
            this.Property(p => p.PedFinalizado).HasColumnName("ped_finalizado").HasColumnType("int2").IsOptional();
            this.Property(p => p.PedExc).HasColumnName("ped_exc").HasColumnType("int2").IsOptional();
            this.Property(p => p.PedMovKey).HasColumnName("ped_mov_key").HasColumnType("int4").IsOptional();
            this.Property(p => p.PedLancado).HasColumnName("ped_lancado").HasColumnType("int2").IsOptional();
            this.Property(p => p.PedObs).HasColumnName("ped_obs").HasColumnType("text").IsOptional();
            this.Property(p => p.PedFone).HasColumnName("ped_fone").HasColumnType("varchar").HasMaxLength(15).IsOptional();
            this.Property(p => p.PedContato).HasColumnName("ped_contato").HasColumnType("varchar").HasMaxLength(30).IsOptional();
            this.Property(p => p.PedEndereco).HasColumnName("ped_endereco").HasColumnType("varchar").HasMaxLength(60).IsOptional();
            this.Property(p => p.PedDataLan).HasColumnName("ped_datalan").HasColumnType("timestamp").IsOptional();
            this.Property(p => p.PedValKeyArray).HasColumnName("ped_val_key_array").HasColumnType("text").IsOptional();
            this.Property(p => p.PedDesconto).HasColumnName("ped_desconto").HasColumnType("numeric").HasPrecision(12, 2).IsOptional();
            this.Property(p => p.PedRecpopKey).HasColumnName("ped_recpop_key").HasColumnType("int4").IsOptional();
            this.Property(p => p.PedPrepagArrayKey).HasColumnName("ped_prepag_key_array").HasColumnType("text").IsOptional();
            this.Property(p => p.PedCrm).HasColumnName("ped_crm").HasColumnType("int4").IsOptional();
            this.Property(p => p.PedDataExc).HasColumnName("ped_dataexc").HasColumnType("timestamp").IsOptional();
            this.Property(p => p.PedDataImp).HasColumnName("ped_dataimp").HasColumnType("timestamp").IsOptional();
            this.Property(p => p.PedFrete).HasColumnName("ped_frete").HasColumnType("numeric").HasPrecision(10, 2).IsOptional();
        }
    }
}
