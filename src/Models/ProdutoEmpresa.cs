/*
 * Holds a product's value and quantity for one company. It links to Produto and Empresa through
 * the key properties named in the ForeignKey attributes, and only Produto is virtual, so lazy
 * loading applies to that one alone.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ProdutoEmpresa
    {
        public int ProEmpKey { get; set; }
        public int ProEmpProKey { get; set; }
        public int ProEmpEmpKey { get; set; }
        public decimal ProEmpValor { get; set; }
        public decimal ProEmpQtd { get; set; }

        //FK de produto
        [ForeignKey("ProEmpProKey")]
        public virtual Produto Produto { get; set; }

        //FK de empresa
        [ForeignKey("ProEmpEmpKey")]
        public Empresa Empresa { get; set; }
    }
}
