/*
 * Lists Grupo rows whose GruExc equals 0, sorted by GruNome.
 */
using System;
using System.Linq;
using System.Web.Http;
using System.Data;
using System.Data.Entity;
using NLog;

using WebAppRestObtaNo.Models;

namespace WebAppRestObtaNo.Controllers
{
    public class GruposController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        
        private DbCtx db = new DbCtx();

        public IQueryable<Grupo> GetGrupos()
        {
            try
            {
                // The query runs at serialization; only errors raised while building it are logged
                // here, and they produce null.
                return db.Grupos.Where(p => p.GruExc.Equals((short)0)).OrderBy(p => p.GruNome);
            }
            catch (Exception exc)
            {
                logger.Error(exc.GetType().ToString());
                logger.Error(exc.Message);
                return null;
            }
        }
    }
}
