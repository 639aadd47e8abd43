/*
 * Renders an add-in's ribbon XML as WinForms tabs and groups above a document control, and
 * dispatches the XML's callback names to the ribbon object by reflection. The constructor parses
 * the XML from GetCustomUI, and AddControls builds one control per supported element and registers
 * a refresher under its id. The constructor then passes a RibbonUIClass to onLoad; that object's
 * Invalidated event reruns the refreshers. Act runs a user callback and then showDocument, and
 * Refresh reruns the matching refreshers and then showDocument.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace OfficeHost
{
    /// <summary>
    /// Shows an add-in's ribbon (from its ribbon XML) above the document, calls the ribbon's callbacks by the names
    /// that the XML gives, asks again for enabled, pressed, text, items and images when the ribbon is invalidated,
    /// and refreshes the document after each callback.
    /// </summary>
    public class RibbonWindow : Form
    {
        /// <summary>
        /// Stored as object because callbacks are looked up on its runtime type, not on
        /// IRibbonExtensibility.
        /// </summary>
        private readonly object ribbon;
        private readonly Action showDocument;
        /// <summary>
        /// Holds one refresher per control id; a repeated id replaces the earlier entry, so only
        /// the last control with that id is refreshed.
        /// </summary>
        private readonly Dictionary<string, Action> refreshers = new Dictionary<string, Action>();
        /// <summary>
        /// Name of the root loadImage callback, or null when the XML has none, in which case no
        /// control gets an image.
        /// </summary>
        private string imageCallback;

        public RibbonWindow(IRibbonExtensibility ribbon, string ribbonId, string title, Control document, Action showDocument)
        {
            this.ribbon = ribbon;
            this.showDocument = showDocument;
            Text = title;
            Size = new Size(1400, 980);

            var customUI = XElement.Parse(ribbon.GetCustomUI(ribbonId));
            imageCallback = (string)customUI.Attribute("loadImage");
            var tabs = new TabControl { Dock = DockStyle.Top, Height = 470 };
            // Every tab element at any depth becomes a page, but only its direct group children
            // are shown.
            foreach (var tab in customUI.Descendants().Where(e => e.Name.LocalName == "tab"))
            {
                var page = new TabPage((string)tab.Attribute("label"));
                var groups = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
                foreach (var group in tab.Elements().Where(e => e.Name.LocalName == "group"))
                {
                    // A maximum width of 0 leaves the width free while the height is capped at
                    // 210, so long groups wrap into further columns.
                    var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, MaximumSize = new Size(0, 210), BorderStyle = BorderStyle.FixedSingle };
                    panel.Controls.Add(new Label { Text = (string)group.Attribute("label"), AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                    AddControls(group, panel);
                    groups.Controls.Add(panel);
                }
                page.Controls.Add(groups);
                tabs.TabPages.Add(page);
            }
            document.Dock = DockStyle.Fill;
            // The fill-docked document is added before the top-docked tabs so that the tab strip
            // is docked first and the document takes the remaining space.
            Controls.Add(document);
            Controls.Add(tabs);

            var ribbonUI = new RibbonUIClass();
            ribbonUI.Invalidated += id => Refresh(id);
            var onLoad = (string)customUI.Attribute("onLoad");
            // onLoad receives the ribbon UI object before the first refresh, so the add-in can
            // keep it for later invalidation.
            if (onLoad != null) Call(onLoad, ribbonUI);
            // A null id runs every refresher, which sets the initial enabled, pressed, text and
            // item states.
            Refresh(null);
        }

        private void AddControls(XElement parent, FlowLayoutPanel panel)
        {
            foreach (var element in parent.Elements())
            {
                var id = (string)element.Attribute("id");
                var control = new RibbonControlClass(id);
                var label = (string)element.Attribute("label") ?? id;
                switch (element.Name.LocalName)
                {
                    case "button":
                        var button = new Button { Text = label, AutoSize = true, TextImageRelation = TextImageRelation.ImageBeforeText, Image = Image(element), Name = id };
                        button.Click += (sender, e) => Act(element, "onAction", control);
                        panel.Controls.Add(button);
                        // When getEnabled is absent, the button stays enabled.
                        refreshers[id] = () => button.Enabled = Ask(element, "getEnabled", true, control);
                        break;
                    case "toggleButton":
                        var toggle = new CheckBox { Text = label, AutoSize = true, Appearance = Appearance.Button, Image = Image(element), TextImageRelation = TextImageRelation.ImageBeforeText, Name = id };
                        // By the time Click fires, Checked has already toggled, so the callback
                        // receives the new state.
                        toggle.Click += (sender, e) => Act(element, "onAction", control, toggle.Checked);
                        panel.Controls.Add(toggle);
                        refreshers[id] = () => toggle.Checked = Ask(element, "getPressed", false, control);
                        break;
                    case "editBox":
                        var text = new TextBox { Width = 60, Name = id };
                        // The change is sent only when Enter is pressed, not on each keystroke.
                        text.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) Act(element, "onChange", control, text.Text); };
                        var line = new FlowLayoutPanel { AutoSize = true, Margin = Padding.Empty };
                        line.Controls.Add(new Label { Text = label, AutoSize = true, Image = Image(element), ImageAlign = ContentAlignment.MiddleLeft, Padding = new Padding(18, 4, 0, 0) });
                        line.Controls.Add(text);
                        panel.Controls.Add(line);
                        refreshers[id] = () => text.Text = Ask(element, "getText", "", control);
                        break;
                    case "dropDown":
                    case "gallery":
                    case "comboBox":
                        var items = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, Name = id };
                        var keys = new List<string>();
                        // keys runs parallel to the combo items, so the selection sends both the
                        // item's id and its index.
                        items.SelectionChangeCommitted += (sender, e) => Act(element, "onAction", control, keys[items.SelectedIndex], items.SelectedIndex);
                        panel.Controls.Add(new Label { Text = label, AutoSize = true });
                        panel.Controls.Add(items);
                        refreshers[id] = () =>
                        {
                            items.Items.Clear();
                            keys.Clear();
                            // Both lists are rebuilt together so that keys[i] stays aligned with
                            // item i; when getItemLabel is absent, the id is shown instead.
                            var count = Ask(element, "getItemCount", 0, control);
                            for (int index = 0; index < count; index++)
                            {
                                keys.Add(Ask(element, "getItemID", "", control, index));
                                items.Items.Add(Ask(element, "getItemLabel", keys[index], control, index));
                            }
                        };
                        break;
                    default:
                        // Other elements are not drawn themselves; their children are added to the
                        // same panel.
                        AddControls(element, panel);
                        break;
                }
            }
        }

        private Image Image(XElement element)
        {
            var name = (string)element.Attribute("image");
            var image = name == null || imageCallback == null ? null : Call(imageCallback, name) as Image;
            // Images are copied at 16×16; a missing attribute, a missing callback or a non-Image
            // result gives no image.
            return image == null ? null : new Bitmap(image, 16, 16);
        }

        private T Ask<T>(XElement element, string callback, T otherwise, params object[] args)
        {
            var name = (string)element.Attribute(callback);
            // A null result also falls back to otherwise; a result of another type makes the cast
            // throw.
            return name == null ? otherwise : (T)(Call(name, args) ?? otherwise);
        }

        private void Act(XElement element, string callback, params object[] args)
        {
            var name = (string)element.Attribute(callback);
            if (name == null) return;
            Call(name, args);
            showDocument();
        }

        private object Call(string name, params object[] args)
        {
            // Matching is by name and argument count only, and Single throws unless exactly one
            // public method matches.
            var method = ribbon.GetType().GetMethods().Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(ribbon, args);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown inside a callback is shown in a message box and becomes a
                // null result, which Ask then replaces with its fallback.
                MessageBox.Show(e.InnerException.ToString(), name);
                return null;
            }
        }

        private void Refresh(string id)
        {
            // A null id refreshes every control; otherwise only the control with that id is
            // refreshed.
            foreach (var refresher in refreshers.Where(r => id == null || r.Key == id))
                refresher.Value();
            showDocument();
        }
    }
}
