/*
 * Lists the flavours linked to one product within one company.
 */
using NLog;
using System;
using System.Data.Entity;
using System.Linq;
using System.Web.Http;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class ProdutosSaboresController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        private DbCtx db = new DbCtx();

        // GET api/ProdutosSabores?idEmpresa=1&idProduto=1000
        public IQueryable<ProdutoSabor> GetProdutosSabores(int idEmpresa, int idProduto)
        {
            try
            {
                // Include loads each link's Sabor so the response carries the flavour itself. Both
                // company and product must match, and the query is handed back unexecuted for
                // serialization to run.
                return db.ProdutosSabores.Include(p => p.Sabor).Where(p => (p.ProSabEmpKey == idEmpresa) && (p.ProSabProKey == idProduto));
            }
            catch (Exception e)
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
