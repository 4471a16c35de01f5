/*
 * Builds a check list of the input signals, preset from the station's "signals" parameter,
 * requires at least two checked, and stores their IDs back. MeanNDlg is the same dialog under
 * another title.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// The name and two or more of the input signals, stored as "signals": their IDs joined by ';'.
    /// </summary>
    class MultiplexerDlg : SchemeDlg
    {
        internal readonly CheckedListBox InputList = new CheckedListBox { CheckOnClick = true, Width = 220, Height = 110 };

        public MultiplexerDlg(XmlElement xmlRep, Document doc, XmlElement inputSignals)
            : this(StringResource.Multiplexer, xmlRep, doc, inputSignals)
        {
        }

        protected MultiplexerDlg(string title, XmlElement xmlRep, Document doc, XmlElement inputSignals)
            : base(title, xmlRep, doc)
        {
            // IDs are compared as strings in the same invariant form that Id writes.
            List<string> chosen = new List<string>(XmlHelper.GetParam(xmlRep, "signals").Split(';'));
            foreach (XmlElement signal in Signals(doc, inputSignals))
                InputList.Items.Add(new SignalItem(signal), chosen.Contains(Id(signal)));
            AddRow(StringResource.Signals, InputList);
        }

        private static string Id(XmlElement signal)
        {
            return XmlHelper.GetObjectID(signal).ToString(CultureInfo.InvariantCulture);
        }

        protected override string Check()
        {
            // Fewer than two checked signals give the MeanNPS message, for the multiplexer as well
            // as the mean.
            return InputList.CheckedItems.Count < 2 ? string.Format(StringResource.MeanNPSErr, NameBox.Text) : null;
        }

        protected override void Store()
        {
            base.Store();
            List<string> ids = new List<string>();
            foreach (SignalItem item in InputList.CheckedItems)
                ids.Add(Id(item.Signal));
            // Three checked signals with IDs 4, 7 and 9 are stored as "4;7;9", in list order.
            XmlHelper.SetParam(XmlRep, "signals", "string", string.Join(";", ids));
        }
    }

    /// <summary>
    /// Differs from the multiplexer dialog only in its title.
    /// </summary>
    class MeanNDlg : MultiplexerDlg
    {
        public MeanNDlg(XmlElement xmlRep, Document doc, XmlElement inputSignals)
            : base(StringResource.MeanOfNSignals, xmlRep, doc, inputSignals)
        {
        }
    }
}
