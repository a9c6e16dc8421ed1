/*
 * Mirrors ProdutoImagem field for field, except that the image is held as a string instead of
 * bytes.
 */
using System;
using System.Web;

namespace WebAppRestObtaNo.Models
{
    public class ProdutoImagem64
    {
        public int ProImaKey { get; set; }
        public int ProImaProKey { get; set; }
        public string ProImaImagem { get; set; }
        public DateTime ProImaDataMud { get; set; }
    }
}
