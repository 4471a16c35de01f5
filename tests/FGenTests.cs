/*
 * Tests the function generator station and its dialog. Each test gets a fresh document with one
 * generator, and the dialog stages added, changed and removed signals in its own list, writing
 * them to output port 0 only on Apply. A small SinkPS station shows that a wired downstream
 * station sees the very signal elements the generator stores.
 */
using System.Drawing;
using System.Linq;
using System.Xml;
using Fenlevia.Mod.FGen;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
using Xunit;
using FGenStrings = Fenlevia.Mod.FGen.StringResource;
using SdkStrings = Fenlevia.Scheme.Sdk.StringResource;

namespace Fenlevia.Tests
{
    public class FGenTests
    {
        // A station downstream of the generator, with one input port.
        class SinkPS : WorkPS
        {
            /// <summary>
            /// Adds one input port on top of the default setup, so the station can be wired after
            /// the generator.
            /// </summary>
            public override void OnDefaultInit()
            {
                base.OnDefaultInit();
                AddPort(new Port(Point.Empty, Port.PORT_IN_TYPE, true, false));
            }
        }

        readonly Document doc = new Document();
        readonly WorkPS gen;

        public FGenTests()
        {
            gen = Scheme.Place(doc, new FGenModule(), "Fenlevia.FGen.PS.FunctionGen");
        }

        FunctionGenDlg Dialog() => new FunctionGenDlg(doc, gen.XmlRep, gen.OutputPorts[0].SignalList);

        XmlElement[] Signals() => gen.OutputPorts[0].SignalList.ChildNodes.Cast<XmlElement>().ToArray();

        [Fact]
        public void GeneratedSignalsReachAWiredStation()
        {
            SinkPS sink = new SinkPS();
            doc.AddStation(sink, new Point(300, 100));
            doc.Connect(gen.OutputPorts[0], sink.InputPorts[0]);
            FunctionGenDlg dlg = Dialog();
            dlg.NameBox.Text = "gen";
            dlg.SignalName.Text = "ramp";
            dlg.Waveform.SelectedIndex = 4;
            dlg.FrequencyBox.Value = 5;
            dlg.AmplitudeBox.Value = 2;
            dlg.OffsetBox.Value = 1;
            dlg.RateBox.Value = 500;
            Assert.Null(dlg.AddSignal());
            // AddSignal only stages the signal; nothing is written before Apply.
            Assert.Empty(Signals());
            Assert.Null(dlg.Apply());

            XmlElement signal = SchemeDlg.Signals(doc, sink.InputPorts[0].SignalList).Single();
            // The sink resolves its input to the same element the generator stores.
            Assert.Same(Signals()[0], signal);
            Assert.Equal("ramp", signal.GetParam("name"));
            Assert.Equal(4, signal.GetParamNumber("waveform"));
            // physMin and physMax are offset minus and plus amplitude: 1 - 2 = -1 and 1 + 2 = 3.
            Assert.Equal(new[] { 5.0, 2, 1, 500, -1, 3 },
                new[] { "frequency", "amplitude", "offset", "samplerate", "physMin", "physMax" }.Select(p => signal.GetParamDouble(p)));
            Assert.Equal("gen", gen.XmlRep.GetParam("name"));
        }

        [Fact]
        public void ZeroRateIsRefused()
        {
            FunctionGenDlg dlg = Dialog();
            dlg.SignalName.Text = "s";
            dlg.RateBox.Value = 0;
            // A sample rate of zero is rejected and no signal is staged.
            Assert.Equal(FGenStrings.SampleRatePerErr, dlg.AddSignal());
            Assert.Empty(dlg.SignalBox.Items);
        }

        [Fact]
        public void ChangeAndRemoveTakeEffectOnOk()
        {
            FunctionGenDlg dlg = Dialog();
            foreach (string name in new[] { "a", "b" })
            {
                dlg.SignalName.Text = name;
                dlg.AddSignal();
            }
            dlg.Apply();
            dlg = Dialog();
            dlg.SignalBox.SelectedIndex = 0;
            dlg.AmplitudeBox.Value = 4;
            dlg.ChangeSignal();
            dlg.SignalBox.SelectedIndex = 1;
            dlg.RemoveSignal();
            // The change and the removal are only staged until Apply.
            Assert.Equal(2, Signals().Length);
            dlg.Apply();
            Assert.Equal("a", Signals().Single().GetParam("name"));
            // The new amplitude 4 shows as physMax 4, which fits offset plus amplitude with an
            // offset of 0.
            Assert.Equal(4, Signals()[0].GetParamDouble("physMax"));
        }

        [Fact]
        public void GeneratorWithoutSignalIsReported()
        {
            // A generator with no signals is reported with the SDK's shared message, with ports
            // numbered from 1.
            Assert.Contains(string.Format(SdkStrings.OutPortINoSigErr, 1, gen.Text), doc.Validate().Select(v => v.Text));
        }
    }
}
