/*
 * Plain auto-properties for one row of DbCtx.Coletagens; ColKey and ColEmpKey are the only
 * non-nullable values, so a null in their columns makes EF throw on read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Stock-count session of one company.
    /// </summary>
    public class Coletagem
    {
        public int ColKey { get; set; }
        public DateTime? ColDataAbe { get; set; }
        public short? ColExc { get; set; }
        public DateTime? ColDataFec { get; set; }
        public int ColEmpKey { get; set; }
    }
}
