/*
 * Sets up Web API when the application starts. It registers a multipart form formatter, swaps in
 * MyCustomAssemblyResolver, enables CORS, maps attribute routes and an
 * api/{controller}/{action}/{id} route, then gives every registered route a SessionRouteHandler.
 * The other lifecycle handlers are empty.
 */
using SoltaTo.Business_Repositories;
using MultipartDataMediaFormatter;
using MultipartDataMediaFormatter.Infrastructure;
using System;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web.Http.Dispatcher;

namespace SoltaTo
{
    public class Global : System.Web.HttpApplication
    {

        protected void Application_Start(object sender, EventArgs e)
        {
            // Added after the default formatters, this lets actions bind multipart/form-data
            // request bodies.
            GlobalConfiguration.Configuration.Formatters.Add(
                    new FormMultipartEncodedMediaTypeFormatter(new MultipartFormatterSettings()));
            // The resolver is replaced before EnsureInitialized runs, so controller lookup uses it
            // from the first request onward.
            GlobalConfiguration.Configuration.Services.Replace(
                typeof(IAssembliesResolver), new MyCustomAssemblyResolver());
            GlobalConfiguration.Configure(
                config =>
                {
                    // With no argument, EnableCors turns on attribute-based CORS, so only
                    // controllers or actions marked with EnableCors return CORS headers.
                    config.EnableCors();
                    config.MapHttpAttributeRoutes();
                    // The action name is part of the template. For example,
                    // api/{controller}/List/5 selects action List with id 5, and id may be left
                    // off.
                    config.Routes.MapHttpRoute(
                        name: "ActionApi",
                        routeTemplate: "api/{controller}/{action}/{id}",
                        defaults: new { id = RouteParameter.Optional }
                    );
                }
            );

            // Web API requests go to a controller handler that has the session, so that SavePhotos
            // can check the login kept there.
            foreach (var route in System.Web.Routing.RouteTable.Routes.OfType<System.Web.Routing.Route>())
            {
                // This loop runs after Configure has added the Web API routes, so it reaches them.
                // Placed earlier, it would leave those routes without session access.
                route.RouteHandler = new SessionRouteHandler();
            }

            // Runs the configuration callbacks now, so setup errors show up at start rather than
            // on the first request.
            GlobalConfiguration.Configuration.EnsureInitialized();
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
