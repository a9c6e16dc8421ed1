/*
 * Reads, bulk-inserts, updates and deletes ColetagemItem rows through a per-controller Entity
 * Framework context. Reads return the items whose ColIteColKey equals a given Coletagem key.
 * Writes check the model state, stage their changes on the context and persist them with one
 * SaveChanges call. On update, ColetagemItemExists tells a concurrency failure apart from a
 * missing row, and errors are logged through the shared NLog logger.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Description;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class ColetagemItensController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        private DbCtx db = new DbCtx();

        // GET: api/ColetagemItens
        public IQueryable<ColetagemItem> GetColetagemItens(int idColetagem)
        {
            try
            {
                // Example: idColetagem 7 yields every item with ColIteColKey 7, sorted by
                // ColIteKey. The query runs when the response enumerates it.
                return db.ColetagemItens.Where(p => p.ColIteColKey == idColetagem).OrderBy(p => p.ColIteKey);
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                return null;
            }
        }

        // GET: api/ColetagemItens/5
        [ResponseType(typeof(ColetagemItem))]
        public IHttpActionResult GetColetagemItem(int id)
        {
            try
            {
                ColetagemItem coletagemItem = db.ColetagemItens.Find(id);
                if (coletagemItem == null)
                {
                    // A missing key becomes HTTP 404 rather than a null body.
                    return NotFound();
                }
                return Ok(coletagemItem);
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                throw;
            }

        }

        // POST: api/ColetagemItens
        [ResponseType(typeof(void))]
        public IHttpActionResult PostColetagemItem(List<ColetagemItem> coletagemItens)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Items are only staged here. Nothing reaches the database until the single
            // SaveChanges below, which in Entity Framework 6 runs in one transaction, so if one
            // item fails, none of the list is saved.
            for(int i=0; i < coletagemItens.Count; i++)
            {
                db.ColetagemItens.Add(coletagemItens[i]);
            }

            try
            {
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                throw ex;
            }

            // Success answers 204 with no body, so keys generated for the inserted items are not
            // sent back.
            return StatusCode(HttpStatusCode.NoContent);
        }

        // PUT: api/ColetagemItens/5
        [ResponseType(typeof(void))]
        public IHttpActionResult PutColetagemItem(int id, ColetagemItem coletagemItem)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The route key must match the body's ColIteKey; for example, PUT api/ColetagemItens/5
            // with ColIteKey 6 returns 400.
            if (id != coletagemItem.ColIteKey)
            {
                return BadRequest();
            }

            // Marking the detached entity Modified makes SaveChanges write every mapped column
            // from the request body. Any field the client omitted is written with its default
            // value.
            db.Entry(coletagemItem).State = EntityState.Modified;

            try
            {
                db.SaveChanges();
            }
            catch (DbUpdateConcurrencyException dbucex)
            {
                // An optimistic-concurrency failure for a key that no longer has a row is reported
                // as 404. If the row still exists, the exception is logged and rethrown.
                if (!ColetagemItemExists(id))
                {
                    logger.Warn("Erro Concorrência ID: " + id.ToString());
                    return NotFound();
                }
                else
                {
                    logger.Error(dbucex.GetType().ToString());
                    logger.Error(dbucex.Message);
                    throw;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                throw;
            }

            return StatusCode(HttpStatusCode.NoContent);
        }

        // DELETE: api/ColetagemItens/5
        [ResponseType(typeof(ColetagemItem))]
        public IHttpActionResult DeleteColetagemItem(int id)
        {
            try
            {
                ColetagemItem coletagemItem = db.ColetagemItens.Find(id);
                if (coletagemItem == null)
                {
                    logger.Warn("Erro de Concorrência na Exclusão ID: " + id.ToString());
                    return NotFound();
                }

                // Remove followed by SaveChanges deletes the row, and the removed entity is still
                // returned in the 200 response.
                db.ColetagemItens.Remove(coletagemItem);
                db.SaveChanges();

                return Ok(coletagemItem);
            }
            catch (Exception ex)
            {
                logger.Error(ex.GetType().ToString());
                logger.Error(ex.Message);
                // Any failure during the lookup or the delete is logged and then answered as HTTP
                // 400 with a fixed message.
                return BadRequest("Ocorreu um Erro de Acesso a Base de Dados! Contate o Administrador.");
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

        private bool ColetagemItemExists(int id)
        {
            // Issues a COUNT query against the database rather than the tracked entities, so it
            // reflects the rows as they stand now.
            return db.ColetagemItens.Count(e => e.ColIteKey == id) > 0;
        }
    }
}
