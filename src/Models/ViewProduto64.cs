/*
 * Carries the same fields as ViewProduto, listed in a different order, except that ProdutoImagem
 * is a string rather than a byte array.
 */
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ViewProduto64
    {
        public int ProdutoId { get; set; }
        /// <summary>
        /// As in ViewProduto, CodGrupo and ProVenRapId are the only nullable numbers, while
        /// NomeGrupo and ProVenRapNome are strings that may also be null.
        /// </summary>
        public int? CodGrupo { get; set; }
        public string NomeGrupo { get; set; }
        public int EmpId { get; set; }
        public string ProCodigo { get; set; }
        public string ProdutoNome { get; set; }
        public string Unidade { get; set; }
        public string ProdutoNomeEcf { get; set; }
        public int? ProVenRapId { get; set; }
        public string ProVenRapNome { get; set; }
        public decimal ProdutoValor { get; set; }
        public decimal ProdutoQtdade { get; set; }
        public string ProdutoImagem { get; set; }
        public short ProCozinha { get; set; }
        public short ProCozinha2 { get; set; }
        public short ProCozinha3 { get; set; }
        public short ProCopa { get; set; }
        //Quantidades de sabores que o produto precisa para compor a venda
        public int ProSabores { get; set; }
        public string ProEan { get; set; } //EAN 13
        public short ProPedirObs { get; set; }
        public short ProPorcaoExtra { get; set; }
    }
}
