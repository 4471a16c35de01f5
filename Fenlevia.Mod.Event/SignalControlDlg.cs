using System.Xml;
using Fenlevia.Utils;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Event
{
	/// <summary>
	/// The control station's dialog: the name and the input signals passed on (one output signal
	/// each, naming its source in "inSignal").
	/// </summary>
	internal class SignalControlDlg : SignalMapDlg
	{
		public SignalControlDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
			: base(StringResource.Control, xmlRep, doc, inSignals, outSignals, XmlTags.TAG_IN_SIGNAL)
		{
		}
	}
}
