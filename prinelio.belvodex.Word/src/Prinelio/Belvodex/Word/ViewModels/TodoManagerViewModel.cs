namespace Prinelio.Belvodex.Word.ViewModels {
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Linq;
  using System.Windows.Input;
  using Prinelio.Belvodex.Windows;
  using Models;
  using Microsoft.Office.Interop.Word;
  using prinelio.belvodex.Word;

  public partial class TodoManagerViewModel : Prinelio.Belvodex.Windows.ViewModelBase {

    private Document document;


    public TodoManagerViewModel() {
      this.TodoList = new BindingList<TodoEntryModel>();

      // When running inside the Visual Studio process ("devenv"), such as when the view is shown
      // in the designer, no document is read and the commands stay null.
      if (Process.GetCurrentProcess().ProcessName != "devenv") {
        this.document = Globals.ThisAddIn.Application.ActiveDocument;
        this.FindTodoEntries();
        this.WireCommands();
      }
    }

    public BindingList<TodoEntryModel> TodoList { get; }

    public TodoEntryModel TodoEntry { get; set; }

    private void FindTodoEntries() {
      // Clearing first keeps a rescan from adding the same entries twice.
      this.TodoList.Clear();

      this.FindWithParagraph();

      // Raised so that bound views pick up the rebuilt list.
      NotifyPropertyChanged("TodoList");
    }

    private void FindWithParagraph() {
      foreach (Paragraph paragraph in this.document.Paragraphs) {
        if (paragraph.Range.Text.StartsWith("// TODO")) {
          this.TodoList.Add(new Models.TodoEntryModel(paragraph));
        }
      }
    }

    public void JumpToTodoItem() {
      this.TodoEntry.Paragraph.Range.Select();
    }

    public bool IsEntrySelected(object parameter) {
      return this.TodoEntry != null;
    }

    public void DeleteAllEntries() {
      // Only the document ranges are deleted here, so the list is not changed while it is
      // enumerated; the rescan below then rebuilds it.
      foreach (TodoEntryModel entry in this.TodoList) {
        entry.Paragraph.Range.Delete();
      }
      this.FindTodoEntries();
    }

    public bool CanDeleteAllEntries(object parameter) {
      // Disables the delete-all command when the last scan found no entries.
      return this.TodoList.Count > 0;
    }

    public void DeleteSelectedEntry() {
      this.TodoEntry.Paragraph.Range.Delete();
      this.FindTodoEntries();
    }

    public ICommand RefreshListCommand { get; private set; }
    public ICommand JumpToTodoItemCommand { get; private set; }
    public ICommand DeleteAllEntriesCommand { get; private set; }
    public ICommand DeleteSelectedEntryCommand { get; private set; }
    public ICommand FormatAllEntriesCommand { get; private set; }

    private void WireCommands() {
      this.JumpToTodoItemCommand = new ActionCommand(this.JumpToTodoItem, this.IsEntrySelected);
      this.RefreshListCommand = new ActionCommand(this.FindTodoEntries);
      this.DeleteAllEntriesCommand = new ActionCommand(this.DeleteAllEntries, this.CanDeleteAllEntries);
      this.DeleteSelectedEntryCommand = new ActionCommand(this.DeleteSelectedEntry, this.IsEntrySelected);
      this.FormatAllEntriesCommand = new ActionCommand(this.FormatAllEntries);
    }
  }

}
