/*
 * Adds three class settings to the signal-map dialog of a statistics station: the number of
 * classes and their lower and upper limits. The boxes are filled from the station's XML when the
 * dialog is built. Store writes them back after the base dialog has stored the name and the
 * signals.
 */
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Statistics
{
	/// <summary>
	/// The distribution's name, its input signals (one output signal each) and its classes: how
	/// many, between which lower and upper limit.
	/// </summary>
	internal class FESDlg : SignalMapDlg
	{
		internal readonly NumericUpDown ClassCountBox;
		internal readonly NumericUpDown ClassMinBox;
		internal readonly NumericUpDown ClassMaxBox;

		public FESDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
			: base(StringResource.FESName, xmlRep, doc, inSignals, outSignals, XmlTags.TAG_IN_SIGNAL)
		{
			// Zero decimal places, so the class count is a whole number.
			ClassCountBox = NumberBox(xmlRep.GetParamNumber("classCount"), 0);
			// Raising Minimum to 1 moves a smaller current value up to 1, so a stored count of 0
			// is shown as 1 and saved as 1 on OK.
			ClassCountBox.Minimum = 1;
			ClassMinBox = NumberBox(xmlRep.GetParamDouble("classMin"), 3);
			ClassMaxBox = NumberBox(xmlRep.GetParamDouble("classMax"), 3);
			AddRow(StringResource.ClassCount, ClassCountBox);
			AddRow(StringResource.ClassMin, ClassMinBox);
			AddRow(StringResource.ClassMax, ClassMaxBox);
		}

		protected override void Store()
		{
			base.Store();
			// The box holds a whole number, so the cast to long loses nothing.
			XmlRep.SetParamNumber("classCount", "uint32_t", (long)ClassCountBox.Value);
			XmlRep.SetParamDouble("classMin", "double", (double)ClassMinBox.Value);
			XmlRep.SetParamDouble("classMax", "double", (double)ClassMaxBox.Value);
		}
	}
}
