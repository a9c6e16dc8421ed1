/*
 * Plain auto-properties for one row read and written through DbCtx.ColetagemItens, with no
 * navigation properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// One counted product line of a stock-count session.
    /// </summary>
    public class ColetagemItem
    {
        public int ColIteKey { get; set; }
        public int ColIteColKey { get; set; }
        public string ColIteProCodigo { get; set; }
        /// <summary>
        /// Non-nullable, like ColIteQtdEstoque: EF throws if the column is null, and a new row left
        /// unset stores 0.
        /// </summary>
        public decimal ColIteQtd { get; set; }
        public string ColIteLotLote { get; set; }
        public DateTime? ColIteLotDataFab { get; set; }
        public DateTime? ColIteLotDataVal { get; set; }
        public DateTime? ColIteDataCol { get; set; }
        public decimal ColIteQtdEstoque { get; set; }
    }
}
