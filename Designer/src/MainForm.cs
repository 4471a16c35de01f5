/*
 * Builds the designer window from the given modules: each station a module offers is loaded, added
 * under its group in the palette tree and handed to the canvas as a prototype. Clicking a palette
 * node sets the canvas's pending station, and the toolbar validates, saves or opens the canvas's
 * document. A second tab lays out sample visual controls, which can be tried by hand and edited in
 * a property grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Visual.OBD2;
using Mp.Base;

namespace Fenlevia.Designer
{
    /// <summary>
    /// The designer window: the palette of the modules' stations, the canvas and the validation
    /// list; a Panel tab shows examples of the visuals.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// File dialog filter shared by Save and Open.
        /// </summary>
        private const string SchemeFilter = "Scheme (*.xml)|*.xml";

        /// <summary>
        /// Internal, so other code in the same assembly can reach the palette, canvas and message
        /// list.
        /// </summary>
        internal readonly TreeView _palette = new TreeView();
        internal readonly Canvas _canvas = new Canvas();
        internal readonly ListBox _messages = new ListBox();
        private readonly Label _description = new Label();

        public MainForm(Module[] modules)
        {
            Text = "Fenlevia Designer";
            ClientSize = new Size(900, 600);
            _palette.ImageList = new ImageList();
            foreach (Module module in modules)
            {
                foreach (WorkPS station in module.Stations)
                {
                    // Resources are loaded before Icon, Group and Text are read, because the
                    // stations' OnLoadResources sets Group and Text.
                    station.OnLoadResources();
                    _palette.ImageList.Images.Add(station.Icon);
                    // The image just added is the last in the list, and its index ties the node to
                    // that icon.
                    int image = _palette.ImageList.Images.Count - 1;
                    // Groups are keyed by their text: the first station of a group makes its
                    // top-level node, and later ones find it by that key.
                    TreeNode group = _palette.Nodes[station.Group] ?? _palette.Nodes.Add(station.Group, station.Group);
                    // The node key is the station type and its Tag is the station, which the
                    // select and click handlers read back.
                    group.Nodes.Add(station.Type, station.Text, image, image).Tag = station;
                    _canvas.Palette.Add(station);
                }
            }
            _palette.ExpandAll();
            _palette.Dock = DockStyle.Fill;
            // Group nodes hold no station in Tag, so selecting one blanks the description.
            _palette.AfterSelect += (s, e) => _description.Text = e.Node.Tag is WorkPS ps ? ps.Description : "";
            // A click on a group node sets Pending to null, which cancels an earlier choice.
            _palette.NodeMouseClick += (s, e) => _canvas.Pending = e.Node.Tag as WorkPS;
            _description.Dock = DockStyle.Bottom;
            _description.Height = 80;
            Panel left = new Panel { Dock = DockStyle.Left, Width = 200 };
            // The Fill control comes first in the collection, so it is docked last and takes the
            // height the description leaves.
            left.Controls.AddRange(new Control[] { _palette, _description });

            _canvas.Dock = DockStyle.Fill;
            _messages.Dock = DockStyle.Bottom;
            _messages.Height = 100;
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("Validate", null, delegate { ValidateScheme(); });
            tools.Items.Add("Save", null, delegate { SaveScheme(); });
            tools.Items.Add("Open", null, delegate { OpenScheme(); });
            TabPage scheme = new TabPage("Scheme");
            // The canvas comes first, so it is docked last and fills what the message list, the
            // left panel and the toolbar leave.
            scheme.Controls.AddRange(new Control[] { _canvas, _messages, left, tools });

            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(scheme);
            tabs.TabPages.Add(PanelPage());
            Controls.Add(tabs);
        }

        internal void ValidateScheme()
        {
            _messages.Items.Clear();
            // Each run replaces the earlier messages.
            foreach (ValidationInfo info in _canvas.Document.Validate())
                _messages.Items.Add(info.Text);
        }

        private void SaveScheme()
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = SchemeFilter })
            {
                // Cancelling the dialog saves nothing.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    _canvas.Document.Save(dlg.FileName);
            }
        }

        private void OpenScheme()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = SchemeFilter })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // Only InvalidOperationException is shown to the user; any other failure of Open
                // leaves this method.
                try
                {
                    _canvas.Open(dlg.FileName);
                }
                catch (InvalidOperationException ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
            }
        }

        // The visuals as a panel holds them: the fault code view fed by Add, and two digital
        // visuals whose items the property grid edits.
        private static TabPage PanelPage()
        {
            TabPage page = new TabPage("Panel");
            OBD2DTCView view = new OBD2DTCView();
            view.SetBounds(10, 10, 560, 240);
            // Maximum 65535 bounds the value passed to AddValue; the minimum stays at the
            // control's default of 0.
            NumericUpDown value = new NumericUpDown { Maximum = 65535, Location = new Point(10, 260) };
            TextBox signal = new TextBox { Text = "dtc", Location = new Point(140, 260) };
            Button add = new Button { Text = "Add", Location = new Point(250, 258) };
            // Each click passes the current number and signal name to the view.
            add.Click += delegate { view.AddValue((double)value.Value, signal.Text); };

            PropertyGrid grid = new PropertyGrid();
            grid.SetBounds(590, 10, 290, 540);
            Fenlevia.Visual.Digital.RadioButton radio = new Fenlevia.Visual.Digital.RadioButton();
            radio.SetBounds(10, 300, 150, 100);
            radio.Items = new ArrayList { new ControlItem("Off", 0), new ControlItem("On", 1) };
            radio.UpdateView();
            Fenlevia.Visual.Digital.ComboBox combo = new Fenlevia.Visual.Digital.ComboBox();
            combo.SetBounds(180, 300, 150, 24);
            // A new ArrayList over the same ControlItem objects, so the two controls have separate
            // lists.
            combo.Items = new ArrayList(radio.Items);
            combo.UpdateView();
            // The items editor reaches the control through the descriptor's property owner.
            EventHandler choose = (s, e) => grid.SelectedObject = TypeDescriptor.GetProvider(s).GetTypeDescriptor(s);
            radio.Enter += choose;
            combo.Enter += choose;
            // Shows the radio's properties before either control has been entered.
            choose(radio, EventArgs.Empty);
            page.Controls.AddRange(new Control[] { view, value, signal, add, radio, combo, grid });
            return page;
        }
    }
}
