/*
 * Defines the sample rate station: its palette entries, help and dialog, and a Follow that keeps
 * the base behaviour but then sets each output's sample rate to the one stored on the station's
 * own element.
 */
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    class SampleRatePS : SignalFollowPS
    {
        public SampleRatePS()
        {
            Type = "Fenlevia.Calculation.PS.SampleRate";
            Text = StringResource.SampleRate;
            Symbol = Resource.SampleRateImg;
            Icon = Resource.SampleRateIcon;
        }

        public override void OnLoadResources()
        {
            Text = StringResource.SampleRate;
            Group = StringResource.Calculation;
        }

        public override string Description
        {
            get { return StringResource.SampleRateDescription; }
        }

        protected override bool Follow(XmlElement output, XmlElement source)
        {
            // The base step runs first, so the rate set next wins over any rate the base step set.
            base.Follow(output, source);
            XmlHelper.SetParamDouble(output, "samplerate", "double", XmlHelper.GetParamDouble(XmlRep, "samplerate"));
            return true;
        }

        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 1520);
        }

        protected override SchemeDlg CreatePropertiesDlg()
        {
            return new SampleRateDlg(XmlRep, Document, InputPorts[0].SignalList, OutputPorts[0].SignalList);
        }
    }
}
