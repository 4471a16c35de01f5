/*
 * Two dialogs over a port's signal list. SignalViewDlg shows one row for each element that Signals
 * yields for its list, with the element kept in the row's Tag. PortDlg subclasses it and hands the
 * base a deep clone of the port's list, so the base SignalList field is the working copy and
 * _portSignals is the live list. Add, change and remove check the editor values and then write
 * into the copy before refreshing the view. Store passes both lists to PutSignalsInPlace once the
 * base has stored.
 */
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Utils;

namespace Fenlevia.Scheme.Sdk
{
    /// <summary>
    /// Shows the signals of a port: name, sample rate and range.
    /// </summary>
    public class SignalViewDlg : SchemeDlg
    {
        protected readonly XmlElement SignalList;
        public readonly ListView SignalView;

        public SignalViewDlg(XmlElement signalList, Document doc)
            : base(StringResource.Signals, null, doc)
        {
            SignalList = signalList;
            SignalView = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, Width = 420, Height = 160 };
            SignalView.Columns.Add(StringResource.Signal, 160);
            SignalView.Columns.Add(StringResource.SampleRate, 80);
            SignalView.Columns.Add(StringResource.Minimum, 80);
            SignalView.Columns.Add(StringResource.Maximum, 80);
            AddRow(StringResource.Signals, SignalView);
            FillView();
        }

        protected void FillView()
        {
            SignalView.Items.Clear();
            // Rows come from Signals(Doc, SignalList) rather than straight from the child nodes.
            foreach (XmlElement signal in Signals(Doc, SignalList))
            {
                ListViewItem item = new ListViewItem(XmlHelper.GetParam(signal, XmlTags.TAG_NAME));
                // Column order: name, then these three numbers in the same order as the column
                // headers, formatted for the current culture.
                foreach (string param in new[] { "samplerate", "physMin", "physMax" })
                    item.SubItems.Add(XmlHelper.GetParamDouble(signal, param).ToString(CultureInfo.CurrentCulture));
                // Selection handlers read the signal element back from Tag.
                item.Tag = signal;
                SignalView.Items.Add(item);
            }
        }
    }

    /// <summary>
    /// Edits the signals of an output port: adds, changes and removes them, refusing a missing or
    /// duplicate name and a minimum that is not below the maximum. The signals are edited on a copy
    /// of the port's list; OK puts the copy in place.
    /// </summary>
    public class PortDlg : SignalViewDlg
    {
        private readonly XmlElement _portSignals;
        public readonly TextBox SignalName;
        public readonly NumericUpDown MinBox;
        public readonly NumericUpDown MaxBox;

        public PortDlg(Document doc, XmlElement signalList, XmlElement xmlRep)
            : base((XmlElement)signalList.CloneNode(true), doc)
        {
            _portSignals = signalList;
            SignalName = new TextBox { Width = 220 };
            MinBox = NumberBox(0, 3);
            MaxBox = NumberBox(10, 3);
            AddRow(StringResource.Signal, SignalName);
            AddRow(StringResource.Minimum, MinBox);
            AddRow(StringResource.Maximum, MaxBox);
            // The lambdas read the selection when a button fires, not when the dialog is built.
            AddEditButtons(AddSignal, () => ChangeSignal(Selected()), () => RemoveSignal(Selected()));
            SignalView.SelectedIndexChanged += delegate
            {
                XmlElement signal = Selected();
                if (signal == null)
                    return;
                SignalName.Text = XmlHelper.GetParam(signal, XmlTags.TAG_NAME);
                MinBox.Value = (decimal)XmlHelper.GetParamDouble(signal, "physMin");
                MaxBox.Value = (decimal)XmlHelper.GetParamDouble(signal, "physMax");
            };
        }

        private XmlElement Selected()
        {
            // Only the first selected row counts.
            return SignalView.SelectedItems.Count == 0 ? null : (XmlElement)SignalView.SelectedItems[0].Tag;
        }

        private string CheckSignal(XmlElement changed)
        {
            string name = SignalName.Text.Trim();
            // The name is trimmed first, so a name of only spaces counts as missing.
            if (name == "")
                return StringResource.SigNameErr;
            foreach (XmlElement signal in SignalList.ChildNodes)
            {
                // The signal being changed is skipped, so keeping its own name passes; AddSignal
                // passes null, so every signal is compared. Names are compared exactly, with case.
                if (signal != changed && XmlHelper.GetParam(signal, XmlTags.TAG_NAME) == name)
                    return string.Format(StringResource.SigNameDup, name);
            }
            // Equal limits are refused too: a minimum and maximum of 5 and 5 fail.
            if (MinBox.Value >= MaxBox.Value)
                return string.Format(StringResource.SigMinMaxErr, name);
            return null;
        }

        /// <summary>
        /// Writes without checking; callers run CheckSignal first.
        /// </summary>
        private void StoreSignal(XmlElement signal)
        {
            XmlHelper.SetParam(signal, XmlTags.TAG_NAME, "string", SignalName.Text.Trim());
            XmlHelper.SetParamDouble(signal, "physMin", "double", (double)MinBox.Value);
            XmlHelper.SetParamDouble(signal, "physMax", "double", (double)MaxBox.Value);
            FillView();
        }

        /// <summary>
        /// Adds a signal from the name and range boxes; null, or the message of the failed check.
        /// </summary>
        public string AddSignal()
        {
            // The check runs before an element is created, so a refused signal uses no object ID.
            string error = CheckSignal(null);
            if (error != null)
                return error;
            XmlElement signal = Doc.CreateXmlObject("signal", null);
            SignalList.AppendChild(signal);
            StoreSignal(signal);
            return null;
        }

        public string ChangeSignal(XmlElement signal)
        {
            // With no selection nothing changes and no error is reported.
            if (signal == null)
                return null;
            string error = CheckSignal(signal);
            if (error == null)
                StoreSignal(signal);
            return error;
        }

        public void RemoveSignal(XmlElement signal)
        {
            if (signal == null)
                return;
            // Detaches the element from its parent, which is the working copy.
            Doc.RemoveXmlObject(signal);
            FillView();
        }

        protected override void Store()
        {
            // The base stores first, and then the port's list receives the edited copy.
            base.Store();
            PutSignalsInPlace(_portSignals, SignalList);
        }
    }
}
