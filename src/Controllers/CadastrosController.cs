/*
 * Read-only lookups over the Cadastros set of an Entity Framework context: a search by part of the
 * name, a fetch by key, and a fetch by type plus document number. Each controller instance owns
 * its own context and releases it in Dispose. Errors go to the shared NLog logger, and then the
 * action either returns null or rethrows the exception.
 */
using NLog;
using System;
using System.Linq;
using System.Web.Http;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class CadastrosController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        private DbCtx db = new DbCtx();

        // GET: api/Cadastros
        public IQueryable<Cadastro> Get(string nome)
        {
            try
            {
                // The query is only built here and runs when the response is serialized. It
                // matches any CadNome that contains nome and sorts the results by name.
                return db.Cadastros.Where(p => p.CadNome.Contains(nome)).OrderBy(p => p.CadNome);
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                return null;
            }

        }

        // GET: api/Cadastros
        public Cadastro Get(int id)
        {
            try
            {
                // Find returns null when no row has this key, so the caller then gets a null body.
                return db.Cadastros.Find(id);
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                throw;
            }
        }

        // GET: api/Cadastros
        public Cadastro Get(string tipo, string numCpfCnpj)
        {
            try
            {
                // First throws when no row matches both the type and the number. The catch below
                // turns that case into a null result.
                return db.Cadastros.Where(p => p.CadTipo == tipo && p.CadCnpj == numCpfCnpj).First();
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                return null;
            }
        }

        // POST: api/Cadastros
        public void Post([FromBody]string value)
        {
        }

        // PUT: api/Cadastros/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE: api/Cadastros/5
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
