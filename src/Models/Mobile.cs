/*
 * Plain auto-properties for one device row of DbCtx.Mobiles; only MobKey is non-nullable, so the
 * other columns may be null without breaking reads.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Mobile device registry entry.
    /// </summary>
    public class Mobile
    {
        public int MobKey { get; set; }
        public string MobNome { get; set; }
        public short? MobLiberado { get; set; }
        public string MobComput { get; set; }
        public int? MobUsu { get; set; }
        public DateTime? MobDataMud { get; set; }
        public short? MobExc { get; set; }
    }
}
