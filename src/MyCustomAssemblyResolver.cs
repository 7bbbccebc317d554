using System.Collections.Generic;
using System.Reflection;
using System.Web.Http.Dispatcher;

namespace SoltaTo
{
    /// <summary>
    /// Lists the assemblies Web API searches for controllers: the one holding WebApiController.
    /// </summary>
    public class MyCustomAssemblyResolver : IAssembliesResolver
    {
        public ICollection<Assembly> GetAssemblies()
        {
            return new List<Assembly> { typeof(WebApiController).Assembly };
        }
    }
}
