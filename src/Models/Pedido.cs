/*
 * Plain auto-properties for one order row of DbCtx.Pedidos, without navigation properties:
 * PedEmpKey, PedCadKey and PedFunKey are bare numbers from which EF loads nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Order.
    /// </summary>
    public class Pedido
    {
        /// <summary>
        /// PedKey, PedNumero and PedEmpKey are the only non-nullable values; a null in their
        /// columns makes EF throw on read.
        /// </summary>
        public int PedKey { get; set; }
        public int PedNumero { get; set; }
        public string PedNome { get; set; }
        public int PedEmpKey { get; set; }
        public int? PedCadKey { get; set; }
        public DateTime? PedData { get; set; }
        public string PedComput { get; set; }
        public int? PedUsu { get; set; }
        public int? PedFunKey { get; set; }
        /// <summary>
        /// Like the other amounts here, a decimal? that nothing in this class computes from
        /// PedidoItem rows.
        /// </summary>
        public decimal? PedTotal { get; set; }
        public short? PedFinalizado { get; set; }
        public short? PedExc { get; set; }
        public int? PedMovKey { get; set; }
        public short? PedLancado { get; set; }
        public string PedObs { get; set; }
        public string PedFone { get; set; }
        public string PedContato { get; set; }
        public string PedEndereco { get; set; }
        public DateTime? PedDataLan { get; set; }
        public string PedValKeyArray { get; set; }
        public decimal? PedDesconto { get; set; }
        public int? PedRecpopKey { get; set; }
        public string PedPrepagArrayKey { get; set; }
        public int? PedCrm { get; set; }
        public DateTime? PedDataExc { get; set; }
        public DateTime? PedDataImp { get; set; }
        public decimal? PedFrete { get; set; }
    }
}
