/*
 * Returns the ProdutoLote rows whose ProLotProCodigo equals the proCodigo query string.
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
    public class ProdutoLotesController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        private DbCtx db = new DbCtx();

        // GET: api/ProdutoLotes?proCodigo=
        public IQueryable<ProdutoLote> GetProdutoLotes(string proCodigo)
        {
            try
            {
                // Rows are matched by product code string, not by numeric key. The query runs when
                // the response is serialized, and only errors raised while building it are logged
                // and turned into null.
                return db.ProdutoLotes.Where(p => p.ProLotProCodigo == proCodigo);
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                return null;
            }
        }
    }
}
