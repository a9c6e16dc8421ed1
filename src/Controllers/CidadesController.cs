/*
 * City lookups on the Cidades set: a search by part of the name, sorted by name, and a fetch by
 * key. The context lives for one controller instance and is disposed with it. Failures are logged
 * through the shared NLog logger; the search then returns null, and the key lookup rethrows.
 */
using NLog;
using System;
using System.Linq;
using System.Web.Http;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class CidadesController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        private DbCtx db = new DbCtx();

        // GET: api/Cidades
        public IQueryable<Cidade> Get(string nome)
        {
            try
            {
                // This is a deferred query that runs when the response enumerates it, and it
                // matches any CidNome that contains nome.
                return db.Cidades.Where(p => p.CidNome.Contains(nome)).OrderBy(p => p.CidNome);
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                return null;
            }

        }

        // GET: api/Cidades
        public Cidade Get(int id)
        {
            try
            {
                return db.Cidades.Find(id);
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                throw;
            }
        }

        // POST: api/Cidades
        public void Post([FromBody]string value)
        {
        }

        // PUT: api/Cidades/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE: api/Cidades/5
        public void Delete(int id)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the context's database resources when Web API disposes the controller
                // after the request.
                db.Dispose();
            }
            base.Dispose(disposing);
        }




    }
}
