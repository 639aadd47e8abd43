/*
 * Makes each to-do entry's paragraph bold; Word reads -1 as true.
 */
namespace Prinelio.Belvodex.Word.ViewModels {
  using Models;

  public partial class TodoManagerViewModel {

    public void FormatAllEntries() {
      foreach (TodoEntryModel entry in this.TodoList) {
        entry.Paragraph.Range.Font.Bold = -1;
      }
    }
  }

}
