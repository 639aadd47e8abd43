/*
 * Static holder for the Excel add-in's ThisAddIn instance and its ApplicationFactory, each of
 * which can be set once per process. The ThisAddIn constructor sets Factory and its Initialize
 * sets ThisAddIn, so Factory is available first.
 */
using Microsoft.Office.Tools.Excel;

namespace prinelio.belvodex.Excel
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Globals
    {
        private static ThisAddIn _ThisAddIn;

        private static ApplicationFactory _factory;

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
                // The field can be assigned only while it is still null; any later assignment
                // throws, so constructing a second ThisAddIn in one process fails on Factory.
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
    }
}
