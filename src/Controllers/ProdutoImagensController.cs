/*
 * Serves a product's images with their binary data turned into Base64 text so it can travel in
 * JSON. GetProdutoImagens loads every ProdutoImagem whose ProImaProKey matches the route id, then
 * copies each one into a ProdutoImagem64 through GetProdutoImagem64. A failure while copying one
 * image is logged and leaves a null entry in the list; a failure while loading them is logged and
 * rethrown.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Collections.Generic;

using NLog;

using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class ProdutoImagensController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        private DbCtx db = new DbCtx();

        /// <summary>
        /// Copies the key, product key and change date unchanged. A null image stays null in the
        /// result instead of becoming an empty string; for example, the bytes 0x01 0x02 0x03 become
        /// "AQID".
        /// </summary>
        private ProdutoImagem64 GetProdutoImagem64(ProdutoImagem produtoImagem)
        {
            try
            {
                ProdutoImagem64 p = new ProdutoImagem64();
                p.ProImaKey = produtoImagem.ProImaKey;
                p.ProImaProKey = produtoImagem.ProImaProKey;
                if (produtoImagem.ProImaImagem != null)
                {
                    p.ProImaImagem = Convert.ToBase64String(produtoImagem.ProImaImagem);
                }
                p.ProImaDataMud = produtoImagem.ProImaDataMud;
                return p;
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                return null;
            }
        }

        // GET: api/ProdutoImagens/5
        public List<ProdutoImagem64> GetProdutoImagens(int id)
        {
            try
            {
                // ToList runs the query before conversion, so the loop works over rows already
                // loaded. A product with no images gives an empty list.
                List<ProdutoImagem> lista = db.ProdutoImagens.Where(p => p.ProImaProKey == id).ToList();
                List<ProdutoImagem64> listaProdutoImagem64 = new List<ProdutoImagem64>();
                foreach (ProdutoImagem pi in lista)
                {
                    listaProdutoImagem64.Add(GetProdutoImagem64(pi));
                }

                return listaProdutoImagem64;
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                throw;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
