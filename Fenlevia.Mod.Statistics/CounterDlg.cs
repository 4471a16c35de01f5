using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Statistics
{
	/// <summary>
	/// The counter's name, its input signals (one output signal each) and the state whose hits
	/// are counted.
	/// </summary>
	internal class CounterDlg : SignalMapDlg
	{
		internal readonly NumericUpDown StateBox;

		public CounterDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
			: base(StringResource.Counter, xmlRep, doc, inSignals, outSignals, XmlTags.TAG_IN_SIGNAL)
		{
			StateBox = NumberBox(xmlRep.GetParamDouble("state"), 3);
			AddRow(StringResource.CountedState, StateBox);
		}

		protected override void Store()
		{
			base.Store();
			XmlRep.SetParamDouble("state", "double", (double)StateBox.Value);
		}
	}
}
