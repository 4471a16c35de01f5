/*
 * Builds the power station's properties dialog. Voltage and current are chosen among the input
 * signals and preset from the output signal when one exists. They must differ, and on Store both
 * IDs are written to that output signal.
 */
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// A voltage and a current signal among the input signals: the one output signal, the power,
    /// names the voltage in "inSignal" and the current in "current".
    /// </summary>
    class ElectricityDlg : SchemeDlg
    {
        private readonly XmlElement _outSignals;
        internal readonly ComboBox VoltageBox;
        internal readonly ComboBox CurrentBox;

        public ElectricityDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
            : base(StringResource.Electricity, xmlRep, doc)
        {
            _outSignals = outSignals;
            XmlElement output = (XmlElement)outSignals.FirstChild;
            // With no output signal yet, 0 is passed in place of a stored ID.
            VoltageBox = SignalChoice(inSignals, output == null ? 0 : XmlHelper.GetParamNumber(output, XmlTags.TAG_IN_SIGNAL));
            CurrentBox = SignalChoice(inSignals, output == null ? 0 : XmlHelper.GetParamNumber(output, "current"));
            AddRow(StringResource.Voltage, VoltageBox);
            AddRow(StringResource.Current, CurrentBox);
        }

        protected override string Check()
        {
            // The indices are positions in the same list, so one signal chosen for both, or either
            // left empty, is refused.
            if (VoltageBox.SelectedIndex < 0 || CurrentBox.SelectedIndex < 0 || VoltageBox.SelectedIndex == CurrentBox.SelectedIndex)
                return StringResource.ElectricityErr;
            return null;
        }

        protected override void Store()
        {
            base.Store();
            // The two IDs go on the output signal FirstSignal returns, not on the station's own
            // element as in the IFFT dialog.
            XmlElement output = FirstSignal(Doc, _outSignals, NameBox.Text);
            XmlHelper.SetParamNumber(output, XmlTags.TAG_IN_SIGNAL, "uint32_t", XmlHelper.GetObjectID(((SignalItem)VoltageBox.SelectedItem).Signal));
            XmlHelper.SetParamNumber(output, "current", "uint32_t", XmlHelper.GetObjectID(((SignalItem)CurrentBox.SelectedItem).Signal));
        }
    }
}
