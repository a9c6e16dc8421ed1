/*
 * Looks up products in the collection view for one company: a single product by a scanned or typed
 * code, or every product whose name contains a text. Each action opens its own DbCtx in a using
 * block and materializes results before the block ends. Results are copied into
 * ViewProdutoColeta64 objects that carry the image as a Base64 string. Errors are logged together
 * with the inner exception's message; the code lookup then answers 400, and the name search
 * rethrows.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class ViewProdutosColetagemController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        [ResponseType(typeof(ViewProdutoColeta64))]
        // GET: api/ViewProdutosColetagem?idEmpresa=1&codigo=5601280008264&geralProduto=1
        public IHttpActionResult GetViewProdutos(int idEmpresa, string codigo, int geralProduto)
        {
            using (DbCtx db = new DbCtx())
            {
                try
                {
                    // Only leading zeros are removed, e.g. "0001234" becomes "1234"; zeros inside
                    // or at the end stay.
                    string codigoSemZeros = codigo.TrimStart(new Char[] { '0' });
                    ViewProdutoColeta viewProd;
                    // geralProduto picks the first attempt: 0 compares ProCodigo with the trimmed
                    // code, and any other value compares it with the code as sent.
                    if (geralProduto == 0)
                    {
                        // FirstOrDefault has no ordering, so when several rows match, the row
                        // returned is whichever the database gives first.
                        viewProd = db.ViewProdutosColeta.Where(p => (p.EmpId == idEmpresa) && (p.ProCodigo == codigoSemZeros)).FirstOrDefault();
                    }
                    else
                    {
                        viewProd = db.ViewProdutosColeta.Where(p => (p.EmpId == idEmpresa) && (p.ProCodigo == codigo)).FirstOrDefault();
                    }

                    //SE NAO ACHOU, MONTA CONSULTA POR PARTES (BARRAS GERAL E REDUZIDO COM E SEM ZERO A ESQUERDA)
                    if (viewProd == null)
                    {
                        // Each fallback is a separate query, and the chain stops at the first hit:
                        // EAN as sent, then ProReduzido as sent, then ProReduzido without leading
                        // zeros. With "0001234" and no ProCodigo match, the last step searches
                        // ProReduzido = "1234".
                        viewProd = db.ViewProdutosColeta.Where(p => (p.EmpId == idEmpresa) && (p.ProdutoEAN == codigo)).FirstOrDefault();

                        if (viewProd == null)
                        {
                            viewProd = db.ViewProdutosColeta.Where(p => (p.EmpId == idEmpresa) && (p.ProReduzido == codigo)).FirstOrDefault();

                            if (viewProd == null)
                            {
                                viewProd = db.ViewProdutosColeta.Where(p => (p.EmpId == idEmpresa) && (p.ProReduzido == codigoSemZeros)).FirstOrDefault();
                            }
                        }
                    }

                    if (viewProd != null)
                    {
                        ViewProdutoColeta64 vpc64 = new ViewProdutoColeta64();
                        vpc64.ProdutoId = viewProd.ProdutoId;
                        vpc64.EmpId = viewProd.EmpId;
                        vpc64.ProCodigo = viewProd.ProCodigo;
                        vpc64.ProReduzido = viewProd.ProReduzido;
                        vpc64.ProdutoNome = viewProd.ProdutoNome;
                        vpc64.ProdutoNomeEcf = viewProd.ProdutoNomeEcf;
                        vpc64.Unidade = viewProd.Unidade;
                        vpc64.ProdutoValor = viewProd.ProdutoValor;
                        vpc64.ProdutoQtdade = viewProd.ProdutoQtdade;
                        // A null image stays unset in the result instead of being converted.
                        if (viewProd.ProdutoImagem != null)
                        {
                            vpc64.ProdutoImagem = Convert.ToBase64String(viewProd.ProdutoImagem);
                        }
                        return Ok(vpc64);
                    }
                    return NotFound();
                }
                catch (Exception e)
                {
                    logger.Error(e.Message);
                    // The inner exception's message is also logged when there is one, since it can
                    // hold the underlying cause.
                    if (e.InnerException != null)
                    {
                        logger.Error(e.InnerException.Message);
                    }
                    // The caller receives only a fixed message, never the exception text.
                    return BadRequest("Ocorreu um Erro Interno no Sistema. Comunique o Administrador!");
                }
            }
        }

        // GET api/ViewProdutosColetagem?nomeProduto={0}&idEmpresa={1}
        public List<ViewProdutoColeta64> GetViewProdutos(string nomeProduto, int idEmpresa)
        {
            using (DbCtx db = new DbCtx())
            {
               try
               {
                    // Contains becomes a LIKE pattern with the upper-cased text, e.g. "cafe"
                    // searches "%CAFE%"; whether names stored in lower case still match depends on
                    // the database collation.
                    IOrderedQueryable<ViewProdutoColeta> query =
                        from p in db.ViewProdutosColeta
                        where (p.ProdutoNome.Contains(nomeProduto.ToUpper()) && p.EmpId.Equals(idEmpresa))
                        orderby p.ProdutoNome
                        select p;

                    // ToList runs the query while the context is still open, before the using
                    // block disposes it.
                    var viewProdutos = query.ToList();
                    List<ViewProdutoColeta64> vpc64 = new List<ViewProdutoColeta64>();
                    foreach (var vp in viewProdutos)
                    {
                        ViewProdutoColeta64 vpcNovo = new ViewProdutoColeta64();
                        // This mapping fills CodGrupo and NomeGrupo but not ProReduzido, the
                        // reverse of the single-code lookup above.
                        vpcNovo.ProdutoId = vp.ProdutoId;
                        vpcNovo.CodGrupo = vp.CodGrupo;
                        vpcNovo.NomeGrupo = vp.NomeGrupo;
                        vpcNovo.EmpId = vp.EmpId;
                        vpcNovo.ProCodigo = vp.ProCodigo;
                        vpcNovo.ProdutoNome = vp.ProdutoNome;
                        vpcNovo.Unidade = vp.Unidade;
                        vpcNovo.ProdutoNomeEcf = vp.ProdutoNomeEcf;
                        vpcNovo.ProdutoValor = vp.ProdutoValor;
                        vpcNovo.ProdutoQtdade = vp.ProdutoQtdade;
                        if (vp.ProdutoImagem != null)
                        {
                            vpcNovo.ProdutoImagem = Convert.ToBase64String(vp.ProdutoImagem);
                        }
                        vpc64.Add(vpcNovo);
                    }
                    return vpc64;
               }
               catch(Exception e)
               {
                    logger.Error(e.Message);
                    if (e.InnerException != null)
                    {
                        logger.Error(e.InnerException.Message);
                    }
                    // Rethrown after logging, so Web API produces the error response.
                    throw;
               }
            }
        }
    }
}
