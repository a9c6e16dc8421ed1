/*
 * Lists ModoPreparo rows, either all of them ordered by Id or those of one product with higher
 * Padrao values first. Both return unexecuted queries; errors raised while building them are
 * logged and produce null.
 */
using System;
using System.Linq;
using System.Web.Http;

using NLog;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class ModoPreparosController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        
        private DbCtx db = new DbCtx();

        // GET: api/ModoPreparos
        public IQueryable<ModoPreparo> GetModoPreparos()
        {
            try
            {
                return db.ModoPreparos.OrderBy( p=>p.Id);
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                return null;
            }
        }

        // GET: api/ModoPreparos/5
        public  IQueryable<ModoPreparo> GetModoPreparos(int id)
        {
            try
            {
                // The route id is matched against ProdutoId, not the row's own Id. Descending
                // order on Padrao puts the larger values first.
                return db.ModoPreparos.Where(p => p.ProdutoId == id).OrderByDescending(p => p.Padrao);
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
