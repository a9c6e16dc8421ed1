/*
 * Maps PedidoItem to the pedidositens table, with a database-generated pedite_key, a required
 * pedite_ped_key, pedite_item and product code, and optional money, quantity, date and flag
 * columns. Money columns use numeric with two decimals, while the quantity takes three.
 */
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    public class PedidoItemMap : EntityTypeConfiguration<PedidoItem>
    {
        public PedidoItemMap()
        {
            // Primary Key
            this.ToTable("pedidositens");
            // Identity leaves pedite_key to the database on insert; the HasKey and column mapping
            // that follow add to this same property configuration.
            this.Property(p => p.PedIteKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.PedIteKey);
            this.Property(p => p.PedIteKey).HasColumnName("pedite_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.PedIteItem).HasColumnName("pedite_item").HasColumnType("int4").IsRequired();
            this.Property(p => p.PedIteProCodigo).HasColumnName("pedite_pro_codigo").HasColumnType("varchar").IsRequired().HasMaxLength(20);
            // These money columns are numeric(10,2), allowing values up to 99999999.99.
            this.Property(p => p.PedIteValorUnitario).HasColumnName("pedite_valorunitario").HasColumnType("numeric").IsOptional().HasPrecision(10,2);
            this.Property(p => p.PedIteDesconto).HasColumnName("pedite_desconto").HasColumnType("numeric").IsOptional().HasPrecision(10, 2);
            this.Property(p => p.PedIteSubTotal).HasColumnName("pedite_subtotal").HasColumnType("numeric").IsOptional().HasPrecision(10, 2);
            // pedite_qtd is numeric(10,3), with seven digits before the point and three after, so
            // a quantity such as 1.250 is stored exactly while 1.2505 loses its last digit.
            this.Property(p => p.PedIteQtd).HasColumnName("pedite_qtd").HasColumnType("numeric").IsOptional().HasPrecision(10, 3);
            this.Property(p => p.PedIteTotal).HasColumnName("pedite_total").HasColumnType("numeric").IsOptional().HasPrecision(10, 2);
            this.Property(p => p.PedItePedKey).HasColumnName("pedite_ped_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.PedIteExc).HasColumnName("pedite_exc").HasColumnType("int2").IsOptional();
            this.Property(p => p.PedIteNome).HasColumnName("pedite_nome").HasColumnType("text").IsOptional();
            this.Property(p => p.PedIteLancado).HasColumnName("pedite_lancado").HasColumnType("int2").IsOptional();
            this.Property(p => p.PedIteServico).HasColumnName("pedite_servico").HasColumnType("int2").IsOptional();
            this.Property(p => p.PedIteFunKey).HasColumnName("pedite_fun_key").HasColumnType("int4").IsOptional();
            this.Property(p => p.PedIteEmpKey).HasColumnName("pedite_emp_key").HasColumnType("int4").IsOptional();
            // pedite_id is a varchar of at most 12 characters, separate from the generated
            // pedite_key.
            this.Property(p => p.PedIteId).HasColumnName("pedite_id").HasColumnType("varchar").IsOptional().HasMaxLength(12);
            this.Property(p => p.PedIteLote).HasColumnName("pedite_lote").HasColumnType("text").IsOptional();
            // The date type keeps only the day, so any time part of PedIteDataFab or PedIteDataVal
            // is dropped when stored.
            this.Property(p => p.PedIteDataFab).HasColumnName("pedite_datafab").HasColumnType("date").IsOptional();
            this.Property(p => p.PedIteDataVal).HasColumnName("pedite_dataval").HasColumnType("date").IsOptional();

        }
    }
}
