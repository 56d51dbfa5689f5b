/*
 * Registers any MVC areas and then the single default route when the application starts.
 */
using System.Web;
using System.Web.Routing;
using System.Web.Mvc;

namespace Simple_Twitter_Client
{
    public partial class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterRoutes(RouteTable.Routes);
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // With these defaults, "/" resolves to Home/Index and "/Home/StoredTweets" to that
            // action, the id segment being optional.
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
