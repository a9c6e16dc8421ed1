using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Price-list row of a product at a company, read from a view.
    /// </summary>
    public class ListaPreco
    {
        public int LisPreKey { get; set; }
        public int ProEmpKey { get; set; }
        public string LisPreNome { get; set; }
        public string ProLisPreProCodigo { get; set; }
        public string ProNome { get; set; }
        public decimal ProEmpValor { get; set; }
        public decimal ProLispreValor { get; set; }
    }
}
