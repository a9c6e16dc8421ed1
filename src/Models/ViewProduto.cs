/*
 * Flat read model for a product within one company. It combines product codes and names, group,
 * ProdutoVendaRapida key and name, unit, value, quantity, image bytes and the short cozinha and
 * copa columns in one object.
 */
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ViewProduto
    {
        public int ProdutoId { get; set; }
        /// <summary>
        /// CodGrupo and ProVenRapId are nullable, so a row can carry no group code or no
        /// ProdutoVendaRapida key, while the other numeric fields always hold a value.
        /// </summary>
        public int? CodGrupo { get; set; } 
        public string NomeGrupo { get; set; }
        public int EmpId { get; set; }
        public string ProCodigo { get; set; }
        public string ProdutoNome { get; set; }
        public string ProdutoNomeEcf { get; set; }
        public int? ProVenRapId { get; set; }
        public string ProVenRapNome { get; set; }
        public string Unidade { get; set; }
        public decimal ProdutoValor { get; set; }
        public decimal ProdutoQtdade { get; set; }
        public byte[] ProdutoImagem { get; set; }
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
