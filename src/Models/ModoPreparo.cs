/*
 * Plain auto-properties for one row of DbCtx.ModoPreparos; Id is the key EF's conventions pick
 * when no configuration sets another.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Preparation mode of a product.
    /// </summary>
    public class ModoPreparo
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public int ProdutoId { get; set; }
        public short Padrao { get; set; }
    }
}
