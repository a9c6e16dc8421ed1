/*
 * Holds a named option tied to a product through ProOpc1Key's owner ProOpc1ProKey; ProdutoOpcao2
 * has the same shape with its own keys.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// First-level option of a product.
    /// </summary>
    public class ProdutoOpcao1
    {
        public int ProOpc1Key { get; set; }
        public int ProOpc1ProKey { get; set; }
        public string ProOpc1Nome { get; set; }
    }
}
