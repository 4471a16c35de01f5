using System;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Utils;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Event
{
	/// <summary>
	/// The control station's dialog: the name, the input signals passed on (one output signal each,
	/// naming its source in "inSignal") and the condition under which they pass.
	/// </summary>
	internal class SignalControlDlg : SignalMapDlg
	{
		internal readonly ComboBox ComparisonBox;
		internal readonly NumericUpDown LimitBox;

		public SignalControlDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
			: base(StringResource.Control, xmlRep, doc, inSignals, outSignals, XmlTags.TAG_IN_SIGNAL)
		{
			ComparisonBox = Condition.ComparisonBox(XmlHelper.GetParam(xmlRep, "comparison"));
			LimitBox = NumberBox(XmlHelper.GetParamDouble(xmlRep, "limit"), 3);
			AddRow(StringResource.Condition, ComparisonBox);
			AddRow(StringResource.Limit, LimitBox);
		}

		protected override void Store()
		{
			base.Store();
			XmlHelper.SetParam(XmlRep, "comparison", "string", (String)ComparisonBox.SelectedItem);
			XmlHelper.SetParamDouble(XmlRep, "limit", "double", (double)LimitBox.Value);
		}
	}
}
