using System.Web;
using System.Web.Http.WebHost;
using System.Web.Routing;
using System.Web.SessionState;

namespace SoltaTo
{
    /// <summary>
    /// Hands Web API requests to a controller handler that reads the session (read-only, so no
    /// request waits on another's session lock), so that SavePhotos can check the login that
    /// UserLogin kept there.
    /// </summary>
    public class SessionRouteHandler : IRouteHandler
    {
        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return new SessionControllerHandler(requestContext.RouteData);
        }

        private class SessionControllerHandler : HttpControllerHandler, IReadOnlySessionState
        {
            public SessionControllerHandler(RouteData routeData) : base(routeData)
            {
            }
        }
    }
}
