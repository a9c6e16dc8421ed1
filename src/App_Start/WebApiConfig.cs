/*
 * Sets up Web API: api/X/5 goes to XController with id 5 (id optional, action chosen by HTTP
 * method), and JSON output that skips reference loops.
 */
using Newtonsoft.Json;
using System.Web.Http;

namespace WebAppRestObtaNo
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );

            // Included navigations point back at their owner (Produto <-> ProdutoEmpresa).
            config.Formatters.JsonFormatter.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
        }
    }
}
