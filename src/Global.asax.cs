/*
 * At startup, registers the Web API route before the MVC route, so api/ URLs match the API route
 * first.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace WebAppRestObtaNo
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
