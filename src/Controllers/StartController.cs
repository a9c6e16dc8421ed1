/*
 * Answers every GET with true, so clients can check that the service responds.
 */
using System.Web.Http;

namespace WebAppRestObtaNo.Controllers
{
    public class StartController : ApiController
    {
        // GET api/start
        public bool Get()
        {
            return true;
        }
    }
}
