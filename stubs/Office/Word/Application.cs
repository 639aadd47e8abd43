// Stand-in for Word's application: open documents, windows with zoom and selection, dialogs, events, master list.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);

    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);

    public delegate void ApplicationEvents4_WindowSelectionChangeEventHandler(Selection Sel);

    public class Application
    {
        private readonly List<DocumentClass> documents = new List<DocumentClass>();
        private DocumentClass active;
        private Template normal;
        internal List<Ch> Clipboard = new List<Ch>();

        public Application()
        {
            Documents = new Documents(this);
        }

        public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;

        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;

        public event ApplicationEvents4_WindowSelectionChangeEventHandler WindowSelectionChange;

        public Documents Documents { get; }

        public Document ActiveDocument => active ?? throw new COMException("Dieser Befehl ist nicht verfügbar, weil kein Dokument geöffnet ist.");

        public Window ActiveWindow => ((DocumentClass)ActiveDocument).Window;

        public Selection Selection => ActiveWindow.Selection;

        public Dialogs Dialogs { get; } = new Dialogs();

        public WdWindowState WindowState { get; set; } = WdWindowState.wdWindowStateMaximize;

        public int Top { get; set; }

        public int Left { get; set; }

        public int Width { get; set; } = 1024;

        public int Height { get; set; } = 768;

        public bool ScreenUpdating { get; set; } = true;

        /// <summary>The bibliography master list that LoadMasterList activated (stand-in state).</summary>
        public string ActiveMasterList { get; private set; }

        /// <summary>
        /// Only records the name here; Word loads the sources from the file as its bibliography
        /// master list.
        /// </summary>
        public void LoadMasterList(string FileName)
        {
            ActiveMasterList = FileName;
        }

        internal Template NormalTemplate => normal ?? (normal = new Template(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Templates", "Normal.dotm")));

        internal void Add(DocumentClass doc, bool opened)
        {
            documents.Add(doc);
            active = doc;
            if (opened) DocumentOpen?.Invoke(doc);
        }

        internal void Remove(DocumentClass doc)
        {
            documents.Remove(doc);
            if (active == doc) active = documents.LastOrDefault();
        }

        /// <summary>Raises DocumentBeforeSave; false when a handler cancelled the save.</summary>
        internal bool BeforeSave(DocumentClass doc)
        {
            // SaveAsUI always starts false here, and its value after the handlers run is dropped;
            // Word passes true when it will show the Save As dialog and follows a handler's change
            // to it.
            bool saveAsUI = false, cancel = false;
            DocumentBeforeSave?.Invoke(doc, ref saveAsUI, ref cancel);
            return !cancel;
        }

        internal void RaiseSelectionChange(Selection selection)
        {
            WindowSelectionChange?.Invoke(selection);
        }
    }

    public class Documents
    {
        private readonly Application app;
        private int created;

        internal Documents(Application app)
        {
            this.app = app;
        }

        /// <summary>Opens a document file (the stand-in's text format) and makes it the active document.</summary>
        public Document Open(object FileName)
        {
            var doc = new DocumentClass(app, Path.GetFullPath((string)FileName));
            TextFile.Load(doc, doc.FullName);
            app.Add(doc, true);
            return doc;
        }

        /// <summary>A new document, holding the content of the template (a document or template file) when one is given.</summary>
        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            // NewTemplate, DocumentType and Visible are ignored here; in Word, NewTemplate true
            // creates the new document as a template.
            var doc = new DocumentClass(app, "Dokument" + ++created);
            if (Template is string file)
            {
                TextFile.Load(doc, file);
                if (Path.GetExtension(file).StartsWith(".dot", StringComparison.OrdinalIgnoreCase)) doc.set_AttachedTemplate(ref Template);
            }
            app.Add(doc, false);
            return doc;
        }
    }

    /// <summary>A document's window: its view (zoom, ShowAll) and selection.</summary>
    public class Window
    {
        internal Window(DocumentClass doc)
        {
            Selection = new Selection(doc);
            ActivePane = new Pane(View);
        }

        public View View { get; } = new View();

        public Pane ActivePane { get; }

        internal Selection Selection { get; }
    }

    public class Pane
    {
        internal Pane(View view)
        {
            View = view;
        }

        public View View { get; }
    }

    public class View
    {
        public Zoom Zoom { get; } = new Zoom();

        public bool ShowAll { get; set; }
    }

    /// <summary>Zoom: Percentage 10-500 as Word allows; PageRows and PageColumns at least 1.</summary>
    public class Zoom
    {
        private int percentage = 100, pageRows = 1, pageColumns = 1;

        public int Percentage
        {
            get { return percentage; }
            set { percentage = Check(value, 10, 500); }
        }

        public int PageRows
        {
            get { return pageRows; }
            set { pageRows = Check(value, 1, int.MaxValue); }
        }

        public int PageColumns
        {
            get { return pageColumns; }
            set { pageColumns = Check(value, 1, int.MaxValue); }
        }

        private static int Check(int value, int min, int max)
        {
            if (value < min || value > max) throw new COMException("Der Wert liegt außerhalb des zulässigen Bereichs.");
            return value;
        }
    }

    public class Dialogs
    {
        private readonly Dictionary<WdWordDialog, Dialog> dialogs = new Dictionary<WdWordDialog, Dialog>();

        /// <summary>
        /// Every index gets the same one-character symbol form here; Word shows the dialog that the
        /// index names.
        /// </summary>
        public Dialog this[WdWordDialog Index] => dialogs.TryGetValue(Index, out var d) ? d : dialogs[Index] = new Dialog();
    }

    /// <summary>A built-in dialog; the symbol dialog asks for one character: Display() returns -1 (OK) with its code
    /// in CharNum (signed 16 bit, as Word gives it), or 0 when cancelled.</summary>
    public class Dialog
    {
        public dynamic CharNum { get; private set; }

        public int Display()
        {
            using (var form = new System.Windows.Forms.Form { Text = "Symbol", Width = 260, Height = 120 })
            {
                var symbol = new System.Windows.Forms.TextBox { Name = "Symbol", Left = 10, Top = 10, Width = 60, MaxLength = 1 };
                var ok = new System.Windows.Forms.Button { Text = "OK", Left = 80, Top = 10, DialogResult = System.Windows.Forms.DialogResult.OK };
                var cancel = new System.Windows.Forms.Button { Text = "Abbrechen", Left = 160, Top = 10, DialogResult = System.Windows.Forms.DialogResult.Cancel };
                form.Controls.AddRange(new System.Windows.Forms.Control[] { symbol, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK || symbol.Text.Length == 0) return 0;
                CharNum = (short)symbol.Text[0];
                return -1;
            }
        }
    }
}
