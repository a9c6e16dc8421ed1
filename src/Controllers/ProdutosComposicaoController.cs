/*
 * Lists ProdutoComposicao rows, either all of them sorted by ProComKey or those of one product
 * sorted by ProComNome. Both load the rows inside the try and wrap the list back as IQueryable, so
 * database errors are logged here and then rethrown.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Data;
using System.Data.Entity;
using WebAppRestObtaNo.Models;
using NLog;

namespace WebAppRestObtaNo.Controllers
{
    public class ProdutosComposicaoController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        private DbCtx db = new DbCtx();

        public IQueryable<ProdutoComposicao> GetProdutosComposicao()
        {
            try
            {
                // ToList runs the query now; AsQueryable only fits the return type, so any further
                // query operators run in memory.
                return db.ProdutosComposicao.OrderBy(p => p.ProComKey).ToList().AsQueryable();
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                throw;
            }
        }

        public IQueryable<ProdutoComposicao> GetProdutosComposicao(int idProduto)
        {
            try
            {
                // idProduto is matched against ProComProKey; a product with no composition gives
                // an empty result.
                return db.ProdutosComposicao.Where(p => p.ProComProKey == idProduto).OrderBy(p => p.ProComNome).ToList().AsQueryable();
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
