/*
 * Plain auto-properties for one employee row of DbCtx.Funcionarios, also reached from
 * Comanda.Funcionario through Comanda.ComFunKey; FunKey is its only non-nullable value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Employee; waiters have FunTipoVen 1.
    /// </summary>
    public class Funcionario
    {
        public int FunKey { get; set; }
        public short? FunTipoVen { get; set; }
        public string FunNome { get; set; }
        public string FunApelido { get; set; }
        public decimal? FunVenComissao { get; set; }
        public short? FunVenTipoCom { get; set; }
        public short? FunExc { get; set; }
    }
}
