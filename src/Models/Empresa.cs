/*
 * Plain auto-properties for one company row of DbCtx.Empresas; EmpKey is its only non-nullable
 * value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Company (store) record.
    /// </summary>
    public class Empresa
    {
        public int EmpKey { get; set; }
        public string EmpCnpj { get; set; }
        public string EmpNome { get; set; }
        public string EmpApelido { get; set; }
        public string EmpFone1 { get; set; }
        public string EmpFone2 { get; set; }
        public string EmpCep { get; set; }
        public int? EmpNumero { get; set; }
        public string EmpSite { get; set; }
        public string EmpEndereco { get; set; }
        public string EmpBairro { get; set; }
        /// <summary>
        /// Loaded whole with the row; if serialized, Json.NET writes a byte array as one base64
        /// string.
        /// </summary>
        public byte[] EmpLogoNfe { get; set; }
    }
}
