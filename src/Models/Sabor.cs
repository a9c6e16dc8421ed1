/*
 * Holds a Sabor row with its key, its name and a non-nullable short SabExc value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class Sabor
    {
        public int SabKey { get; set; }
        public string SabNome { get; set; }
        public short SabExc { get; set; }
    }
}
