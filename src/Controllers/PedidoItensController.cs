/*
 * Reads the items of one Pedido: the route id is matched against PedItePedKey, and items come back
 * sorted by PedIteItem. Errors raised while building the query are logged and give a null result.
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
    public class PedidoItensController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        private DbCtx db = new DbCtx();

        // GET: api/PedidoItens/5
        public IQueryable<PedidoItem> Get(int id)
        {
            try
            {
                // An order with no items gives an empty result, not null.
                return db.PedidoItens.Where(p => p.PedItePedKey == id).OrderBy(p => p.PedIteItem);
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                return null;
            }
        }

        // POST: api/PedidoItens
        public void Post([FromBody]string value)
        {
        }

        // PUT: api/PedidoItens/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE: api/PedidoItens/5
        public void Delete(int id)
        {
        }
    }
}
