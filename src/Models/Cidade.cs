using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// City, with its own code apart from the generated key.
    /// </summary>
    public class Cidade
    {
        public int CidKey { get; set; }
        public int CidCodigo { get; set; }
        public int CidUfsCodigo { get; set; }
        public string CidNome { get; set; }
        public string CidCep { get; set; }
        public DateTime? CidDatamud { get; set; }
        public int CidPaisCodigo { get; set; }
    }
}
