/*
 * Flat read model of a product within one company, holding codes, names, unit, value, quantity,
 * image bytes, an EAN string and a group. Unlike ViewProduto, it has no cozinha, copa, sabor or
 * ProdutoVendaRapida fields.
 */
using System;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ViewProdutoColeta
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
        public byte[] ProdutoImagem { get; set; }
        public String ProdutoEAN { get; set; }
        public int? CodGrupo { get; set; }
        public String  NomeGrupo { get; set; }
    }
}
