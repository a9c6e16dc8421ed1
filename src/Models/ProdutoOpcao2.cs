/*
 * Same shape as ProdutoOpcao1: a key, the owning product key in ProOpc2ProKey, and a name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Second-level option of a product.
    /// </summary>
    public class ProdutoOpcao2
    {
        public int ProOpc2Key { get; set; }
        public int ProOpc2ProKey { get; set; }
        public string ProOpc2Nome { get; set; }
    }
}
