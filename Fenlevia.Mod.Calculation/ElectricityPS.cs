/*
 * Defines the power calculation station: its palette text, group, pictures, description and help,
 * its dialog over the first input and output ports' signal lists, and how an output signal follows
 * its voltage and current sources.
 */
using System.Linq;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    class ElectricityPS : SignalFollowPS
    {
        public ElectricityPS()
        {
            Type = "Fenlevia.Calculation.PS.Electricity";
            Text = StringResource.Electricity;
            Symbol = Resource.ElectricityImg;
            Icon = Resource.ElectricityIcon;
        }

        public override void OnLoadResources()
        {
            Text = StringResource.Electricity;
            Group = StringResource.Calculation;
        }

        public override string Description
        {
            get { return StringResource.ElectricityDescription; }
        }

        // An output is the power of its voltage ("inSignal") and its current ("current"); it goes
        // when either is no longer wired. Its range is spanned by the products of the range ends.
        protected override bool Follow(XmlElement output, XmlElement voltage)
        {
            // The current source comes from the output's "current" parameter; without it, false is
            // returned before anything is written.
            XmlElement current = Source(output, "current");
            if (current == null)
                return false;
            // The power takes the voltage's sample rate, and the current's rate is not read.
            XmlHelper.SetParamDouble(output, "samplerate", "double", XmlHelper.GetParamDouble(voltage, "samplerate"));
            double uMin = XmlHelper.GetParamDouble(voltage, "physMin"), uMax = XmlHelper.GetParamDouble(voltage, "physMax");
            double iMin = XmlHelper.GetParamDouble(current, "physMin"), iMax = XmlHelper.GetParamDouble(current, "physMax");
            // All four corner products are needed because signs can change their order: voltage
            // -10 to 10 and current 0 to 5 give -50, 0 and 50, so the range is -50 to 50.
            double[] products = { uMin * iMin, uMin * iMax, uMax * iMin, uMax * iMax };
            XmlHelper.SetParamDouble(output, "physMin", "double", products.Min());
            XmlHelper.SetParamDouble(output, "physMax", "double", products.Max());
            return true;
        }

        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 1510);
        }

        protected override SchemeDlg CreatePropertiesDlg()
        {
            return new ElectricityDlg(XmlRep, Document, InputPorts[0].SignalList, OutputPorts[0].SignalList);
        }
    }
}
