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
            VoltageBox = Choice(inSignals, XmlTags.TAG_IN_SIGNAL);
            CurrentBox = Choice(inSignals, "current");
            AddRow(StringResource.Voltage, VoltageBox);
            AddRow(StringResource.Current, CurrentBox);
        }

        /// <summary>
        /// A list of the input signals, the one that the output signal names in param selected.
        /// </summary>
        private ComboBox Choice(XmlElement inSignals, string param)
        {
            XmlElement output = (XmlElement)_outSignals.FirstChild;
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            foreach (XmlElement signal in Signals(Doc, inSignals))
            {
                box.Items.Add(new SignalItem(signal));
                if (output != null && XmlHelper.GetParamNumber(output, param) == XmlHelper.GetObjectID(signal))
                    box.SelectedIndex = box.Items.Count - 1;
            }
            return box;
        }

        protected override string Check()
        {
            if (VoltageBox.SelectedIndex < 0 || CurrentBox.SelectedIndex < 0 || VoltageBox.SelectedIndex == CurrentBox.SelectedIndex)
                return StringResource.ElectricityErr;
            return null;
        }

        protected override void Store()
        {
            base.Store();
            XmlElement output = BitGroupingDlg.FirstSignal(Doc, _outSignals, NameBox.Text);
            XmlHelper.SetParamNumber(output, XmlTags.TAG_IN_SIGNAL, "uint32_t", XmlHelper.GetObjectID(((SignalItem)VoltageBox.SelectedItem).Signal));
            XmlHelper.SetParamNumber(output, "current", "uint32_t", XmlHelper.GetObjectID(((SignalItem)CurrentBox.SelectedItem).Signal));
        }
    }
}
