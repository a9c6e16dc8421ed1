/*
 * Holds a product row with its integer key, string code, group, display names and short cozinha
 * and copa columns. It also exposes the per-company entries and the ProdutoVendaRapida entries
 * that refer to it as lazily loadable virtual collections.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class Produto
    {
        /// <summary>
        /// ProKey is the integer key, while ProCodigo is a string; ComandaItem and ProdutoLote
        /// store a product code string (ComIteProCodigo, ProLotProCodigo) rather than ProKey.
        /// </summary>
        public int ProKey { get; set; }
        public string ProCodigo { get; set; }
        public string ProReduzido { get; set; }
        public short ProCategoria { get; set; }
        public int ProGruCodigo { get; set; }
        public string ProNcms { get; set; }
        public string ProNomeEcf { get; set; }
        public short ProCozinha { get; set; }
        public short ProCozinha2 { get; set; }
        public short ProCozinha3 { get; set; }
        public short ProCopa { get; set; }

        //Lista de empresas
        public virtual ICollection<ProdutoEmpresa> ProdutosEmpresa { get; set; }
        //Lista da Venda rápida
        public virtual ICollection<ProdutoVendaRapida> ProdutosVendaRapida { get; set; }
    }
}
