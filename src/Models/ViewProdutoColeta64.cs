/*
 * Same fields as ViewProdutoColeta, with ProdutoImagem held as a string instead of a byte array,
 * and CodGrupo is still the only nullable number.
 */
using System;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ViewProdutoColeta64
    {
        public int ProdutoId { get; set; }
        public int EmpId { get; set; }
        public string ProCodigo { get; set; }
        public string ProReduzido { get; set; }
        public string ProdutoNome { get; set; }
        public string ProdutoNomeEcf { get; set; }
        public string Unidade { get; set; }
        public decimal ProdutoValor { get; set; }
        public decimal ProdutoQtdade { get; set; }
        public string ProdutoImagem { get; set; }
        public String ProdutoEAN { get; set; }
        public int? CodGrupo { get; set; }
        public String  NomeGrupo { get; set; }
    }
}
