/*
 * Defines the scaling station: its palette entries, help and dialog, and a Follow that recomputes
 * each output's physical range from its source's range and the output's own factor and offset.
 */
using System;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    class ScalingPS : SignalFollowPS
    {
        public ScalingPS()
        {
            Type = "Fenlevia.Calculation.PS.Scaling";
            Text = StringResource.Scaling;
            Symbol = Resource.ScalingImg;
            Icon = Resource.ScalingIcon;
        }

        public override void OnLoadResources()
        {
            Text = StringResource.Scaling;
            Group = StringResource.Calculation;
        }

        public override string Description
        {
            get { return StringResource.ScalingDescription; }
        }

        // Each output is factor * source + offset, so its range is the source range mapped alike; a
        // negative factor swaps the ends.
        protected override bool Follow(XmlElement output, XmlElement source)
        {
            base.Follow(output, source);
            // Factor and offset are read per output, so the outputs of one station can scale
            // differently.
            double factor = XmlHelper.GetParamDouble(output, "factor");
            double offset = XmlHelper.GetParamDouble(output, "offset");
            double min = factor * XmlHelper.GetParamDouble(source, "physMin") + offset;
            double max = factor * XmlHelper.GetParamDouble(source, "physMax") + offset;
            // Source 0 to 10 with factor -2 and offset 5 gives 5 and -15, stored as -15 to 5.
            XmlHelper.SetParamDouble(output, "physMin", "double", Math.Min(min, max));
            XmlHelper.SetParamDouble(output, "physMax", "double", Math.Max(min, max));
            return true;
        }

        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 1490);
        }

        protected override SchemeDlg CreatePropertiesDlg()
        {
            return new ScalingDlg(XmlRep, Document, InputPorts[0].SignalList, OutputPorts[0].SignalList);
        }
    }
}
