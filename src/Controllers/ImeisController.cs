/*
 * Looks up an Imei row by its ImeImei string, taken from the numImei query parameter, and returns
 * the first match or 404.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using System.Data.Entity;

using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class ImeisController : ApiController
    {
        // GET: api/Imeis
        [ResponseType(typeof(Imei))]
        public IHttpActionResult GetImei(string numImei)
        {
            var query = from i in db.Imeis
                        where i.ImeImei == numImei
                        select i;

            // All matching rows are loaded, but only the first is returned, so any duplicates are
            // ignored.
            List<Imei> listImeis = query.ToList();
            if (listImeis.Count == 0)
            {
                return NotFound();
            }

            return Ok(listImeis[0]);

        }

        private DbCtx db = new DbCtx();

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
