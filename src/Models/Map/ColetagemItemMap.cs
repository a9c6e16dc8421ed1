/*
 * Maps ColetagemItem onto the coletagensitens table, with a database-generated colite_key and
 * columns for the owning coletagem key, the product code, two quantities, lot data and a
 * timestamp. Only the lot fields and colite_datacol are optional.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.Web;

namespace WebAppRestObtaNo.Models.Map
{
    public class ColetagemItemMap : EntityTypeConfiguration<ColetagemItem>
    {
        public ColetagemItemMap()
        {
            //Primary Key
            this.ToTable("coletagensitens");
            this.Property(p => p.ColIteKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ColIteKey);

            //Propriedades
            this.Property(p => p.ColIteKey).HasColumnName("colite_key").HasColumnType("int4").IsRequired();
            // colite_col_key is a plain required int, and this mapping declares no relationship to
            // the coletagens table.
            this.Property(p => p.ColIteColKey).HasColumnName("colite_col_key").HasColumnType("int4").IsRequired();
            this.Property(p => p.ColIteProCodigo).HasColumnName("colite_pro_codigo").HasColumnType("varchar").HasMaxLength(20).IsRequired();
            // colite_qtd and colite_qtdestoque are the only numeric columns, and both are
            // required.
            this.Property(p => p.ColIteQtd).HasColumnName("colite_qtd").HasColumnType("numeric").IsRequired();
            this.Property(p => p.ColIteLotLote).HasColumnName("colite_lot_lote").HasColumnType("varchar").HasMaxLength(15).IsOptional();
            // The fabrication and validity dates are date columns and keep no time of day, unlike
            // colite_datacol, which is a timestamp.
            this.Property(p => p.ColIteLotDataFab).HasColumnName("colite_lot_datafab").HasColumnType("date").IsOptional();
            this.Property(p => p.ColIteLotDataVal).HasColumnName("colite_lot_dataval").HasColumnType("date").IsOptional();
            this.Property(p => p.ColIteDataCol).HasColumnName("colite_datacol").HasColumnType("timestamp").IsOptional();
            this.Property(p => p.ColIteQtdEstoque).HasColumnName("colite_qtdestoque").HasColumnType("numeric").IsRequired();

        }
    }
}
