/*
 * Holds process-wide static references to the add-in instance and its application factory, and
 * each can be given a value only once, since a later assignment throws NotSupportedException. The
 * ribbon collection is built lazily on the first read of Ribbons, using the ribbon factory taken
 * from the stored factory. For that reason, Factory must be set before Ribbons is first read.
 */
using System;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Word;
using Office = Microsoft.Office.Core;

namespace prinelio.belvodex.Word
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Globals
    {
        private static ThisAddIn _ThisAddIn;

        private static ApplicationFactory _factory;

        private static ThisRibbonCollection _ThisRibbonCollection;
        
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return _ThisAddIn;
            }
            set
            {
                // Only the first non-null value is kept; assigning null while the field is still
                // null leaves it open for a later value.
                if ((_ThisAddIn == null))
                {
                    _ThisAddIn = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static ApplicationFactory Factory
        {
            get
            {
                return _factory;
            }
            set
            {
                if ((_factory == null))
                {
                    _factory = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                // The collection is created once and then reused; if Factory is still null at this
                // point, calling GetRibbonFactory on it throws.
                if ((_ThisRibbonCollection == null))
                {
                    _ThisRibbonCollection = new ThisRibbonCollection(((Microsoft.Office.Tools.Factory)(_factory)).GetRibbonFactory());
                }
                return _ThisRibbonCollection;
            }
        }
    }
}
