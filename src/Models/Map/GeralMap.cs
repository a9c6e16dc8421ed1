/*
 * Maps Geral to the gerais table. Most columns are int2, and several property names differ from
 * their columns, so this map is the only link between them, for instance GerGarcom to
 * ger_solicitargarcommesa.
 */
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Web.Security;

namespace WebAppRestObtaNo.Models.Map
{
    public class GeralMap : EntityTypeConfiguration<Geral>
    {
        public GeralMap()
        {
            // Primary Key
            this.ToTable("gerais");
            // ger_rest_mesas is the key, with no generated-value option set here. Entity Framework
            // identifies and tracks each loaded row by that value, so two rows sharing it would
            // resolve to the same tracked object.
            this.HasKey(k => k.GerRestMesas);
            this.Property(p => p.GerRestMesas).HasColumnName("ger_rest_mesas").HasColumnType("int4").IsRequired();
            // ger_pedirobscomandasitens is int4 and required, unlike the int2 columns around it.
            this.Property(p => p.GerPedirObs).HasColumnName("ger_pedirobscomandasitens").HasColumnType("int4").IsRequired();
            this.Property(p => p.GerMsgMobile).HasColumnName("ger_msgmobile").HasColumnType("text").IsOptional();
            this.Property(p => p.GerGarcom).HasColumnName("ger_solicitargarcommesa").HasColumnType("int2").IsOptional();
            this.Property(p => p.GerModoComandaNumerada).HasColumnName("ger_modocomandasnumeradas").HasColumnType("int2").IsOptional();
            this.Property(p => p.GerProCodigoCouvert).HasColumnName("ger_pro_codigocouvert").HasColumnType("varchar").HasMaxLength(20).IsOptional();
            // numeric(5,2) allows three digits before the point and two after, so
            // ger_descontomaximo can be at most 999.99.
            this.Property(p => p.GerDescontoMaximo).HasColumnName("ger_descontomaximo").HasColumnType("numeric").IsRequired().HasPrecision(5,2);
            this.Property(p => p.GerConferirEstoque).HasColumnName("ger_conferirestoque").HasColumnType("int2").IsRequired();
            this.Property(p => p.GerExigirClientePedidos).HasColumnName("ger_exigirclientepedidos").HasColumnType("int2").IsRequired();
            this.Property(p => p.GerModoFilial).HasColumnName("ger_modofilial").HasColumnType("int2").IsRequired();
            // ProdAlfanumerico is the only property here without the Ger prefix, and it is bound
            // to ger_produtos_alfanumericos.
            this.Property(p => p.ProdAlfanumerico).HasColumnName("ger_produtos_alfanumericos").HasColumnType("int2").IsOptional();
            this.Property(p => p.GerBalancaDigitosProd).HasColumnName("ger_pdv_balancasdigitosprodutos").HasColumnType("int2").IsOptional();
            this.Property(p => p.GerBalancaModoPreco).HasColumnName("ger_pdv_balancasmodopreco").HasColumnType("int2").IsOptional();
            this.Property(p => p.GerBalancaDigitosPosicao).HasColumnName("ger_pdv_balancasdigitosposicao").HasColumnType("int2").IsOptional();
            this.Property(p => p.GerMobileExibirCusto).HasColumnName("ger_mobile_exibircusto").HasColumnType("int2").IsOptional();
            this.Property(p => p.GerRestApto).HasColumnName("ger_rest_apto").HasColumnType("int2").IsOptional();
     
        }
    }
}
