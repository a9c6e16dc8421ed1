using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Links a product to another product offered as an extra on it.
    /// </summary>
    public class ProdutoExtra
    {
        public int ProExtKey { get; set; }
        public int ProExtProKey { get; set; }
        /// <summary>
        /// Key of the product attached as an extra, while ProExtProKey is the product that receives
        /// it.
        /// </summary>
        public int ProExtProExtKey { get; set; }

        //FK de ProdutoExtra, o produto que está sendo anexado como extra
        [ForeignKey("ProExtProExtKey")]
        public virtual Produto ProExtProduto { get; set; }
    }
}
