/*
 * Maps ComandaItem onto the comandasitens table, which has the widest set of columns among these
 * mappings. Besides the database-generated key, only the comanda key, the product code, the
 * quantity and comite_mobile are required, and every other column is optional. Many optional
 * columns come in repeated sets, such as an int2 column, an int2 "enviado" column and a timestamp
 * for each of cozinha, copa, cozinha2 and cozinha3.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.Web;

namespace WebAppRestObtaNo.Models.Map
{
    public class ComandaItemMap : EntityTypeConfiguration<ComandaItem>
    {
        public ComandaItemMap()
        {
            //Primary key;
            this.ToTable("comandasitens");
            // The key is generated by the database on insert, so a new item is added without a
            // comite_key and receives it after saving.
            this.Property(p => p.ComIteKey).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.HasKey(k => k.ComIteKey);
            
            //Propriedades
            this.Property(p=>p.ComIteKey).HasColumnName("comite_key").HasColumnType("int4").IsRequired();
            // comite_com_key is a plain required int, and no relationship to a comanda table is
            // configured in this mapping.
            this.Property(p=>p.ComIteComKey).HasColumnName("comite_com_key").HasColumnType("int4").IsRequired();
            this.Property(p=>p.ComIteProCodigo).HasColumnName("comite_pro_codigo").HasColumnType("varchar").HasMaxLength(20).IsRequired();
            this.Property(p=>p.ComIteQtd).HasColumnName("comite_qtd").HasColumnType("numeric").IsRequired();
            this.Property(p=>p.ComIteDataCad).HasColumnName("comite_datacad").HasColumnType("timestamp").IsOptional();
            this.Property(p=>p.ComIteExc).HasColumnName("comite_exc").HasColumnType("int2").IsOptional();
            this.Property(p=>p.ComIteDataExc).HasColumnName("comite_dataexc").HasColumnType("timestamp").IsOptional();
            this.Property(p=>p.ComIteNovo).HasColumnName("comite_novo").HasColumnType("int2").IsOptional();
            // HasPrecision(10,2) declares ten digits with two after the point, so the largest
            // value is 99999999.99 and a value such as 12.345 has more decimals than the column
            // holds.
            this.Property(p=>p.ComIteValorUnitario).HasColumnName("comite_valorunitario").HasColumnType("numeric").HasPrecision(10,2).IsOptional();
            this.Property(p=>p.ComIteCozinha).HasColumnName("comite_cozinha").HasColumnType("int2").IsOptional();
            this.Property(p=>p.ComIteModoPreparo).HasColumnName("comite_modopreparo").HasColumnType("text").IsOptional();
            this.Property(p=>p.ComIteRetirar).HasColumnName("comite_retirar").HasColumnType("text").IsOptional();
            // For the first kitchen set, the sent timestamp column is comite_dataenv without a
            // suffix, while the copa, cozinha2 and cozinha3 sets name theirs after the set.
            this.Property(p=>p.ComIteEnviadoCozinha).HasColumnName("comite_enviadocozinha").HasColumnType("int2").IsOptional();
            this.Property(p=>p.ComIteDataEnv).HasColumnName("comite_dataenv").HasColumnType("timestamp").IsOptional();
            // comite_qtd_faturado is optional numeric with no precision set, unlike the
            // valorunitario and descontounitario columns.
            this.Property(p=>p.ComIteQtdFaturado).HasColumnName("comite_qtd_faturado").HasColumnType("numeric").IsOptional();
            this.Property(p=>p.ComIteCopa).HasColumnName("comite_copa").HasColumnType("int2").IsOptional();
            this.Property(p=>p.ComIteEnviadoCopa).HasColumnName("comite_enviadocopa").HasColumnType("int2").IsOptional();
            this.Property(p=>p.ComIteDataEnvCopa).HasColumnName("comite_dataenvcopa").HasColumnType("timestamp").IsOptional();
            // comite_motcancom_key and the two fun_key columns are optional int columns, with no
            // relationship configured in this mapping.
            this.Property(p=>p.ComIteMotCanComKey).HasColumnName("comite_motcancom_key").HasColumnType("int4").IsOptional();
            this.Property(p=>p.ComIteCozinha2).HasColumnName("comite_cozinha2").HasColumnType("int2").IsOptional();
            this.Property(p=>p.ComIteEnviadoCozinha2).HasColumnName("comite_enviadocozinha2").HasColumnType("int2").IsOptional();
            this.Property(p=>p.ComIteDataEnvCozinha2).HasColumnName("comite_dataenvcozinha2").HasColumnType("timestamp").IsOptional();
            this.Property(p=>p.ComIteExtra).HasColumnName("comite_extra").HasColumnType("text").IsOptional();
            this.Property(p=>p.ComIteSabores).HasColumnName("comite_sabores").HasColumnType("text").IsOptional();
            this.Property(p=>p.ComIteDescontoUnitario).HasColumnName("comite_descontounitario").HasColumnType("numeric").HasPrecision(10,2).IsOptional();
            this.Property(p=>p.ComIteCozinha3).HasColumnName("comite_cozinha3").HasColumnType("int2").IsOptional();
            this.Property(p=>p.ComIteEnviadoCozinha3).HasColumnName("comite_enviadocozinha3").HasColumnType("int2").IsOptional();
            this.Property(p=>p.ComIteDataEnvCozinha3).HasColumnName("comite_dataenvcozinha3").HasColumnType("timestamp").IsOptional();
            this.Property(p=>p.ComIteObs).HasColumnName("comite_obs").HasColumnType("text").IsOptional();
            this.Property(p=>p.ComIteFunKey).HasColumnName("comite_fun_key").HasColumnType("int4").IsOptional();
            this.Property(p=>p.ComIteFunKeyExc).HasColumnName("comite_fun_keyexc").HasColumnType("int4").IsOptional();
            this.Property(p=>p.ComIteOpcoes1).HasColumnName("comite_opcoes1").HasColumnType("text").IsOptional();
            this.Property(p=>p.ComIteOpcoes2).HasColumnName("comite_opcoes2").HasColumnType("text").IsOptional();
            // comite_mobile is the only required int2 column, so every saved item must carry a
            // value for it.
            this.Property(p=>p.ComIteMobile).HasColumnName("comite_mobile").HasColumnType("int2").IsRequired();
        }
    }
}
