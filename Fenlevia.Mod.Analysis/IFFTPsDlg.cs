/*
 * Builds the IFFT's properties dialog. Two signal choices are preset from the stored chn1 and chn2
 * IDs, must name two different signals, and have their IDs written back on Store.
 */
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Analysis
{
    /// <summary>
    /// The IFFT's name and the input signals of its real part (chn1) and imaginary part (chn2).
    /// </summary>
    internal class IFFTPsDlg : SchemeDlg
    {
        public readonly ComboBox RealPart;
        public readonly ComboBox ImagPart;

        public IFFTPsDlg(Document doc, XmlElement inputSignals, XmlElement xmlRep)
            : base("IFFT", xmlRep, doc)
        {
            RealPart = SignalChoice(inputSignals, XmlHelper.GetParamNumber(xmlRep, "chn1"));
            ImagPart = SignalChoice(inputSignals, XmlHelper.GetParamNumber(xmlRep, "chn2"));
            AddRow(StringResource.ComplexRealPart, RealPart);
            AddRow(StringResource.ComplexImagPart, ImagPart);
        }

        protected override string Check()
        {
            // Both parts must be chosen, and one signal can't serve as both, so the real and
            // imaginary parts come from two signals.
            if (RealPart.SelectedItem == null || ImagPart.SelectedItem == null)
                return StringResource.SigNameErr;
            if (((SignalItem)RealPart.SelectedItem).Signal == ((SignalItem)ImagPart.SelectedItem).Signal)
                return string.Format(StringResource.SigMappedErr, NameBox.Text);
            return null;
        }

        protected override void Store()
        {
            base.Store();
            // The casts rely on both selections being set, which Check requires.
            XmlHelper.SetParamNumber(XmlRep, "chn1", "uint32_t", XmlHelper.GetObjectID(((SignalItem)RealPart.SelectedItem).Signal));
            XmlHelper.SetParamNumber(XmlRep, "chn2", "uint32_t", XmlHelper.GetObjectID(((SignalItem)ImagPart.SelectedItem).Signal));
        }
    }
}
