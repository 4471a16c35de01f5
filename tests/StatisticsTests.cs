/*
 * Tests the statistics module's counter and FES stations, which both map checked input signals to
 * outputs through a SignalMapDlg. A theory runs the same wiring checks on both station types. The
 * other tests check the counter's validation messages and that both dialogs store and reload their
 * settings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Fenlevia.Mod.Statistics;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
using Xunit;
using R = Fenlevia.Mod.Statistics.StringResource;

namespace Fenlevia.Tests
{
    public class StatisticsTests
    {
        /// <summary>
        /// Type name of the counter station.
        /// </summary>
        const string Counter = "Mp.Stat.PS.Count";

        static WorkPS Place(Document doc, string type)
        {
            return Scheme.Place(doc, new StatisticsModule(), type);
        }

        static SignalMapDlg Dialog(WorkPS ps)
        {
            XmlElement inSignals = ps.InputPorts[0].SignalList, outSignals = ps.OutputPorts[0].SignalList;
            // Counter stations get CounterDlg; every other type gets FESDlg.
            if (ps is CounterPS)
                return new CounterDlg(ps.XmlRep, ps.Document, inSignals, outSignals);
            return new FESDlg(ps.XmlRep, ps.Document, inSignals, outSignals);
        }

        [Theory]
        [InlineData(Counter)]
        [InlineData(StatisticsModule.PS_FES_TYPE)]
        public void OutputsFollowTheirWiredSources(string type)
        {
            Document doc = new Document();
            WorkPS ps = Place(doc, type);
            XmlElement sources = Scheme.Feed(doc, ps, 0, "a", "b").OutputPorts[0].SignalList;
            SignalMapDlg dlg = Dialog(ps);
            dlg.InputList.SetItemChecked(0, true);
            dlg.InputList.SetItemChecked(1, true);
            Assert.Null(dlg.Apply());
            ((XmlElement)sources.LastChild).SetParamDouble("samplerate", "double", 300);
            // Giving b a rate of 300 and removing a leaves one output, which follows b.
            doc.RemoveXmlObject((XmlElement)sources.FirstChild);
            doc.FireDocumentChanged();
            XmlElement output = (XmlElement)ps.OutputPorts[0].SignalList.FirstChild;
            Assert.Equal(1, ps.OutputPorts[0].SignalList.ChildNodes.Count);
            Assert.Equal(300, output.GetParamDouble("samplerate"));
            // Removing the connection into this station empties its outputs.
            doc.Disconnect(doc.Connections.Single(c => c.To.Station == ps));
            Assert.Equal(0, ps.OutputPorts[0].SignalList.ChildNodes.Count);
        }

        [Fact]
        public void CounterReportsUnwiredPortsAndADuplicateSignalOnce()
        {
            Document doc = new Document();
            WorkPS counter = Place(doc, Counter);
            List<ValidationInfo> list = new List<ValidationInfo>();
            // Both Validate calls append to this one list, so the first call's messages stay at
            // its front.
            counter.Validate(list);
            SourcePS source = Scheme.Feed(doc, counter, 0, "a");
            // The same source signal now arrives on both inputs.
            doc.Connect(source.OutputPorts[0], counter.InputPorts[1]);
            counter.Validate(list);
            string outOpen = string.Format(R.OutPortINotCon, 1, counter.Text);
            string noSignal = string.Format(R.OutPortINoSigErr, 1, counter.Text);
            // The second call drops the input error but repeats both output errors, and it reports
            // the duplicated a once rather than once per input.
            Assert.Equal(new[] { string.Format(R.InPortINotCon, 1, counter.Text), outOpen, noSignal,
                outOpen, noSignal, string.Format(R.SigDupInInput, "a", counter.Text) }, list.Select(v => v.Text));
        }

        [Fact]
        public void DialogsStoreStateAndClasses()
        {
            Document doc = new Document();
            WorkPS counter = Place(doc, Counter), fes = Place(doc, StatisticsModule.PS_FES_TYPE);
            CounterDlg c = (CounterDlg)Dialog(counter);
            c.NameBox.Text = "Hits";
            c.StateBox.Value = 2;
            FESDlg f = (FESDlg)Dialog(fes);
            f.ClassCountBox.Value = 10;
            f.ClassMinBox.Value = -1;
            f.ClassMaxBox.Value = 1;
            Assert.Null(c.Apply());
            Assert.Null(f.Apply());
            c = (CounterDlg)Dialog(counter);
            f = (FESDlg)Dialog(fes);
            Assert.Equal("Hits", c.NameBox.Text);
            // New dialogs read back the counter state and the FES class count, minimum and
            // maximum.
            Assert.Equal(new decimal[] { 2, 10, -1, 1 }, new[] { c.StateBox.Value, f.ClassCountBox.Value, f.ClassMinBox.Value, f.ClassMaxBox.Value });
            // Asking for help on the FES station must not throw.
            fes.OnHelpRequested();
        }
    }
}
