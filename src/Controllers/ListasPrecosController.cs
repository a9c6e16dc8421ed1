/*
 * Returns the ListaPreco rows whose ProEmpKey equals the empKey query parameter, as a materialized
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Data;
using System.Data.Entity;
using NLog;

using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class ListasPrecosController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        
        private DbCtx db = new DbCtx();

        // GET: api/ListasPrecos?empKey=
        public ICollection<ListaPreco> Get(int empKey)
        {
            try
            {
                // ToList runs the query inside the try, so database errors are logged here before
                // being rethrown. An empKey with no rows gives an empty list.
                return db.ListasPrecos.Where(f => f.ProEmpKey == empKey).ToList();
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
