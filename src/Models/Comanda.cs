/*
 * Plain auto-properties for one row of DbCtx.Comandas plus one navigation, Funcionario. Because
 * DbCtx turns off proxy creation and the navigation isn't virtual, Funcionario is filled only when
 * a query includes it or the matching employee is already tracked by the same context.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Table tab; open while ComDataFec is null.
    /// </summary>
    public class Comanda
    {
        /// <summary>
        /// ComKey, ComMesa and ComEmpKey are the only non-nullable ints; a null column in any of
        /// them makes EF throw on read.
        /// </summary>
        public int ComKey { get; set; }
        public int ComMesa { get; set; }
        public DateTime? ComDataAbe { get; set; }
        public DateTime? ComDataFec { get; set; }
        public short? ComExc { get; set; }
        public decimal? ComValor { get; set; }
        public int ComEmpKey { get; set; }
        public short? ComExcInteira { get; set; }
        public decimal? ComValorServico { get; set; }
        public decimal? ComTaxaServico { get; set; }
        public short? ComTele { get; set; }
        public DateTime? ComDataSai { get; set; }
        public string ComFone { get; set; }
        public string ComNome { get; set; }
        public string ComEndereco { get; set; }
        public string ComReferencia { get; set; }
        public decimal? ComTrocoPara { get; set; }
        public decimal? ComValorTele { get; set; }
        /// <summary>
        /// Nullable, so the Funcionario relationship is optional: a null here leaves the navigation
        /// null and needs no matching employee row.
        /// </summary>
        public int? ComFunKey { get; set; }
        public int? ComFunKeyExc { get; set; }
        public int? ComFunTeleKey { get; set; }
        public int? ComMesaEntrega { get; set; }
        public string ComApto { get; set; }

        //FK de funcionario, o garçom da mesa
        [ForeignKey("ComFunKey")]
        public Funcionario Funcionario { get; set; }
    }
}
