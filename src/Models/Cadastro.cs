/*
 * Carries one record as plain auto-properties that EF reads and writes through DbCtx.Cadastros.
 * Nothing here marks a key, and no property is named Id or CadastroId, so EF's conventions alone
 * find none; DbCtx adds the configurations of its assembly when it builds the model.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    /// <summary>
    /// Customer or supplier record, looked up by name, key or by type and CPF/CNPJ.
    /// </summary>
    public class Cadastro
    {
        /// <summary>
        /// The only non-nullable property: a null in its column makes EF throw when reading, while
        /// every other property takes null.
        /// </summary>
        public int CadKey { get; set; }
        public string CadCnpj { get; set; }
        public string CadSexo { get; set; }
        public string CadNome { get; set; }
        public string CadRazao { get; set; }
        public string CadIE { get; set; }
        public string CadFone1 { get; set; }
        public string CadFone2 { get; set; }
        public string CadFone3 { get; set; }
        public string CadEmail { get; set; }
        public string CadRG { get; set; }
        public string CadOrgao { get; set; }
        public DateTime? CadDataNasFun { get; set; }
        public string CadObs { get; set; }
        public string CadCep { get; set; }
        public int? CadNumero { get; set; }
        public string CadComplemento { get; set; }
        public int? CadUfsCodigo { get; set; }
        public int? CadCidCodigo { get; set; }
        public string CadTipo { get; set; }
        public string CadEndereco { get; set; }
        public string CadBairro { get; set; }
    }
}
