namespace prinelio.belvodex.Excel
{
    public partial class ThisAddIn
    {
        /// <summary>
        /// Nothing is done at startup or shutdown yet. The handlers are only wired up in
        /// InternalStartup.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
        }

        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            // Excel calls this once to get the ribbon callbacks. Ribbon keeps its settings in
            // static fields.
            return new UI.Ribbon();
        }

        #region Von VSTO generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
