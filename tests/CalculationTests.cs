/*
 * Drives each calculation station through its settings dialog, then checks what Document changes
 * do to its outputs. A rate or range change on an input reaches the outputs after
 * FireDocumentChanged. Dropping an input or the wire removes or trims what depended on it. Dialog
 * Apply and AddSignal return null on success and an error string otherwise. Place prefixes short
 * type names with the calculation namespace and uses names with a dot as given.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Fenlevia.Mod.Calculation;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
using Xunit;
using Strings = Fenlevia.Mod.Calculation.StringResource;
using SdkStrings = Fenlevia.Scheme.Sdk.StringResource;

namespace Fenlevia.Tests
{
    public class CalculationTests
    {
        static readonly CalculationModule Module = new CalculationModule();
        readonly Document doc = new Document();
        SourcePS src;

        // A registered station placed and fed signals a (rate 100) and b (rate 200), both 0..10.
        WorkPS Place(string type)
        {
            WorkPS ps = Scheme.Place(doc, Module, type.Contains(".") ? type : "Fenlevia.Calculation.PS." + type);
            src = Scheme.Feed(doc, ps, 0, "a", "b");
            return ps;
        }

        /// <summary>
        /// In(i) is the i-th signal still on the source's output; after a Drop, later signals shift
        /// down one place.
        /// </summary>
        XmlElement In(int i) => (XmlElement)src.OutputPorts[0].SignalList.ChildNodes[i];
        static XmlElement[] Out(WorkPS ps) => ps.OutputPorts[0].SignalList.ChildNodes.Cast<XmlElement>().ToArray();
        static XmlElement InList(WorkPS ps) => ps.InputPorts[0].SignalList;
        static XmlElement OutList(WorkPS ps) => ps.OutputPorts[0].SignalList;
        /// <summary>
        /// Parameters refer to signals by object ID written as decimal text.
        /// </summary>
        static string Id(XmlElement signal) => signal.GetObjectID().ToString();

        void Drop(XmlElement signal)
        {
            // The stations react only once the change is fired.
            doc.RemoveXmlObject(signal);
            doc.FireDocumentChanged();
        }

        static List<string> Messages(WorkPS ps)
        {
            List<ValidationInfo> list = new List<ValidationInfo>();
            ps.Validate(list);
            return list.Select(v => v.Text).ToList();
        }

        [Theory]
        [InlineData("Mp.Calculation.PS.Mux")]
        [InlineData("MeanN")]
        public void ChosenSignalsDropWhenUnwiredAndFewerThanTwoAreReported(string type)
        {
            WorkPS ps = Place(type);
            // Both types go through MultiplexerDlg, with MeanNDlg used for the mean station.
            MultiplexerDlg dlg = ps is MultiplexerPS ? new MultiplexerDlg(ps.XmlRep, doc, InList(ps)) : new MeanNDlg(ps.XmlRep, doc, InList(ps));
            string error = string.Format(Strings.MeanNPSErr, ps.Text);
            // One chosen signal gives the fewer-than-two error; two store their IDs joined by ';'.
            dlg.InputList.SetItemChecked(0, true);
            Assert.Equal(error, dlg.Apply());
            dlg.InputList.SetItemChecked(1, true);
            Assert.Null(dlg.Apply());
            Assert.Equal(Id(In(0)) + ";" + Id(In(1)), ps.XmlRep.GetParam("signals"));
            SignalDlg output = new SignalDlg(OutList(ps), doc, ps.XmlRep);
            output.SignalName.Text = "m";
            Assert.Null(output.AddSignal());
            Assert.Null(output.Apply());
            Assert.Equal("m", Out(ps).Single().GetParam("name"));

            // Dropping b leaves only a's ID in signals, and validation reports the same error.
            Drop(In(1));
            Assert.Equal(Id(In(0)), ps.XmlRep.GetParam("signals"));
            Assert.Contains(error, Messages(ps));
        }

        [Fact]
        public void MovingMeanFollowsSampleRateAndRange()
        {
            WorkPS ps = Place("Mp.Calculation.PS.MovingMean");
            MovingMeanDlg dlg = new MovingMeanDlg(ps.XmlRep, doc, InList(ps), OutList(ps));
            // Choosing b with a window of 8 gives one output whose inSignal is b's ID.
            dlg.InputList.SetItemChecked(1, true);
            dlg.ValueBox.Value = 8;
            Assert.Null(dlg.Apply());
            Assert.Equal(8, ps.XmlRep.GetParamNumber("windowLength"));
            XmlElement output = Out(ps).Single();
            Assert.Equal(Id(In(1)), output.GetParam("inSignal"));

            // Rate 50 and maximum 20 set on b reach the output only after the change is fired;
            // dropping b then removes the output.
            In(1).SetParamDouble("samplerate", "double", 50);
            In(1).SetParamDouble("physMax", "double", 20);
            doc.FireDocumentChanged();
            Assert.Equal(50, output.GetParamDouble("samplerate"));
            Assert.Equal(20, output.GetParamDouble("physMax"));
            Drop(In(1));
            Assert.Empty(Out(ps));
        }

        [Fact]
        public void ConvertDropsOutputsWhenUnwired()
        {
            WorkPS ps = Place("SignalConvert");
            SignalConvertPSDlg dlg = new SignalConvertPSDlg(ps.XmlRep, doc, InList(ps), OutList(ps));
            dlg.InputList.SetItemChecked(0, true);
            dlg.TypeBox.SelectedItem = "float";
            Assert.Null(dlg.Apply());
            Assert.Equal("float", ps.XmlRep.GetParam("dataType"));
            Assert.Equal(Id(In(0)), Out(ps).Single().GetParam("fromSignal"));

            // Removing the only connection, rather than a signal, also empties the outputs.
            doc.Disconnect(doc.Connections.Single());
            Assert.Empty(Out(ps));
        }

        [Fact]
        public void BitExtractionKeepsBitAndFollowsSampleRate()
        {
            WorkPS ps = Place("BitEx");
            BitExtractionDlg dlg = new BitExtractionDlg(ps.XmlRep, doc, InList(ps), OutList(ps));
            dlg.InputList.SetItemChecked(0, true);
            // The chosen bit, 3, is stored on the output, and the output follows its input's later
            // rate of 40.
            dlg.BitBox.Value = 3;
            Assert.Null(dlg.Apply());
            XmlElement output = Out(ps).Single();
            Assert.Equal(3, output.GetParamNumber("bit"));

            In(0).SetParamDouble("samplerate", "double", 40);
            doc.FireDocumentChanged();
            Assert.Equal(40, output.GetParamDouble("samplerate"));
        }

        [Fact]
        public void BitGroupingDropsUnwiredSignalFromMapping()
        {
            WorkPS ps = Place("BitGrp");
            BitGroupingDlg dlg = new BitGroupingDlg(doc, ps.XmlRep, InList(ps), OutList(ps));
            // Both signals are chosen, a keeping bit 0 and b set to bit 5, so the mapping reads
            // ID,bit pairs joined by ';'.
            dlg.Chosen.ForEach(c => c.Checked = true);
            dlg.Bits[1].Value = 5;
            Assert.Null(dlg.Apply());
            XmlElement output = Out(ps).Single();
            Assert.Equal(Id(In(0)) + ",0;" + Id(In(1)) + ",5", output.GetParam("sigMapping"));

            // After dropping a, In(0) is b, so the expected mapping is b's pair alone.
            Drop(In(0));
            Assert.Equal(Id(In(0)) + ",5", output.GetParam("sigMapping"));
        }

        [Fact]
        public void DemultiplexerOutputsComeFromItsPortDialog()
        {
            WorkPS ps = Place("Demux");
            // Outputs come only from the port dialog; Feed wires input port 0, so the second input
            // stays unwired.
            DemultiplexerPortDlg dlg = new DemultiplexerPortDlg(doc, ps.XmlRep, OutList(ps));
            dlg.SignalName.Text = "x";
            Assert.Null(dlg.AddSignal());
            Assert.Null(dlg.Apply());
            Assert.Equal("x", Out(ps).Single().GetParam("name"));
            // Expected: input port 2 and output port 1 not connected, numbered from 1.
            Assert.Equal(new[] { string.Format(SdkStrings.InPortINotCon, 2, ps.Text), string.Format(SdkStrings.OutPortINotCon, 1, ps.Text) }, Messages(ps));
        }

        [Fact]
        public void ScalingMapsRangeBySignalsOwnFactorAndOffset()
        {
            WorkPS ps = Place("Scaling");
            ScalingDlg dlg = new ScalingDlg(ps.XmlRep, doc, InList(ps), OutList(ps));
            // Factor is set while a is selected and offset while b is, so each signal keeps its
            // own: a's 0..10 times -2 gives -20..0 with the bounds swapped, and b's 0..10 plus 5
            // gives 5..15, its factor staying 1.
            dlg.InputList.SelectedIndex = 0;
            dlg.FactorBox.Value = -2;
            dlg.InputList.SelectedIndex = 1;
            dlg.OffsetBox.Value = 5;
            dlg.InputList.SetItemChecked(0, true);
            dlg.InputList.SetItemChecked(1, true);
            Assert.Null(dlg.Apply());
            doc.FireDocumentChanged();
            Assert.Equal(new double[] { -20, 0, 5, 15 }, Out(ps).SelectMany(o => new[] { o.GetParamDouble("physMin"), o.GetParamDouble("physMax") }));
        }

        [Fact]
        public void SignalDelayFollowsItsSource()
        {
            WorkPS ps = Place("SignalDelay");
            SignalDelayDlg dlg = new SignalDelayDlg(ps.XmlRep, doc, InList(ps), OutList(ps));
            // Choosing b with a delay of 0.25 stores that delay on the station.
            dlg.InputList.SetItemChecked(1, true);
            dlg.ValueBox.Value = 0.25m;
            Assert.Null(dlg.Apply());
            Assert.Equal(0.25, ps.XmlRep.GetParamDouble("delay"));

            // Dropping b removes the output, and the empty output port is then reported.
            Drop(In(1));
            Assert.Empty(Out(ps));
            Assert.Contains(string.Format(SdkStrings.OutPortINoSigErr, 1, ps.Text), Messages(ps));
        }

        [Fact]
        public void ElectricitySpansPowerRangeAndGoesWithItsCurrent()
        {
            WorkPS ps = Place("Electricity");
            // A third signal i is added, rate 100, range -2..3.
            XmlElement current = src.AddSignal("i", 100, -2, 3);
            ElectricityDlg dlg = new ElectricityDlg(ps.XmlRep, doc, InList(ps), OutList(ps));
            // Index 1 in both boxes picks the same signal, which is refused; current at index 2 is
            // i.
            dlg.VoltageBox.SelectedIndex = 1;
            dlg.CurrentBox.SelectedIndex = 1;
            Assert.Equal(Strings.ElectricityErr, dlg.Apply());
            dlg.CurrentBox.SelectedIndex = 2;
            Assert.Null(dlg.Apply());
            doc.FireDocumentChanged();
            XmlElement power = Out(ps).Single();
            // Power takes b's rate 200 and the product range of b 0..10 and i -2..3: 10 × -2 = -20
            // and 10 × 3 = 30.
            Assert.Equal(new double[] { 200, -20, 30 }, new[] { "samplerate", "physMin", "physMax" }.Select(power.GetParamDouble));

            // Dropping the current removes the power output.
            Drop(current);
            Assert.Empty(Out(ps));
        }

        [Fact]
        public void SampleRateSetsOutputRate()
        {
            WorkPS ps = Place("SampleRate");
            SampleRateDlg dlg = new SampleRateDlg(ps.XmlRep, doc, InList(ps), OutList(ps));
            dlg.InputList.SetItemChecked(0, true);
            dlg.InputList.SetItemChecked(1, true);
            // Applying before a rate is entered gives SampleRateErr; with 25, both outputs get
            // rate 25.
            Assert.Equal(Strings.SampleRateErr, dlg.Apply());
            dlg.ValueBox.Value = 25;
            Assert.Null(dlg.Apply());
            doc.FireDocumentChanged();
            Assert.Equal(new double[] { 25, 25 }, Out(ps).Select(o => o.GetParamDouble("samplerate")));
        }
    }
}
