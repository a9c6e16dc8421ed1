/*
 * Flat row that pairs a product (ProKey, ProNome) with another product given by the ProExt fields,
 * along with the ProEmpKey and ProEmpValor of a company entry.
 */
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ViewProdutoExtra
    {
        public int ProEmpKey { get; set; }
        public int ProKey { get; set; }
        public string ProNome { get; set; }
        public int ProExtProKey { get; set; }
        public string ProExtProCodigo { get; set; }
        public string ProExtProNome { get; set; }
        public decimal ProEmpValor { get; set; }
    }
}
