/*
 * Serves read-only product lookups over HTTP: the whole catalogue, one product by key, one product
 * by code, and the products of one group. Web API creates a controller per request, so each
 * request gets its own DbCtx, and Dispose releases it. Each action logs the exception type and
 * message through a shared NLog logger. The list actions rethrow, while the single-product actions
 * turn the failure into a 400 response.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using WebAppRestObtaNo.Models;
using NLog;

namespace WebAppRestObtaNo.Controllers
{
    public class ProdutosController : ApiController
    {
        private DbCtx db = new DbCtx();

        /// <summary>
        /// Static, so every instance writes through one logger; the other controllers here ask for
        /// the same logger name.
        /// </summary>
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        // GET: api/Produtos
        public IQueryable<Produto> GetProdutos()
        {
            try
            {
                // ToList runs the query inside the try, so database errors reach the catch;
                // AsQueryable only wraps the list already loaded.
                return db.Produtos.OrderBy(p => p.ProNomeEcf).ToList().AsQueryable();
            }
            catch (Exception e)
            {
                logger.Error(e.GetType().ToString());
                logger.Error(e.Message);
                throw;
            }
        }

        // GET: api/Produtos/5
        [ResponseType(typeof(Produto))]
        public IHttpActionResult GetProduto(int id)
        {
            try
            {
                // Find checks the entities the context already tracks and queries the database by
                // primary key only when none matches.
                Produto produto = db.Produtos.Find(id);
                if (produto == null)
                {
                    return NotFound();
                }

                return Ok(produto);
            }
            catch (Exception e)
            {
                logger.Error(e.GetType().ToString());
                logger.Error(e.Message);
                return BadRequest();
            }
        }

        // GET: api/Produtos?codigo=123456
        [ResponseType(typeof(Produto))]
        public IHttpActionResult GetProduto(string codigo)
        {
            try
            {
                IQueryable<Produto> queryPro = from p in db.Produtos
                                               where p.ProCodigo == codigo
                                               select p;
                Produto[] arrayPro = queryPro.ToArray();
                // When several products share a code, the first row the database returned is sent;
                // with no ordering in the query, that choice is not fixed.
                if (arrayPro.Count() > 0)
                {
                    return Ok(arrayPro[0]);
                }
                else
                {
                    return NotFound();
                }
            }
            catch (Exception e)
            {
                logger.Error(e.GetType().ToString());
                logger.Error(e.Message);
                return BadRequest();
            }
        }

        // GET: api/produtos?codGrupo=5
        public IQueryable<Produto> GetProdutos(int codGrupo)
        {
            try
            {
                // Loaded the same way as the full list, so a group with no products gives an empty
                // list, not an error.
                return db.Produtos.Where(p => p.ProGruCodigo == codGrupo).OrderBy(p => p.ProNomeEcf).ToList().AsQueryable();
            }
            catch (Exception e)
            {
                logger.Error(e.GetType().ToString());
                logger.Error(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Web API calls this after the request with disposing true, which releases the per-request
        /// context.
        /// </summary>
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
