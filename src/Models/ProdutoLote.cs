/*
 * Holds a lot of a product for a company, identified by product code and lot string, with
 * quantities and dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ProdutoLote
    {
        public int ProLotKey { get; set; }
        /// <summary>
        /// Every field except the key is nullable, so a lot can exist without a company, quantities
        /// or dates.
        /// </summary>
        public int? ProLotEmpKey { get; set; }
        public string ProLotProCodigo { get; set; }
        public string ProLotLote { get; set; }
        public decimal? ProLotQtd { get; set; }
        public decimal? ProLotQtdUsada { get; set; }
        public DateTime? ProLotDataVal { get; set; }
        public DateTime? ProLotDataFab { get; set; }
    }
}
