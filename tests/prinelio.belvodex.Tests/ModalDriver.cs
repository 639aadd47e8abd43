using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace prinelio.belvodex.Tests
{
    /// <summary>
    /// Answers the modal windows that a job opens (message boxes, file and folder dialogs, the add-ins' own dialogs),
    /// one step a window, in the order they appear; a window without a step is cancelled and reported.
    /// </summary>
    public sealed class ModalDriver : IDisposable
    {
        /// <summary>
        /// Both public and private instance fields, so the helpers below can reach dialog internals
        /// by name.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly Queue<Action<Form>> steps;
        /// <summary>
        /// A window is handled once: one still open on a later tick gets no second step.
        /// </summary>
        private readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the creating thread's message loop, which keeps running
        /// while a modal window is open.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        public ModalDriver(params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            timer.Tick += (sender, e) => Answer();
            timer.Start();
        }

        /// <summary>The texts of the message boxes answered, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        public List<string> Unexpected { get; } = new List<string>();

        public bool Done => steps.Count == 0;

        private void Answer()
        {
            // A snapshot, since steps open and close windows while the list is walked.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !seen.Contains(f)).ToList())
            {
                seen.Add(form);
                var text = MessageText(form);
                if (text != null) Messages.Add(text);
                if (steps.Count == 0)
                {
                    // Message boxes are reported by their text, other windows by their caption.
                    Unexpected.Add(text ?? form.Text);
                    form.DialogResult = DialogResult.Cancel;
                    continue;
                }
                // the step runs in the window's own loop, so that the windows it opens are answered too
                var step = steps.Dequeue();
                form.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        step(form);
                    }
                    catch (Exception e)
                    {
                        // A failing step closes its window so the job does not hang on it; Dispose
                        // then reports the error.
                        Unexpected.Add(e.ToString());
                        form.Close();
                    }
                }));
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            // Throwing here replaces any exception already leaving the using block.
            if (Unexpected.Any()) throw new InvalidOperationException("Unerwartete Fenster oder Fehler: " + string.Join(" | ", Unexpected));
        }

        /// <summary>The text of a message box, null for any other window.</summary>
        public static string MessageText(Form form)
        {
            // Only a form type with a field named msgbox_text counts as a message box; any other
            // gives null.
            return form.GetType().GetField("msgbox_text", Any)?.GetValue(form) as string;
        }

        /// <summary>A step that closes the window with the given result (a message box's button).</summary>
        public static Action<Form> Press(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>A step that chooses a file in an open or save file dialog (types it and presses Open/Save).</summary>
        public static Action<Form> ChooseFile(string path)
        {
            return form =>
            {
                var dialog = Owner(form);
                var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog);
                var button = (Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog);
                name.Text = path;
                button.PerformClick();
                // a choice that the dialog refuses (it answers with a message) cancels it: the test fails instead of waiting
                var check = new Timer { Interval = 200 };
                check.Tick += (sender, e) =>
                {
                    // Wait while another window, such as the refusal message, lies above the
                    // dialog; once the dialog is last again without a result, cancel it.
                    if (form.DialogResult == DialogResult.None && Application.OpenForms.Cast<Form>().Last() != form) return;
                    check.Dispose();
                    if (form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel;
                };
                check.Start();
            };
        }

        /// <summary>A step that chooses a folder in a folder browser dialog.</summary>
        public static Action<Form> ChooseFolder(string path)
        {
            return form =>
            {
                typeof(FolderBrowserDialog).GetField("selectedPath", Any).SetValue(Owner(form), path);
                form.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>A step that works an add-in's own dialog through its controls, then closes it.</summary>
        public static Action<Form> Work<TForm>(Action<TForm> work) where TForm : Form
        {
            return form =>
            {
                work((TForm)form);
                // Only close it when the work has not already closed it by a button.
                if (form.Visible) form.Close();
            };
        }

        /// <summary>Clicks a button of a form by its designer name.</summary>
        public static void Click(Form form, string button)
        {
            Control<Button>(form, button).PerformClick();
        }

        /// <summary>A control of a form by its designer name.</summary>
        public static T Control<T>(Form form, string name) where T : System.Windows.Forms.Control
        {
            // Searches nested controls too; Single throws when the name is missing or repeated.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static object Owner(Form form)
        {
            // The common dialog component that the form shows, read from the form's private owner
            // field.
            return form.GetType().GetField("owner", Any).GetValue(form);
        }
    }
}
