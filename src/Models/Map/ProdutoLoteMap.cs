/*
 * Maps ProdutoLote to produtoslotes. Apart from the store-generated key, every column is optional:
 * a company key, a product code, a lot code, two quantities and two dates.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace WebAppRestObtaNo.Models.Map
{
    public class ProdutoLoteMap : EntityTypeConfiguration<ProdutoLote>
    {
        public ProdutoLoteMap()
        {
            this.ToTable("produtoslotes");

            this.Property(p => p.ProLotKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ProLotKey);
            this.Property(p => p.ProLotKey).HasColumnName("prolot_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ProLotEmpKey).HasColumnName("prolot_emp_key").HasColumnType("int4").IsOptional();
            // The product is referenced by a 20-character code rather than by pro_key. That is the
            // same length ProdutoMap gives pro_codigo.
            this.Property(p => p.ProLotProCodigo).HasColumnName("prolot_pro_codigo").HasColumnType("varchar").HasMaxLength(20).IsOptional();
            this.Property(p => p.ProLotLote).HasColumnName("prolot_lote").HasColumnType("varchar").HasMaxLength(15).IsOptional();
            // Both quantities keep four decimals: (10, 4) allows up to 999,999.9999.
            this.Property(p => p.ProLotQtd).HasColumnName("prolot_qtd").HasColumnType("numeric").HasPrecision(10, 4).IsOptional();
            this.Property(p => p.ProLotQtdUsada).HasColumnName("prolot_qtdusada").HasColumnType("numeric").HasPrecision(10, 4).IsOptional();
            // The date type stores no time of day, unlike the timestamp columns mapped elsewhere.
            this.Property(p => p.ProLotDataVal).HasColumnName("prolot_dataval").HasColumnType("date").IsOptional();
            this.Property(p => p.ProLotDataFab).HasColumnName("prolot_datafab").HasColumnType("date").IsOptional();
        }
    }
}
