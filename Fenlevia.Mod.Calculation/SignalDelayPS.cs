/*
 * Defines the signal delay station: its type, palette text, group, pictures, description and help,
 * and its dialog over the first input and output ports' signal lists. How outputs follow sources
 * is left to SignalFollowPS.
 */
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Calculation
{
    class SignalDelayPS : SignalFollowPS
    {
        public SignalDelayPS()
        {
            Type = "Fenlevia.Calculation.PS.SignalDelay";
            Text = StringResource.SignalDelay;
            Symbol = Resource.SignalDelayImg;
            Icon = Resource.SignalDelayIcon;
        }

        public override void OnLoadResources()
        {
            Text = StringResource.SignalDelay;
            Group = StringResource.Calculation;
        }

        public override string Description
        {
            get { return StringResource.SignalDelayDescription; }
        }

        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 1500);
        }

        protected override SchemeDlg CreatePropertiesDlg()
        {
            return new SignalDelayDlg(XmlRep, Document, InputPorts[0].SignalList, OutputPorts[0].SignalList);
        }
    }
}
