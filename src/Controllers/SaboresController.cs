/*
 * Lists the flavours whose SabExc flag is 0, sorted by name, as a query that runs when the
 * response is serialized.
 */
using System.Data.Entity;
using System.Linq;
using System.Web.Http;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class SaboresController : ApiController
    {
        private DbCtx db = new DbCtx();

        // GET api/Sabores  select * from dbo.Sabor  where SabExc = 0 order by SabNome
        public IQueryable<Sabor> GetSabores()
        {
            return db.Sabores.Where(p => p.SabExc == 0).OrderBy(p => p.SabNome);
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
