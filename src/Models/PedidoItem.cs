/*
 * Plain auto-properties for one order line of DbCtx.PedidoItens. Only PedIteKey, PedIteItem and
 * PedItePedKey are non-nullable; every amount is decimal?, so null columns read back as null, and
 * nothing here derives PedIteSubTotal or PedIteTotal from quantity, price and discount.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Item of an order.
    /// </summary>
    public class PedidoItem
    {
        public int PedIteKey { get; set; }
        public int PedIteItem { get; set; }
        public string PedIteProCodigo { get; set; }
        public decimal? PedIteValorUnitario { get; set; }
        public decimal? PedIteDesconto { get; set; }
        public decimal? PedIteSubTotal { get; set; }
        public decimal? PedIteQtd { get; set; }
        public decimal? PedIteTotal { get; set; }
        public int PedItePedKey { get; set; }
        public short? PedIteExc { get; set; }
        public string PedIteNome { get; set; }
        public short? PedIteLancado { get; set; }
        public short? PedIteServico { get; set; }
        public int? PedIteFunKey { get; set; }
        public int? PedIteEmpKey { get; set; }
        public string PedIteId { get; set; }
        public string PedIteLote { get; set; }
        public DateTime? PedIteDataFab { get; set; }
        public DateTime? PedIteDataVal { get; set; }
    }
}
