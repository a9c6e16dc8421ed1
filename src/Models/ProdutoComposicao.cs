/*
 * Holds one named composition entry of a product, tied to it through ProComProKey.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ProdutoComposicao
    {
        public int ProComKey { get; set; }
        public int ProComProKey { get; set; }
        public string ProComNome { get; set; }
    }
}
