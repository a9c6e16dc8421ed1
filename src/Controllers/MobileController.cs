/*
 * Registers and looks up Mobile rows: list them all, find the first by MobNome, or insert a new
 * one stamped with the server time. No handler wraps these methods, so errors pass to Web API
 * unlogged.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using System.Data;
using System.Data.Entity;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class MobileController : ApiController
    {
        private DbCtx db = new DbCtx();


        // GET: api/Mobile
        public IQueryable<Mobile> GetMobiles()
        {
            return db.Mobiles;
        }

        // GET: api/Mobile?nome=
        [ResponseType(typeof(Mobile))]
        public IHttpActionResult GetMobiles(string nome)
        {
            // If several rows share the name, the first one the database returns is used.
            Mobile mobile = db.Mobiles.Where(p => p.MobNome == nome).FirstOrDefault();
            if (mobile == null)
            {
                return NotFound();
            }

            return Ok(mobile);
        }

        // POST: api/Mobile
        [ResponseType(typeof(Mobile))]
        public IHttpActionResult PostMobile(Mobile mobile)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // MobDataMud is overwritten with the server's local time, whatever the client sent.
            mobile.MobDataMud = DateTime.Now;

            db.Mobiles.Add(mobile);
            db.SaveChanges();

            // MobKey is read after SaveChanges for the route values of the 201 response.
            return CreatedAtRoute("DefaultApi", new { id = mobile.MobKey }, mobile);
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
