// Stand-in for Office's ribbon: the control and ribbon objects that Office hands to an add-in's callbacks.
using System;

namespace Microsoft.Office.Core
{
    public class RibbonControlClass : IRibbonControl
    {
        public RibbonControlClass(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }

    /// <summary>The loaded ribbon: Invalidated reports the control to ask again (null: all controls).</summary>
    public class RibbonUIClass : IRibbonUI
    {
        public event Action<string> Invalidated;

        public void Invalidate()
        {
            Invalidated?.Invoke(null);
        }

        public void InvalidateControl(string ControlID)
        {
            Invalidated?.Invoke(ControlID);
        }
    }
}
