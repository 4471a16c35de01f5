using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// Input signals chosen, one output signal each naming its source in "inSignal", with its own
    /// "factor" and "offset". The boxes show and edit those of the signal selected in the list.
    /// </summary>
    class ScalingDlg : SignalMapDlg
    {
        private readonly Dictionary<XmlElement, decimal[]> _values = new Dictionary<XmlElement, decimal[]>();
        internal readonly NumericUpDown FactorBox = NumberBox(1, 6);
        internal readonly NumericUpDown OffsetBox = NumberBox(0, 6);

        public ScalingDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
            : base(StringResource.Scaling, xmlRep, doc, inSignals, outSignals, XmlTags.TAG_IN_SIGNAL)
        {
            // A click selects the signal whose boxes are edited; only the tick box ticks.
            InputList.CheckOnClick = false;
            AddRow(StringResource.Factor, FactorBox);
            AddRow(StringResource.Offset, OffsetBox);
            InputList.SelectedIndexChanged += delegate
            {
                decimal[] values = SelectedValues();
                FactorBox.Value = values[0];
                OffsetBox.Value = values[1];
            };
            FactorBox.ValueChanged += delegate { SelectedValues()[0] = FactorBox.Value; };
            OffsetBox.ValueChanged += delegate { SelectedValues()[1] = OffsetBox.Value; };
        }

        private decimal[] SelectedValues()
        {
            SignalItem item = (SignalItem)InputList.SelectedItem;
            return item == null ? new decimal[2] : Values(item.Signal);
        }

        /// <summary>
        /// A signal's factor and offset: as edited, else as its output holds them, else 1 and 0.
        /// </summary>
        private decimal[] Values(XmlElement source)
        {
            if (!_values.ContainsKey(source))
            {
                XmlElement output = FindOutput(source);
                _values[source] = output == null ? new decimal[] { 1, 0 } : new[] {
                    (decimal)XmlHelper.GetParamDouble(output, "factor"), (decimal)XmlHelper.GetParamDouble(output, "offset") };
            }
            return _values[source];
        }

        protected override void StoreSignal(XmlElement output, XmlElement source)
        {
            XmlHelper.SetParamDouble(output, "factor", "double", (double)Values(source)[0]);
            XmlHelper.SetParamDouble(output, "offset", "double", (double)Values(source)[1]);
        }
    }
}
