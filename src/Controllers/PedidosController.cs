/*
 * Fetches a single Pedido by primary key. Lookup errors are logged by type and message, then
 * rethrown so Web API builds the error response.
 */
using System;
using System.Web.Http;
using System.Data.Entity;
using WebAppRestObtaNo.Models;
using NLog;

namespace WebAppRestObtaNo.Controllers
{
    public class PedidosController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        private DbCtx db = new DbCtx();

        // GET: api/Pedidos/5
        public Pedido Get(int id)
        {
            try
            {
                // Find returns null when no row has this key, and Web API sends that as a null
                // body rather than a 404.
                return db.Pedidos.Find(id);
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                throw;
            }
        }

        // POST: api/Pedidos
        public void Post([FromBody]string value)
        {
        }

        // PUT: api/Pedidos/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE: api/Pedidos/5
        public void Delete(int id)
        {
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
