/*
 * Returns product-per-company records, chosen by company plus a set of product keys, by company
 * plus product group, or by product alone. Errors are logged through the shared logger; the first
 * action rethrows, and the other two return null from the catch.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web.Http;
using WebAppRestObtaNo.Models;
using NLog;

namespace WebAppRestObtaNo.Controllers
{
    public class ProdutosEmpresaController : ApiController
    {
        private DbCtx db = new DbCtx();

        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        // GET: api/produtosempresa?idEmpresa=1&idProdutos=11&idProdutos=22&idProdutos=1000
        public List<ProdutoEmpresa> GetProdutos(int idEmpresa, [FromUri] int[] idProdutos)
        {
            try
            {
                // The array comes from repeated query parameters, e.g. idProdutos=11&idProdutos=22
                // gives {11, 22}; Contains on it becomes a SQL IN list, and ToList runs the query
                // here.
                return (from p in db.ProdutosEmpresa
                        where p.ProEmpEmpKey == idEmpresa &&
                              idProdutos.Contains(p.ProEmpProKey)
                        select p).ToList();
            }
            catch(Exception e)
            {
                logger.Error(e.GetType().ToString());
                logger.Error(e.Message);
                throw;
            }
        }

        // GET: api/produtosempresa?codgrupo=5&idEmpresa=2
        public IQueryable<ProdutoEmpresa> GetProdutosEmpresa(int codGrupo, int idEmpresa)
        {
            try
            {
                // Include loads each record's Produto so the serialized result carries the
                // product, and the group filter reads through that navigation. The query is
                // returned unexecuted and runs when the response is written.
                return db.ProdutosEmpresa.Include(p => p.Produto).Where(p => (p.Produto.ProGruCodigo == codGrupo) && 
                        (p.ProEmpEmpKey == idEmpresa));
            }
            catch(Exception e)
            {
                logger.Error(e.GetType().ToString());
                logger.Error(e.Message);
                return null;
            }
        }

        // GET: api/produtosempresa?idProduto=5
        public IQueryable<ProdutoEmpresa> GetProdutosEmpresa(int idProduto)
        {
            try
            {
                // Loads each record's Empresa with it, listing every company that has this
                // product, ordered by the record key.
                return db.ProdutosEmpresa.Include(e => e.Empresa).Where(p => p.ProEmpProKey == idProduto).OrderBy(p => p.ProEmpKey);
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
