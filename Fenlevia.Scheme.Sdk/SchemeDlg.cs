using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Utils;

namespace Fenlevia.Scheme.Sdk
{
    /// <summary>
    /// The frame the scheme's dialogs share: rows of labelled controls, the station's name when
    /// there is a station, OK and Cancel. OK runs Apply, which checks (Check) and then writes
    /// (Store); a failed check shows its message and keeps the dialog open.
    /// </summary>
    public class SchemeDlg : Form
    {
        protected readonly XmlElement XmlRep;
        protected readonly Document Doc;
        protected readonly TableLayoutPanel Table;
        public readonly TextBox NameBox;

        public SchemeDlg(string title, XmlElement xmlRep, Document doc)
        {
            XmlRep = xmlRep;
            Doc = doc;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            Table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(6) };
            Button ok = new Button { Text = "OK" };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += delegate
            {
                string error = Apply();
                if (error == null)
                    DialogResult = DialogResult.OK;
                else
                    Report(error);
            };
            AcceptButton = ok;
            CancelButton = cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            TableLayoutPanel outer = new TableLayoutPanel { ColumnCount = 1, AutoSize = true, Location = Point.Empty };
            outer.Controls.Add(Table);
            outer.Controls.Add(buttons);
            Controls.Add(outer);

            if (xmlRep != null)
            {
                NameBox = new TextBox { Text = XmlHelper.GetParam(xmlRep, XmlTags.TAG_NAME), Width = 220 };
                AddRow(StringResource.Name, NameBox);
            }
        }

        public void AddRow(string label, Control control)
        {
            Table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            Table.Controls.Add(control);
        }

        /// <summary>
        /// Shows the message of a failed check; null shows nothing.
        /// </summary>
        protected void Report(string error)
        {
            if (error != null)
                MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// A row of Add, Change and Remove buttons for the list a dialog edits; Add's and Change's
        /// failed checks are shown.
        /// </summary>
        protected void AddEditButtons(Func<string> add, Func<string> change, Action remove)
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            Button addButton = new Button { Text = StringResource.AddSig };
            Button changeButton = new Button { Text = StringResource.ChangeSig };
            Button removeButton = new Button { Text = StringResource.RemoveSig };
            addButton.Click += delegate { Report(add()); };
            changeButton.Click += delegate { Report(change()); };
            removeButton.Click += delegate { remove(); };
            buttons.Controls.AddRange(new Control[] { addButton, changeButton, removeButton });
            AddRow("", buttons);
        }

        public static NumericUpDown NumberBox(double value, int decimals)
        {
            return new NumericUpDown
            {
                Minimum = -1000000000m,
                Maximum = 1000000000m,
                DecimalPlaces = decimals,
                Width = 120,
                Value = (decimal)value
            };
        }

        /// <summary>
        /// What OK does: null when the values were stored, else the message of the failed check.
        /// </summary>
        public string Apply()
        {
            string error = Check();
            if (error == null)
                Store();
            return error;
        }

        protected virtual string Check()
        {
            return null;
        }

        protected virtual void Store()
        {
            if (NameBox != null)
                XmlHelper.SetParam(XmlRep, XmlTags.TAG_NAME, "string", NameBox.Text);
        }

        /// <summary>
        /// Puts the signals of a dialog's working copy in place of the list's own and fires the
        /// document change; what OK does in a dialog that edits a copy of a signal list.
        /// </summary>
        protected void PutSignalsInPlace(XmlElement signalList, XmlElement copy)
        {
            while (signalList.HasChildNodes)
                signalList.RemoveChild(signalList.FirstChild);
            while (copy.HasChildNodes)
                signalList.AppendChild(copy.FirstChild);
            Doc.FireDocumentChanged();
        }

        /// <summary>
        /// The signals of a list, references resolved to the signals they name.
        /// </summary>
        public static List<XmlElement> Signals(Document doc, XmlElement signalList)
        {
            List<XmlElement> signals = new List<XmlElement>();
            if (signalList == null)
                return signals;
            foreach (XmlElement signal in signalList.ChildNodes)
            {
                XmlElement real = signal;
                if (XmlHelper.GetObjectID(signal) == 0)
                    real = doc.GetXmlObjectById(Convert.ToUInt32(signal.InnerText));
                if (real != null)
                    signals.Add(real);
            }
            return signals;
        }

        /// <summary>
        /// The first signal of a list, made and named when the list has none.
        /// </summary>
        public static XmlElement FirstSignal(Document doc, XmlElement signalList, string name)
        {
            if (signalList.FirstChild == null)
            {
                XmlElement signal = doc.CreateXmlObject("signal", null);
                XmlHelper.SetParam(signal, XmlTags.TAG_NAME, "string", name);
                signalList.AppendChild(signal);
            }
            return (XmlElement)signalList.FirstChild;
        }

        /// <summary>
        /// A drop-down list of a list's signals, the one whose object ID is selectedId selected.
        /// </summary>
        public ComboBox SignalChoice(XmlElement signalList, long selectedId)
        {
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            foreach (XmlElement signal in Signals(Doc, signalList))
            {
                int index = box.Items.Add(new SignalItem(signal));
                if (XmlHelper.GetObjectID(signal) == selectedId)
                    box.SelectedIndex = index;
            }
            return box;
        }

        /// <summary>
        /// A list entry that shows a signal by its name.
        /// </summary>
        public class SignalItem
        {
            public SignalItem(XmlElement signal)
            {
                Signal = signal;
            }

            public XmlElement Signal { get; private set; }

            public override string ToString()
            {
                return XmlHelper.GetParam(Signal, XmlTags.TAG_NAME);
            }
        }
    }

    /// <summary>
    /// A station dialog that makes one output signal for each input signal chosen; the output names
    /// its source in sourceParam and takes its sample rate and range.
    /// </summary>
    public class SignalMapDlg : SchemeDlg
    {
        private readonly XmlElement _outSignals;
        private readonly string _sourceParam;
        public readonly CheckedListBox InputList;

        public SignalMapDlg(string title, XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals, string sourceParam)
            : base(title, xmlRep, doc)
        {
            _outSignals = outSignals;
            _sourceParam = sourceParam;
            InputList = new CheckedListBox { CheckOnClick = true, Width = 220, Height = 110 };
            foreach (XmlElement source in Signals(doc, inSignals))
                InputList.Items.Add(new SignalItem(source), FindOutput(source) != null);
            AddRow(StringResource.Signals, InputList);
        }

        protected XmlElement FindOutput(XmlElement source)
        {
            foreach (XmlElement output in _outSignals.ChildNodes)
            {
                if (XmlHelper.GetParamNumber(output, _sourceParam) == XmlHelper.GetObjectID(source))
                    return output;
            }
            return null;
        }

        protected override void Store()
        {
            base.Store();
            for (int i = 0; i < InputList.Items.Count; i++)
            {
                XmlElement source = ((SignalItem)InputList.Items[i]).Signal;
                XmlElement output = FindOutput(source);
                if (!InputList.GetItemChecked(i))
                {
                    if (output != null)
                        Doc.RemoveXmlObject(output);
                    continue;
                }
                if (output == null)
                {
                    output = Doc.CreateXmlObject("signal", null);
                    XmlHelper.SetParam(output, XmlTags.TAG_NAME, "string", NameBox.Text + "." + XmlHelper.GetParam(source, XmlTags.TAG_NAME));
                    XmlHelper.SetParamNumber(output, _sourceParam, "uint32_t", XmlHelper.GetObjectID(source));
                    foreach (string param in new[] { "samplerate", "physMin", "physMax" })
                        XmlHelper.SetParamDouble(output, param, "double", XmlHelper.GetParamDouble(source, param));
                    _outSignals.AppendChild(output);
                }
                StoreSignal(output, source);
            }
        }

        /// <summary>
        /// Writes what a station keeps on each output signal beside its source.
        /// </summary>
        protected virtual void StoreSignal(XmlElement output, XmlElement source)
        {
        }
    }
}
