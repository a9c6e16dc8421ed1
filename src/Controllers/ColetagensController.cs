/*
 * Lists, reads, updates, creates and deletes Coletagem rows through a per-controller Entity
 * Framework context. The listing returns all rows with the newest ColDataAbe first. Single reads
 * and deletes find the row by key, and updates attach the incoming entity as modified. Creation
 * answers 201 pointing at the new row. Errors are logged through the shared NLog logger, and
 * depending on the action they are rethrown or turned into HTTP 400.
 */
using NLog;
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class ColetagensController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        private DbCtx db = new DbCtx();

        // GET: api/Coletagens
        public IQueryable<Coletagem> GetColetagens()
        {
            try
            {
                // No filter is applied, so the query covers every row, sorted by ColDataAbe in
                // descending order. It executes when the response enumerates it.
                return db.Coletagens.OrderByDescending(p => p.ColDataAbe);
            }
            catch(Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                return null;
            }
        }

        // GET: api/Coletagens/ColetagemId
        [ResponseType(typeof(Coletagem))]
        public IHttpActionResult GetColetagem(int id)
        {
            try
            {
                Coletagem coletagem = db.Coletagens.Find(id);
                if (coletagem == null)
                {
                    return NotFound();
                }
                return Ok(coletagem);
            }
            catch(Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                // A failure while reading becomes HTTP 400 with a fixed message instead of a
                // server error.
                return BadRequest("Ocorreu um Erro de Acesso aos Dados! Contate o Administrador.");
            }


        }

        // PUT: api/Coletagens/5
        [ResponseType(typeof(void))]
        public IHttpActionResult PutColetagem(int id, Coletagem coletagem)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The key in the URL must equal ColKey in the body; on a mismatch, 400 is returned
            // before anything is attached to the context.
            if (id != coletagem.ColKey)
            {
                return BadRequest();
            }

            db.Entry(coletagem).State = EntityState.Modified;

            try
            {
                db.SaveChanges();
            }
            catch (DbUpdateConcurrencyException dbucex)
            {
                // A concurrency exception for a key that no longer exists maps to 404. Otherwise
                // the exception is logged and rethrown.
                if (!ColetagemExists(id))
                {
                    return NotFound();
                }
                else
                {
                    logger.Error(dbucex.GetType().ToString());
                    logger.Error(dbucex.Message);
                    throw;
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                throw;
            }

            return StatusCode(HttpStatusCode.NoContent);
        }

        // POST: api/Coletagens
        [ResponseType(typeof(Coletagem))]
        public IHttpActionResult PostColetagem(Coletagem coletagem)
        {
            try
            {
                if (!ModelState.IsValid)
                {
                    return BadRequest(ModelState);
                }

                db.Coletagens.Add(coletagem);
                db.SaveChanges();

            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                throw;
            }

            // Builds the 201 Location header from the "DefaultApi" route, with id set to ColKey as
            // read after SaveChanges, and returns the saved entity as the body.
            return CreatedAtRoute("DefaultApi", new { id = coletagem.ColKey }, coletagem);
        }

        // DELETE: api/Coletagens/5
        [ResponseType(typeof(Coletagem))]
        public IHttpActionResult DeleteColetagem(int id)
        {
            // Find returns null for an unknown key, which is answered as 404. Otherwise the row is
            // removed and the removed entity is returned with 200.
            Coletagem coletagem = db.Coletagens.Find(id);
            if (coletagem == null)
            {
                return NotFound();
            }

            db.Coletagens.Remove(coletagem);
            db.SaveChanges();

            return Ok(coletagem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }

        private bool ColetagemExists(int id)
        {
            // Checks the database with a COUNT query for any row with this ColKey.
            return db.Coletagens.Count(e => e.ColKey == id) > 0;
        }
    }
}
