/*
 * Serves open orders (Comanda rows with no ComDataFec) over Web API. Both reads first check
 * GerGarcom on the first Geral row through GetParGarcom; when it is nonzero they also load the
 * related Funcionario. PostComanda reuses the single-table read to choose between inserting a new
 * order and returning the key of the order already open on that table number. Errors in the reads
 * are logged and rethrown.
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
    public class ComandasController : ApiController
    {
        private static Logger logger = LogManager.GetLogger("ObtaNoAPILoggerTarget");
        private DbCtx db = new DbCtx();
        /// <summary>
        /// Set by PostComanda to the open order found for the posted table number.
        /// </summary>
        private Comanda c;

        /// <summary>
        /// Lists open orders with ComMesa below 90000, sorted by table number. The query is
        /// returned unexecuted; the database is read when Web API enumerates it for the response.
        /// </summary>
        public IQueryable<Comanda> GetComandas()
        {
            try
            {
                int parGarcom = GetParGarcom();
                // Zero leaves Funcionario unloaded; any other value eager-loads it with Include.
                if (parGarcom == 0)
                    return db.Comandas.Where(p => p.ComDataFec == null && p.ComMesa < 90000).OrderBy(p => p.ComMesa);
                else
                    return db.Comandas.Include(p => p.Funcionario).Where(p => p.ComDataFec == null && p.ComMesa < 90000).OrderBy(p => p.ComMesa);
            }
            catch (Exception exc)
            {
                logger.Info("ERRO: GetComandas()");
                logger.Error(exc.Message);
                throw;
            }
        }

        /// <summary>
        /// FirstOrDefault returns the first open order on numMesa, or null when that table has none
        /// open.
        /// </summary>
        public Comanda GetComandas(int numMesa)
        {
            try
            {
                int parGarcom = GetParGarcom();
                if (parGarcom == 0)
                    return db.Comandas.Where(p => p.ComMesa == numMesa && p.ComDataFec == null).FirstOrDefault();
                else
                    return db.Comandas.Include(p => p.Funcionario).Where(p => p.ComMesa == numMesa && p.ComDataFec == null).FirstOrDefault();
            }
            catch (Exception exc)
            {
                logger.Info("ERRO: GetComandas(int numMesa) - Parametro: " + numMesa.ToString());
                logger.Error(exc.Message);
                throw;
            }
        }

        [ResponseType(typeof(Comanda))]
        public IHttpActionResult PostComanda(Comanda comanda)
        {
            if (!ModelState.IsValid)
            {
                logger.Error("Modelo Inválido! " + comanda.ToString());
                return BadRequest(ModelState);
            }

            // Clearing the navigation property keeps Add from also inserting the attached
            // Funcionario as a new row.
            if (comanda.Funcionario != null)
            {
                comanda.Funcionario = null;
            }

            // For example, posting ComMesa 12 while table 12 already has an open order skips the
            // insert and answers with the posted body carrying that order's ComKey.
            c = GetComandas(comanda.ComMesa);
            if (c == null)
            {
                db.Comandas.Add(comanda);
                db.SaveChanges();
            }
            else
            {
                comanda.ComKey = c.ComKey;
            }

            // ComKey here is either the value set by the insert or the one copied from the
            // existing open order.
            return CreatedAtRoute("DefaultApi", new { id = comanda.ComKey }, comanda);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads GerGarcom from the first Geral row; callers treat 0 as off and any other value as
        /// on.
        /// </summary>
        private int GetParGarcom()
        {
            Geral pars = db.Gerais.FirstOrDefault();
            return pars.GerGarcom;
        }
    }
}
