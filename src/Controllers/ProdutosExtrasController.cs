/*
 * Lists the extras linked to one product, ordered by ProExtProExtKey, using a DbCtx that belongs
 * to the controller and is released in Dispose.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using WebAppRestObtaNo.Models;
using NLog;

namespace WebAppRestObtaNo.Controllers
{
    public class ProdutosExtrasController : ApiController
    {
        private DbCtx db = new DbCtx();

        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        // GET: api/produtosextras?proKey=5
        public IQueryable<ProdutoExtra> GetProdutosExtras(int proKey)
        {
            try
            {
                // Returned as an unexecuted query that runs after this method returns, while the
                // result is serialized; a proKey with no extras gives an empty list.
                return db.ProdutoExtras.Where(p => p.ProExtProKey == proKey).OrderBy(p => p.ProExtProExtKey);
            }
            catch(Exception e)
            {
                logger.Error(e.GetType().ToString());
                logger.Error(e.Message);
                return null;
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
