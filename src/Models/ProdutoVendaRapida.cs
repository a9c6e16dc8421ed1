/*
 * Holds a per-company entry of a product with its own name and image bytes. Instances make up
 * Produto.ProdutosVendaRapida, and Empresa is linked through ProVenRapEmpKey.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ProdutoVendaRapida
    {
        public int ProVenRapKey { get; set; }
        public int ProVenRapProKey { get; set; }
        public int ProVenRapEmpKey { get; set; }
        public string ProVenRapNome { get; set; }
        public byte[] ProVenRapImagem { get; set; }

        //FK de produto
        public virtual Produto Produto { get; set; }

        //FK de empresa
        [ForeignKey("ProVenRapEmpKey")]
        public virtual Empresa Empresa { get; set; }
    }
}
