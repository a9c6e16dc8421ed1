/*
 * Holds one stored image of a product as raw bytes, with the time it was last changed.
 */
using System;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ProdutoImagem
    {
        public int ProImaKey { get; set; }
        public int ProImaProKey { get; set; }
        public byte[] ProImaImagem { get; set; }
        public DateTime ProImaDataMud { get; set; }
    }
}
