// Stand-in for Microsoft.AspNet.WebApi.Cors (System.Web.Http.Cors), which the package registry here
// does not serve: only the members this site calls. EnableCors() turns CORS on for the configuration;
// an action carrying EnableCorsAttribute then answers a request whose Origin is among its origins with
// Access-Control-Allow-Origin, and an OPTIONS request also with the allowed headers and methods.
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http.Filters;

namespace System.Web.Http.Cors
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class EnableCorsAttribute : ActionFilterAttribute
    {
        internal const string EnabledKey = "System.Web.Http.Cors.Enabled";
        private readonly string[] _origins;
        private readonly string _headers;
        private readonly string _methods;

        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            _origins = origins.Split(',').Select(o => o.Trim()).ToArray();
            _headers = headers;
            _methods = methods;
        }

        public override void OnActionExecuted(HttpActionExecutedContext context)
        {
            HttpRequestMessage request = context.Request;
            HttpResponseMessage response = context.Response;
            if (response == null || !request.Headers.Contains("Origin")
                || !context.ActionContext.ControllerContext.Configuration.Properties.ContainsKey(EnabledKey))
            {
                return;
            }
            string origin = request.Headers.GetValues("Origin").First();
            if (!_origins.Contains("*") && !_origins.Contains(origin, StringComparer.OrdinalIgnoreCase))
            {
                return;
            }
            response.Headers.Add("Access-Control-Allow-Origin", origin);
            if (request.Method == HttpMethod.Options)
            {
                response.Headers.Add("Access-Control-Allow-Headers", _headers);
                response.Headers.Add("Access-Control-Allow-Methods", _methods);
            }
        }
    }
}

namespace System.Web.Http
{
    public static class CorsHttpConfigurationExtensions
    {
        public static void EnableCors(this HttpConfiguration httpConfiguration)
        {
            httpConfiguration.Properties[Cors.EnableCorsAttribute.EnabledKey] = true;
        }
    }
}
