/*
 * Exposes ProdutoOpcao2 rows over GET, either all of them or only those of one product. Both
 * actions log any database error through the shared logger and then rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web.Http;
using WebAppRestObtaNo.Models;
using NLog;

namespace WebAppRestObtaNo.Controllers
{
    public class ProdutosOpcoes2Controller : ApiController
    {
        private DbCtx db = new DbCtx();

        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        // GET: api/produtosopcoes2
        public List<ProdutoOpcao2> Get()
        {
            try
            {
                // Loads the whole table in one query, with no filter or paging.
                return db.ProdutosOpcoes2.ToList();
            }
            catch(Exception e)
            {
                logger.Error(e.GetType().ToString());
                logger.Error(e.Message);
                throw;
            }
        }

        // GET: api/produtosopcoes2/id
        public List<ProdutoOpcao2> Get(int id)
        {
            try
            {
                // The id is matched against ProOpc2ProKey, the product key, not the option's own
                // key, so one id can return several rows or none.
                return db.ProdutosOpcoes2.Where(p => p.ProOpc2ProKey == id).ToList();
            }
            catch(Exception e)
            {
                logger.Error(e.GetType().ToString());
                logger.Error(e.Message);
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
