// Stand-in for the VSTO runtime (Microsoft.Office.Tools): the add-in base class that ThisAddIn derives from.
// The host (examples/OfficeHost, the tests) creates ThisAddIn, starts it with Start() and asks it for its ribbon.
using System;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase
    {
        private readonly IServiceProvider serviceProvider;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>The host loads the add-in: Initialize, FinishInitialization (which raises Startup).</summary>
        public void Start()
        {
            Initialize();
            FinishInitialization();
        }

        /// <summary>The host unloads the add-in.</summary>
        public void Stop()
        {
            OnShutdown();
        }

        /// <summary>The object that the host asks for the ribbon XML and calls back.</summary>
        public IRibbonExtensibility RibbonExtensibility
        {
            get { return RequestService(typeof(IRibbonExtensibility).GUID) as IRibbonExtensibility; }
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected virtual object RequestService(Guid serviceGuid)
        {
            return serviceGuid == typeof(IRibbonExtensibility).GUID ? CreateRibbonExtensibilityObject() : null;
        }

        protected virtual IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return null;
        }

        protected T GetHostItem<T>(Type type, string name)
        {
            return (T)serviceProvider.GetService(type);
        }
    }
}
