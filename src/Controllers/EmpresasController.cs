/*
 * Exposes the Empresa table read-only: the whole set, or one row by primary key with 404 when it
 * is absent. Errors are logged by type and message instead of being rethrown.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using System.Data.Entity;
using WebAppRestObtaNo.Models;
using NLog;

namespace WebAppRestObtaNo.Controllers
{
    public class EmpresasController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        private DbCtx db = new DbCtx();

        /// <summary>
        /// Returns the DbSet itself, so the rows are read while the response is serialized; null
        /// comes back only if an exception occurs before that.
        /// </summary>
        public IQueryable<Empresa> GetEmpresas()
        {
            try
            {
                return db.Empresas;
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                return null;
            }
        }

        [ResponseType(typeof(Empresa))]
        public IHttpActionResult GetEmpresa(int id)
        {
            try
            {
                // Find checks entities already tracked by this context before querying the
                // database.
                Empresa empresa = db.Empresas.Find(id);
                if (empresa == null)
                {
                    return NotFound();
                }

                return Ok(empresa);
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                // Any failure becomes a 400 with no body.
                return BadRequest();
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
