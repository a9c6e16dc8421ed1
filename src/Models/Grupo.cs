/*
 * Plain auto-properties for one row of DbCtx.Grupos; GruCodigo and GruExc are non-nullable, so
 * null columns there make EF throw.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Product group.
    /// </summary>
    public class Grupo
    {
        public int GruCodigo { get; set; }
        public string GruNome { get; set; }
        public short GruExc { get; set; }
    }
}
