using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// Input signals chosen and a bit: one output signal each, naming its source in "inSignal" and
    /// the bit it takes in "bit".
    /// </summary>
    class BitExtractionDlg : SignalMapDlg
    {
        internal readonly NumericUpDown BitBox;

        public BitExtractionDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
            : base(StringResource.BitExtraction, xmlRep, doc, inSignals, outSignals, XmlTags.TAG_IN_SIGNAL)
        {
            XmlElement first = (XmlElement)outSignals.FirstChild;
            BitBox = NewBitBox(first == null ? 0 : XmlHelper.GetParamNumber(first, "bit"));
            AddRow(StringResource.Bit, BitBox);
        }

        /// <summary>
        /// A box for a bit of a 64-bit value.
        /// </summary>
        internal static NumericUpDown NewBitBox(long bit)
        {
            NumericUpDown box = NumberBox(bit, 0);
            box.Minimum = 0;
            box.Maximum = 63;
            return box;
        }

        protected override void StoreSignal(XmlElement output, XmlElement source)
        {
            XmlHelper.SetParamNumber(output, "bit", "uint32_t", (long)BitBox.Value);
        }
    }
}
