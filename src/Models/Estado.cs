using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Federal state, keyed by its code.
    /// </summary>
    public class Estado
    {
        public int UfsCodigo { get; set; }
        public string UfsUf { get; set; }
        public string UfsNome { get; set; }
        public decimal? UfsIcms { get; set; }
    }
}
