/*
 * Lists and fetches Funcionario rows limited to those whose FunTipoVen equals 1. The list also
 * drops rows whose FunExc is nonzero and sorts by FunApelido. Errors are logged and mapped to null
 * or 400.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using System.Data;
using System.Data.Entity;
using NLog;

using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class FuncionariosController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");

        private DbCtx db = new DbCtx();

        // GET: api/Funcionarios
        public IQueryable<Funcionario> GetFuncionarios()
        {
            try
            {
                // The list applies both filters; the single lookup below checks only FunTipoVen.
                return db.Funcionarios.Where(p => p.FunTipoVen == 1 && p.FunExc == 0).OrderBy(p => p.FunApelido);
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                return null;
            }
        }

        // GET: api/Funcionarios/5
        [ResponseType(typeof(Funcionario))]
        public IHttpActionResult GetFuncionario(int id)
        {
            try
            {
                Funcionario funcionario = db.Funcionarios.Find(id);
                // A row that exists but has another FunTipoVen is answered with 404, the same as a
                // missing key.
                if (funcionario == null || funcionario.FunTipoVen != 1)
                {
                    return NotFound();
                }

                return Ok(funcionario);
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
