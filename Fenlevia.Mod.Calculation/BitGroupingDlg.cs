/*
 * Lists every input signal with a check box and a bit number, both preset from the output signal's
 * stored mapping, and on Store writes the checked ones back as that mapping. The two lists run in
 * step: entry i of Chosen and entry i of Bits belong to the same signal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// (signal, bit) pairs: each input signal chosen goes to a bit of the one output signal, which
    /// keeps them as "sigMapping", "id,bit;id,bit". The output signal is made when there is none.
    /// </summary>
    class BitGroupingDlg : SchemeDlg
    {
        private readonly XmlElement _outSignals;
        internal readonly List<CheckBox> Chosen = new List<CheckBox>();
        internal readonly List<NumericUpDown> Bits = new List<NumericUpDown>();

        public BitGroupingDlg(Document doc, XmlElement xmlRep, XmlElement inSignals, XmlElement outSignals)
            : base(StringResource.BitGrouping, xmlRep, doc)
        {
            _outSignals = outSignals;
            Dictionary<string, long> mapping = new Dictionary<string, long>();
            // With no output signal yet there is no mapping, so every box starts unchecked.
            if (outSignals.FirstChild != null)
            {
                string sigMapping = XmlHelper.GetParam((XmlElement)outSignals.FirstChild, "sigMapping");
                // "12,0;15,3" gives ID 12 bit 0 and ID 15 bit 3; empty entries from a trailing ';'
                // are skipped, and a repeated ID keeps its last bit.
                foreach (string pair in sigMapping.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    mapping[pair.Split(',')[0]] = Convert.ToInt64(pair.Split(',')[1], CultureInfo.InvariantCulture);
            }
            AddRow(StringResource.Signal, new Label { Text = StringResource.Bit, AutoSize = true });
            foreach (XmlElement signal in Signals(doc, inSignals))
            {
                string id = XmlHelper.GetObjectID(signal).ToString(CultureInfo.InvariantCulture);
                Chosen.Add(new CheckBox { Text = XmlHelper.GetParam(signal, XmlTags.TAG_NAME), Tag = id, Checked = mapping.ContainsKey(id), AutoSize = true });
                // Unmapped signals default to their position in the list: the first gets bit 0,
                // the second bit 1.
                Bits.Add(BitExtractionDlg.NewBitBox(mapping.ContainsKey(id) ? mapping[id] : Bits.Count));
                Table.Controls.Add(Chosen[Chosen.Count - 1]);
                Table.Controls.Add(Bits[Bits.Count - 1]);
            }
        }

        protected override void Store()
        {
            base.Store();
            XmlElement output = FirstSignal(Doc, _outSignals, NameBox.Text);
            List<string> pairs = new List<string>();
            // The Tag of each check box holds the signal ID as a string, so a checked signal 15
            // with bit 2 gives "15,2".
            for (int i = 0; i < Chosen.Count; i++)
            {
                if (Chosen[i].Checked)
                    pairs.Add(Chosen[i].Tag + "," + (long)Bits[i].Value);
            }
            // With nothing checked, the mapping is stored as an empty string.
            XmlHelper.SetParam(output, "sigMapping", "string", string.Join(";", pairs));
        }
    }
}
