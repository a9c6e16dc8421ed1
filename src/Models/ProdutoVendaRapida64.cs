/*
 * Mirrors ProdutoVendaRapida with the image held as a string instead of bytes, and has a Produto
 * navigation but no Empresa navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ProdutoVendaRapida64
    {
        public int ProVenRapKey { get; set; }
        public int ProVenRapProKey { get; set; }
        public int ProVenRapEmpKey { get; set; }
        public string ProVenRapNome { get; set; }
        public string ProVenRapImagem { get; set; }

        //FK de produto
        public virtual Produto Produto { get; set; }
    }
}
