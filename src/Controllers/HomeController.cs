/*
 * MVC home page that shows the company and product names read from the file version resource of
 * the assembly holding this controller.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Web.Mvc;

namespace WebAppRestObtaNo.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            Type type = typeof(HomeController);
            Assembly assembly = type.Assembly;

            FileVersionInfo fileVersionInfo =
                FileVersionInfo.GetVersionInfo(assembly.Location);

            // A missing company or product name concatenates as empty, which leaves only the dash.
            ViewBag.Produto = fileVersionInfo.CompanyName + " - " +
                fileVersionInfo.ProductName;
            ViewBag.Title = "Home Page";
            return View();
        }
    }
}
