// Stand-in for the VSTO runtime: the service provider through which an add-in gets its host's objects (GetHostItem).
using System;
using System.Linq;

namespace Microsoft.Office.Tools
{
    public class HostServices : IServiceProvider
    {
        private readonly object[] services;

        public HostServices(params object[] services)
        {
            this.services = services;
        }

        public object GetService(Type serviceType)
        {
            return services.FirstOrDefault(serviceType.IsInstanceOfType);
        }
    }
}
