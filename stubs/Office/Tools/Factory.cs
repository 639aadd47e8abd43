// Stand-in for the VSTO runtime: the factories that Globals and ThisAddIn use, and the one the host hands in.
using System;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public interface Factory
    {
        RibbonFactory GetRibbonFactory();

        CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object host, string primaryCookie, string identifier, object containerComponent);
    }

    /// <summary>The factory that the host hands to an add-in, for Word and for Excel.</summary>
    public class HostFactory : Word.ApplicationFactory, Excel.ApplicationFactory, RibbonFactory
    {
        public RibbonFactory GetRibbonFactory()
        {
            return this;
        }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object host, string primaryCookie, string identifier, object containerComponent)
        {
            return new CustomTaskPaneCollectionClass();
        }
    }
}

namespace Microsoft.Office.Tools.Word
{
    public interface ApplicationFactory : Factory
    {
    }
}

namespace Microsoft.Office.Tools.Excel
{
    public interface ApplicationFactory : Factory
    {
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonFactory
    {
    }

    /// <summary>Base of the generated ThisRibbonCollection (Globals.Ribbons): the add-ins here use no designer ribbons.</summary>
    public abstract class RibbonCollectionBase
    {
        protected RibbonCollectionBase(RibbonFactory factory)
        {
        }
    }
}
