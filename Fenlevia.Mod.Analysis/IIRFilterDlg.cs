/*
 * Builds the IIR filter's properties dialog from the stored order and band edges, accepts only a
 * lower edge strictly below the upper one, and writes the three values back.
 */
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Analysis
{
    /// <summary>
    /// The filter's name, order and pass band.
    /// </summary>
    internal class IIRFilterDlg : SchemeDlg
    {
        public readonly NumericUpDown Order;
        public readonly NumericUpDown LowerFreq;
        public readonly NumericUpDown UpperFreq;

        public IIRFilterDlg(Document doc, XmlElement xmlRep)
            : base(StringResource.Filter, xmlRep, doc)
        {
            Order = NumberBox(XmlHelper.GetParamNumber(xmlRep, "order"), 0);
            LowerFreq = NumberBox(XmlHelper.GetParamDouble(xmlRep, "lowerFreq"), 3);
            UpperFreq = NumberBox(XmlHelper.GetParamDouble(xmlRep, "upperFreq"), 3);
            AddRow(StringResource.FilterOrder, Order);
            AddRow(StringResource.LowerFrequency, LowerFreq);
            AddRow(StringResource.UpperFrequency, UpperFreq);
        }

        protected override string Check()
        {
            // Equal and reversed edges get different messages: 50 to 50 is refused, as is 200 to
            // 100, while 100 to 200 passes.
            if (LowerFreq.Value == UpperFreq.Value)
                return StringResource.UpperLowerBandErr;
            if (LowerFreq.Value > UpperFreq.Value)
                return StringResource.MinMaxErr;
            return null;
        }

        protected override void Store()
        {
            base.Store();
            // The order is stored as a whole number and the edges as doubles; the cast would cut a
            // fractional order toward zero.
            XmlHelper.SetParamNumber(XmlRep, "order", "uint32_t", (long)Order.Value);
            XmlHelper.SetParamDouble(XmlRep, "lowerFreq", "double", (double)LowerFreq.Value);
            XmlHelper.SetParamDouble(XmlRep, "upperFreq", "double", (double)UpperFreq.Value);
        }
    }
}
