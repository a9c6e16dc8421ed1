/*
 * Plain auto-properties for one row of DbCtx.Imeis; only ImeKey is non-nullable, and ImeFunKey is
 * a bare int? with no navigation to Funcionario.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Device registered by its IMEI.
    /// </summary>
    public class Imei
    {
        public int ImeKey { get; set; }
        public string ImeImei { get; set; }
        public short? ImeExc { get; set; }
        public short? ImeAtivo { get; set; }
        public string ImeNome { get; set; }
        public int? ImeFunKey { get; set; }
    }
}
