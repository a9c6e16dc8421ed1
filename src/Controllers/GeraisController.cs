/*
 * Returns the first Geral row, the same row ComandasController reads for GerGarcom, or 404 with a
 * warning when the table is empty.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using System.Data.Entity;

using NLog;
using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class GeraisController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        private DbCtx db = new DbCtx();

        [ResponseType(typeof(Geral))]
        public IHttpActionResult GetGeral()
        {
            try
            {
                // FirstOrDefault has no ordering, so it takes whichever row the database returns
                // first.
                Geral geral = db.Gerais.FirstOrDefault();
                if (geral == null)
                {
                    logger.Warn("Tabela [geral] está sem conteúdo!");
                    return NotFound();
                }

                return Ok(geral);
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                return BadRequest();
            }
        }
    }
}
