/*
 * Exercises the analysis stations through their dialogs and the SDK Document. Stations are placed
 * with Scheme.Place, inputs fed by Scheme.Feed, and outputs added by AddOutput into the first
 * output port. xUnit builds a new instance per test, so each test has its own Document and
 * AnalysisModule. Changes are pushed with FireDocumentChanged, after which the tests read what the
 * stations derived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Fenlevia.Mod.Analysis;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
using Xunit;
using SdkStrings = Fenlevia.Scheme.Sdk.StringResource;

namespace Fenlevia.Tests
{
    public class AnalysisTests
    {
        private const string IFFT = "Fenlevia.Analysis.PS.IFFT";
        private const string IIR = "Fenlevia.Analysis.PS.IIRFiler";
        private readonly Document _doc = new Document();
        private readonly AnalysisModule _module = new AnalysisModule();

        private static XmlElement AddOutput(WorkPS station, string name)
        {
            // A signal object with null type gets only a name and is appended straight to the
            // port's list, bypassing any dialog.
            XmlElement signal = station.Document.CreateXmlObject("signal", null);
            signal.SetParam("name", "string", name);
            station.OutputPorts[0].SignalList.AppendChild(signal);
            return signal;
        }

        private static List<string> Messages(WorkPS station)
        {
            // Message texts from one Validate call, in the order the station added them.
            List<ValidationInfo> list = new List<ValidationInfo>();
            station.Validate(list);
            return list.Select(v => v.Text).ToList();
        }

        [Fact]
        public void IfftResetsAnUnwiredChannelAndCopiesChn1Rate()
        {
            WorkPS ifft = Scheme.Place(_doc, _module, IFFT);
            SourcePS source = Scheme.Feed(_doc, ifft, 0, "re", "im");
            XmlElement output = AddOutput(ifft, "out");
            IFFTPsDlg dlg = new IFFTPsDlg(_doc, ifft.InputPorts[0].SignalList, ifft.XmlRep);
            // Choosing the same entry for real and imaginary part is refused with a message
            // mentioning Individually.
            dlg.RealPart.SelectedIndex = 1;
            dlg.ImagPart.SelectedIndex = 1;
            Assert.Contains("Individually", dlg.Apply());
            // The imaginary part moves to entry 0, the first fed signal re, while the real part
            // stays on entry 1.
            dlg.ImagPart.SelectedIndex = 0;
            dlg.NameBox.Text = "inverse";
            Assert.Null(dlg.Apply());
            _doc.FireDocumentChanged();
            // The output's rate, 200, comes from chn1, the entry chosen for the real part.
            Assert.Equal(200, output.GetParamDouble("samplerate"));
            Assert.DoesNotContain(Messages(ifft), m => m.Contains("Individually"));

            // Removing re, the signal behind chn2, resets chn2 to 0 while chn1 stays set, and
            // validation reports the channel again.
            _doc.RemoveXmlObject((XmlElement)source.OutputPorts[0].SignalList.ChildNodes[0]);
            _doc.FireDocumentChanged();
            Assert.Equal(0, ifft.XmlRep.GetParamNumber("chn2"));
            Assert.NotEqual(0, ifft.XmlRep.GetParamNumber("chn1"));
            Assert.Contains(Messages(ifft), m => m.Contains("Individually"));
        }

        [Fact]
        public void IirRateFlowsDownstreamInOrderAndFilterDialogChecksBand()
        {
            // The downstream filter is placed first, so only an upstream-first order reaches it.
            WorkPS second = Scheme.Place(_doc, _module, IIR);
            WorkPS first = Scheme.Place(_doc, _module, IIR);
            SourcePS source = Scheme.Feed(_doc, first, 0, "a");
            AddOutput(first, "f1");
            XmlElement out2 = AddOutput(second, "f2");
            XmlElement out3 = AddOutput(second, "f3");
            Assert.True(_doc.Connect(first.OutputPorts[0], second.InputPorts[0]));
            ((XmlElement)source.OutputPorts[0].SignalList.FirstChild).SetParamDouble("samplerate", "double", 50);
            _doc.FireDocumentChanged();
            // Both outputs of the downstream filter get 50 through f1, which needs the upstream
            // station handled first.
            Assert.Equal(50, out2.GetParamDouble("samplerate"));
            Assert.Equal(50, out3.GetParamDouble("samplerate"));

            IIRFilterDlg dlg = new IIRFilterDlg(_doc, first.XmlRep);
            // Equal lower and upper frequency gives the band error, upper 1 below lower 5 gives
            // the min/max error, and upper 20 is accepted, with frequency and name both reaching
            // the station's XML.
            dlg.LowerFreq.Value = 5;
            dlg.UpperFreq.Value = 5;
            Assert.Equal(Fenlevia.Mod.Analysis.StringResource.UpperLowerBandErr, dlg.Apply());
            dlg.UpperFreq.Value = 1;
            Assert.Equal(Fenlevia.Mod.Analysis.StringResource.MinMaxErr, dlg.Apply());
            dlg.UpperFreq.Value = 20;
            dlg.NameBox.Text = "lowpass";
            Assert.Null(dlg.Apply());
            Assert.Equal(20, first.XmlRep.GetParamDouble("upperFreq"));
            Assert.Equal("lowpass", first.XmlRep.GetParam("name"));
        }

        [Fact]
        public void BaseValidationReportsUnwiredPortsAndEmptyOutput()
        {
            WorkPS filter = Scheme.Place(_doc, _module, IIR);
            // The order follows OnValidate: inputs first, then for each output port its wiring and
            // then its signals, ports numbered from 1.
            Assert.Equal(new[]
            {
                "Input port 1 of station 'Filter' is not connected.",
                "Output port 1 of station 'Filter' is not connected.",
                "Output port 1 of station 'Filter' has no signal."
            }, Messages(filter));
            Scheme.Feed(_doc, filter, 0, "a");
            AddOutput(filter, "f");
            // Once the input is fed and the output has a signal, only the unwired output message
            // is left.
            Assert.Single(Messages(filter));
        }

        [Fact]
        public void SavedSchemeOpensWithWiresReferencesAndPortMenus()
        {
            WorkPS filter = Scheme.Place(_doc, _module, IIR);
            Scheme.Feed(_doc, filter, 0, "a", "b");
            string file = Path.GetTempFileName();
            _doc.Save(file);
            // Open takes a factory that makes a station for each stored type; the filter comes
            // back with its wire, a port context menu and two references that SchemeDlg.Signals
            // resolves.
            Document opened = Document.Open(file, type => type == IIR ? new IIRFilterPS() : (WorkPS)new SourcePS());
            WorkPS back = opened.Stations.First(s => s.Type == IIR);
            Assert.True(back.InputPorts[0].Connected);
            Assert.NotNull(back.OutputPorts[0].ContextMenuStrip);
            Assert.Equal(2, SchemeDlg.Signals(opened, back.InputPorts[0].SignalList).Count);
            // A factory returning null makes Open throw.
            Assert.Throws<InvalidOperationException>(() => Document.Open(file, type => null));
            // Neither text that is not XML nor a scheme with a bare station element opens; both
            // fail with the UnknownDocType message.
            foreach (string notScheme in new[] { "not xml", "<scheme><station /></scheme>" })
            {
                File.WriteAllText(file, notScheme);
                Assert.Equal(SdkStrings.UnknownDocType, Assert.Throws<InvalidOperationException>(() => Document.Open(file, type => new SourcePS())).Message);
            }
            File.Delete(file);
        }

        [Fact]
        public void SdkResolvesReferencesFindsSignalsAndRemovesById()
        {
            WorkPS filter = Scheme.Place(_doc, _module, IIR);
            SourcePS source = Scheme.Feed(_doc, filter, 0, "a");
            XmlElement signal = (XmlElement)source.OutputPorts[0].SignalList.FirstChild;
            XmlElement reference = (XmlElement)filter.InputPorts[0].SignalList.FirstChild;
            uint id = signal.GetObjectID();
            // The reference in the filter's input has no ID of its own; its inner text is the
            // signal's ID, which GetXmlObjectById resolves.
            Assert.Equal(0u, reference.GetObjectID());
            Assert.Same(signal, _doc.GetXmlObjectById(Convert.ToUInt32(reference.InnerText)));
            Assert.True(filter.IsSignalInPortsAvailable(id, true, null));
            // Skipping the one reference leaves no match, and the outputs hold no reference at
            // all.
            Assert.False(filter.IsSignalInPortsAvailable(id, true, reference));
            Assert.False(filter.IsSignalInPortsAvailable(id, false, null));

            // After removal by ID and a fired change, the reference is gone from the filter's
            // input as well.
            _doc.RemoveXmlObject(id);
            Assert.Null(_doc.GetXmlObjectById(id));
            _doc.FireDocumentChanged();
            Assert.False(filter.IsSignalInPortsAvailable(id, true, null));
        }

        [Fact]
        public void PortDialogAddsRenamesAndRemovesSignalsWithItsChecks()
        {
            WorkPS filter = Scheme.Place(_doc, _module, IIR);
            XmlElement list = filter.OutputPorts[0].SignalList;
            PortDlg dlg = new PortDlg(_doc, list, filter.XmlRep);
            // AddSignal returns null on success and the error text otherwise; a minimum of 10 is
            // refused, -1 is accepted.
            Assert.Equal("The signal name is missing.", dlg.AddSignal());
            dlg.SignalName.Text = "a";
            dlg.MinBox.Value = 10;
            Assert.Contains("minimum", dlg.AddSignal());
            dlg.MinBox.Value = -1;
            Assert.Null(dlg.AddSignal());
            dlg.SignalName.Text = "b";
            Assert.Null(dlg.AddSignal());
            // Each view row's Tag holds its signal element; renaming b to the existing name a is
            // refused.
            XmlElement b = (XmlElement)dlg.SignalView.Items[1].Tag;
            dlg.SignalName.Text = "a";
            Assert.Contains("already exists", dlg.ChangeSignal(b));
            dlg.SignalName.Text = "c";
            Assert.Null(dlg.ChangeSignal(b));
            dlg.RemoveSignal((XmlElement)dlg.SignalView.Items[0].Tag);
            // Nothing reaches the port's list before Apply, which then writes c, the only signal
            // left.
            Assert.Empty(list.ChildNodes);
            Assert.Null(dlg.Apply());
            Assert.Equal(new[] { "c" }, SchemeDlg.Signals(_doc, list).Select(s => s.GetParam("name")));

            // Cancel closes the dialog without Apply: what was added stays out of the port.
            dlg = new PortDlg(_doc, list, filter.XmlRep);
            dlg.SignalName.Text = "z";
            Assert.Null(dlg.AddSignal());
            Assert.Equal(new[] { "c" }, SchemeDlg.Signals(_doc, list).Select(s => s.GetParam("name")));
        }

        [Fact]
        public void SecondInstanceOfASingletonIsRefused()
        {
            // The first singleton is accepted at the origin; the second throws.
            _doc.AddStation(new SourcePS { IsSingleton = true }, System.Drawing.Point.Empty);
            Assert.Throws<InvalidOperationException>(() => _doc.AddStation(new SourcePS { IsSingleton = true }, System.Drawing.Point.Empty));
        }
    }
}
