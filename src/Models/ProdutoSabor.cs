/*
 * Links a Sabor to a product for one company. It has an optional value and an optional short
 * ProSabExc, and exposes the linked Sabor as a virtual navigation property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ProdutoSabor
    {
        public int ProSabKey { get; set; }
        public int ProSabProKey { get; set; }
        public int ProSabSabKey { get; set; }
        public int ProSabEmpKey { get; set; }
        public decimal? ProSabValor { get; set; }
        public short? ProSabExc { get; set; }

        //FK de Sabor, o produto que está sendo anexado
        public virtual Sabor Sabor { get; set; }
    }
}
