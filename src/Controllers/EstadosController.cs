/*
 * Read-only access to Estado rows: all of them sorted by UfsUf, or one by key. Failures are logged
 * and answered with null.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Data;
using System.Data.Entity;
using NLog;

using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class EstadosController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        private DbCtx db = new DbCtx();

        // GET: api/Estados
        public IQueryable<Estado> Get()
        {
            try
            {
                // Sorted by UfsUf; the query runs when the response is written.
                return db.Estados.OrderBy(p => p.UfsUf);
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                return null;
            }
        }

        // GET: api/Estados/5
        public Estado Get(int id)
        {
            try
            {
                // Find returns null for an unknown key, so an absent state and a caught error both
                // give a null result.
                return db.Estados.Find(id);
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
