/*
 * Plain auto-properties for a settings row of DbCtx.Gerais. No property is named Id or GeralId, so
 * EF's conventions alone find no key here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// General settings row.
    /// </summary>
    public class Geral
    {
        public int GerRestMesas { get; set; }
        public int GerPedirObs { get; set; }
        public string GerMsgMobile { get; set; }
        public short GerGarcom { get; set; }
        public short? GerModoComandaNumerada { get; set; }
        public string GerProCodigoCouvert { get; set; }
        /// <summary>
        /// Non-nullable, as are GerRestMesas, GerPedirObs and the short flags declared without ?; a
        /// null in any of their columns makes EF throw on read.
        /// </summary>
        public decimal GerDescontoMaximo { get; set; }
        public short GerConferirEstoque { get; set; }
        public short GerExigirClientePedidos { get; set; }
        public short GerModoFilial { get; set; }
        public short? ProdAlfanumerico { get; set; }
        public short? GerBalancaDigitosProd { get; set; }
        public short? GerBalancaModoPreco { get; set; }
        public short? GerBalancaDigitosPosicao { get; set; }
        public short? GerMobileExibirCusto { get; set; }
        public short? GerRestApto { get; set; }
    }
}
