/*
 * Plain auto-properties for one tab line, without navigation properties. The Cozinha, Copa,
 * Cozinha2 and Cozinha3 fields come in parallel triples of a short? value, a short? Enviado value
 * and a DateTime? DataEnv value, for example ComIteCozinha2, ComIteEnviadoCozinha2 and
 * ComIteDataEnvCozinha2.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Item of a table tab.
    /// </summary>
    public class ComandaItem
    {
        /// <summary>
        /// ComIteKey, ComIteComKey and ComIteQtd are non-nullable, as is ComIteMobile; a null
        /// column in any of them makes EF throw when reading.
        /// </summary>
        public int ComIteKey { get; set; }
        public int ComIteComKey { get; set; }
        public string ComIteProCodigo { get; set; }
        public decimal ComIteQtd { get; set; }
        public DateTime? ComIteDataCad { get; set; }
        public short? ComIteExc { get; set; }
        public DateTime? ComIteDataExc { get; set; }
        public short? ComIteNovo { get; set; }
        public decimal? ComIteValorUnitario { get; set; }
        public short? ComIteCozinha { get; set; }
        public string ComIteModoPreparo { get; set; }
        public string ComIteRetirar { get; set; }
        public short? ComIteEnviadoCozinha { get; set; }
        public DateTime? ComIteDataEnv { get; set; }
        public decimal? ComIteQtdFaturado { get; set; }
        public short? ComIteCopa { get; set; }
        public short? ComIteEnviadoCopa { get; set; }
        public DateTime? ComIteDataEnvCopa { get; set; }
        public int? ComIteMotCanComKey { get; set; }
        public short? ComIteCozinha2 { get; set; }
        public short? ComIteEnviadoCozinha2 { get; set; }
        public DateTime? ComIteDataEnvCozinha2 { get; set; }
        public string ComIteExtra { get; set; }
        public string ComIteSabores { get; set; }
        public decimal? ComIteDescontoUnitario { get; set; }
        public short? ComIteCozinha3 { get; set; }
        public short? ComIteEnviadoCozinha3 { get; set; }
        public DateTime? ComIteDataEnvCozinha3 { get; set; }
        public string ComIteObs { get; set; }
        public int? ComIteFunKey { get; set; }
        public int? ComIteFunKeyExc { get; set; }
        public string ComIteOpcoes1 { get; set; }
        public string ComIteOpcoes2 { get; set; }
        /// <summary>
        /// The one flag declared without ?, so a new row left unset stores 0 rather than null.
        /// </summary>
        public short ComIteMobile { get; set; }
    }
}
