/*
 * Dialogs that map chosen input signals to outputs and edit one numeric station parameter.
 * SignalParamDlg loads that parameter into a box. Store writes the signal mapping first, then the
 * parameter. MovingMeanDlg, SignalDelayDlg and SampleRateDlg fix the parameter name, label and
 * decimals. MovingMeanDlg raises the minimum to 1, and SampleRateDlg turns away a zero rate
 * through Check.
 */
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// Input signals chosen, one output signal each naming its source in "inSignal", and one number
    /// of the station's, at least 0, stored as a whole number when its box shows no decimals.
    /// </summary>
    class SignalParamDlg : SignalMapDlg
    {
        private readonly string _param;
        internal readonly NumericUpDown ValueBox;

        public SignalParamDlg(string title, XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals,
            string param, string label, int decimals)
            : base(title, xmlRep, doc, inSignals, outSignals, XmlTags.TAG_IN_SIGNAL)
        {
            _param = param;
            ValueBox = NumberBox(XmlHelper.GetParamDouble(xmlRep, param), decimals);
            ValueBox.Minimum = 0;
            AddRow(label, ValueBox);
        }

        protected override void Store()
        {
            base.Store();
            // The box's decimals decide the stored type. With 0 decimals, a value of 12 is written
            // as the whole number 12 under uint32_t. With 3 decimals, 0.125 is kept as a double.
            if (ValueBox.DecimalPlaces == 0)
                XmlHelper.SetParamNumber(XmlRep, _param, "uint32_t", (long)ValueBox.Value);
            else
                XmlHelper.SetParamDouble(XmlRep, _param, "double", (double)ValueBox.Value);
        }
    }

    class MovingMeanDlg : SignalParamDlg
    {
        public MovingMeanDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
            : base(StringResource.MovingMean, xmlRep, doc, inSignals, outSignals, "windowLength", StringResource.WindowLength, 0)
        {
            // This runs after the base constructor sets the minimum to 0, so it overrides that
            // value and a window length of 0 cannot be entered.
            ValueBox.Minimum = 1;
        }
    }

    class SignalDelayDlg : SignalParamDlg
    {
        public SignalDelayDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
            : base(StringResource.SignalDelay, xmlRep, doc, inSignals, outSignals, "delay", StringResource.Delay, 3)
        {
        }
    }

    /// <summary>
    /// The sample rate that SampleRatePS gives its output signals.
    /// </summary>
    class SampleRateDlg : SignalParamDlg
    {
        public SampleRateDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
            : base(StringResource.SampleRate, xmlRep, doc, inSignals, outSignals, "samplerate", StringResource.SampleRate, 3)
        {
        }

        protected override string Check()
        {
            // The base minimum already keeps the box from going below 0, so this check only
            // rejects a rate of exactly 0.
            return ValueBox.Value <= 0 ? StringResource.SampleRateErr : null;
        }
    }
}
