/*
 * Reads and writes quick-sale product entries. Reads return entries with their Produto and Empresa
 * loaded. Writes take a ProdutoVendaRapida64 body whose image is a Base64 string, turn it into an
 * entity through GetPvr, and then update or insert it with a single SaveChanges call.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class ProdutosVendaRapidaController : ApiController
    {
        private DbCtx db = new DbCtx();
        /// <summary>
        /// Overwritten by GetPvr on each call with the entity it builds.
        /// </summary>
        private ProdutoVendaRapida produtoVendaRapida;

        private ProdutoVendaRapida GetProduto(int produtoId, int empresaId)
        {
            ProdutoVendaRapida pvr = new ProdutoVendaRapida();
            return pvr;
        }

        // GET: api/ProdutosVendaRapida?codGrupo=5&idEmpresa=1
        public List<ProdutoVendaRapida> GetProdutos(int codGrupo, int idEmpresa)
        {
            // There is no try/catch here, so a database error goes straight to Web API's error
            // handling.
            return db.ProdutosVendaRapida.Include(p => p.Produto).Include(p => p.Empresa).Where(p => (p.ProVenRapEmpKey == idEmpresa) 
                   && (p.Produto.ProGruCodigo == codGrupo)).ToList();
        }

        // PUT: api/ProdutosVendaRapida/5
        [ResponseType(typeof(void))]
        public IHttpActionResult PutProdutosVendaRapida(long id, ProdutoVendaRapida64 pvr64)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The key in the URL must equal the key in the body, e.g. PUT
            // api/ProdutosVendaRapida/5 with ProVenRapKey 6 gets a 400.
            if (id != pvr64.ProVenRapKey)
            {
                return BadRequest();
            }

            ProdutoVendaRapida pvr = GetPvr(pvr64);

            // Attaching as Modified marks every mapped property as changed, so SaveChanges writes
            // all columns from the request, including a null image when none was sent.
            db.Entry(pvr).State = EntityState.Modified;

            try
            {
                db.SaveChanges();
            }
            catch (DbUpdateConcurrencyException)
            {
                // The exception means the UPDATE touched no row. If the key no longer exists, the
                // answer is 404; otherwise the exception propagates.
                if (!ProdutoVendaRapidaExists(id))
                {
                    return NotFound();
                }
                else
                {
                    throw;
                }
            }

            return StatusCode(HttpStatusCode.NoContent);
        }

        // POST: api/ProdutosVendaRapida
        [ResponseType(typeof(ProdutoVendaRapida64))]
        public IHttpActionResult PostProdutoVendaRapida(ProdutoVendaRapida64 pvr64)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            ProdutoVendaRapida pvr = GetPvr(pvr64);
            db.ProdutosVendaRapida.Add(pvr);
            db.SaveChanges();
            // SaveChanges writes a store-generated key back into the entity, and that key goes
            // into the returned body and the Location header.
            pvr64.ProVenRapKey = pvr.ProVenRapKey;
            return CreatedAtRoute("DefaultApi", new { id = pvr64.ProVenRapKey }, pvr64);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }

        private bool ProdutoVendaRapidaExists(long id)
        {
            // Counts matching rows in the database instead of loading the entity.
            return db.ProdutosVendaRapida.Count(e => e.ProVenRapKey == id) > 0;
        }

        private ProdutoVendaRapida GetPvr(ProdutoVendaRapida64 pvr64)
        {
            produtoVendaRapida = new ProdutoVendaRapida();
            produtoVendaRapida.ProVenRapKey = pvr64.ProVenRapKey;
            produtoVendaRapida.ProVenRapProKey = pvr64.ProVenRapProKey;
            produtoVendaRapida.ProVenRapEmpKey = pvr64.ProVenRapEmpKey;
            produtoVendaRapida.ProVenRapNome = pvr64.ProVenRapNome;
            if (pvr64.ProVenRapImagem != null)
            {
                // An invalid Base64 string makes FromBase64String throw a FormatException; a null
                // string leaves the image unset.
                produtoVendaRapida.ProVenRapImagem = Convert.FromBase64String(pvr64.ProVenRapImagem);
            }
            return produtoVendaRapida;
        }
    }
}
