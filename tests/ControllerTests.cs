/*
 * Exercises the two-level controller station through the objects the designer uses: a Document,
 * stations placed by Scheme.Place, its port and properties dialogs, and Validate. Each test builds
 * a fresh document, feeds inputs from source stations made by Scheme.Feed, adds output signals
 * through TwoPointPortDlg, and then checks sample rates, validation texts or stored dialog values.
 * A rate change shows up only after FireDocumentChanged, so the rate test edits a source signal
 * and fires the event before asserting again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Fenlevia.Mod.Controller;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
using Xunit;
using R = Fenlevia.Mod.Controller.StringResource;

namespace Fenlevia.Tests
{
    public class ControllerTests
    {
        /// <summary>
        /// Places one controller of the named type; calling it twice gives two independent
        /// controllers in the same document.
        /// </summary>
        static WorkPS Place(Document doc)
        {
            return Scheme.Place(doc, new ControllerModule(), "Fenlevia.Controller.PS.TwoLevelCtrl");
        }

        /// <summary>
        /// Adds an output signal as a user would: AddSignal stages it and Apply writes it. Both
        /// return null on success, so any message fails the test.
        /// </summary>
        static void AddOutput(WorkPS ctrl, string name)
        {
            TwoPointPortDlg dlg = new TwoPointPortDlg(ctrl.Document, ctrl.XmlRep, ctrl.OutputPorts[0].SignalList);
            dlg.SignalName.Text = name;
            Assert.Null(dlg.AddSignal());
            Assert.Null(dlg.Apply());
        }

        /// <summary>
        /// Yields the samplerate of every signal on output port 0, in document order.
        /// </summary>
        static IEnumerable<double> Rates(WorkPS ps)
        {
            return ps.OutputPorts[0].SignalList.ChildNodes.Cast<XmlElement>().Select(s => s.GetParamDouble("samplerate"));
        }

        /// <summary>
        /// Collects only this station's validation texts, in the order Validate appends them.
        /// </summary>
        static IEnumerable<string> Errors(WorkPS ps)
        {
            List<ValidationInfo> list = new List<ValidationInfo>();
            ps.Validate(list);
            return list.Select(v => v.Text);
        }

        [Fact]
        public void FirstInputRateReachesEveryOutputAndTheNextController()
        {
            Document doc = new Document();
            WorkPS first = Place(doc), second = Place(doc);
            SourcePS source = Scheme.Feed(doc, first, 0, "a", "b");
            Scheme.Feed(doc, first, 1).AddSignal("sp", 7);
            AddOutput(first, "y");
            AddOutput(first, "z");
            // Wiring the first controller's output into the second makes w inherit the same rate,
            // so y, z and w all read 100.
            doc.Connect(first.OutputPorts[0], second.InputPorts[0]);
            AddOutput(second, "w");
            Assert.Equal(new[] { 100.0, 100.0, 100.0 }, Rates(first).Concat(Rates(second)));
            ((XmlElement)source.OutputPorts[0].SignalList.FirstChild).SetParamDouble("samplerate", "double", 50);
            doc.FireDocumentChanged();
            Assert.Equal(new[] { 50.0, 50.0, 50.0 }, Rates(first).Concat(Rates(second)));
        }

        [Fact]
        public void ValidationNeedsInputOneAndAWiredOutputWithSignals()
        {
            Document doc = new Document();
            WorkPS ctrl = Place(doc);
            string inOpen = string.Format(R.InPortINotCon, 1, ctrl.Text);
            string outOpen = string.Format(R.OutPortINotCon, 1, ctrl.Text);
            string noSignal = string.Format(R.OutPortINoSigErr, 1, ctrl.Text);
            // A fresh controller reports, in this order: input 1 open, output 1 open, and output 1
            // without signals.
            Assert.Equal(new[] { inOpen, outOpen, noSignal }, Errors(ctrl));
            Scheme.Feed(doc, ctrl, 0, "a");
            AddOutput(ctrl, "y");
            // Feeding input 0 and adding y clears the input and signal errors, so the second input
            // is not required.
            Assert.Equal(new[] { outOpen }, Errors(ctrl));
            doc.Connect(ctrl.OutputPorts[0], Place(doc).InputPorts[0]);
            // Wiring the output into another controller clears the last error.
            Assert.Empty(Errors(ctrl));
            doc.RemoveXmlObject((XmlElement)ctrl.OutputPorts[0].SignalList.FirstChild);
            // Removing the only output signal brings back just the no-signal error.
            Assert.Equal(new[] { noSignal }, Errors(ctrl));
        }

        [Fact]
        public void PropertiesDialogStoresNameAndLevels()
        {
            Document doc = new Document();
            WorkPS ctrl = Place(doc);
            TwoPointPSDlg dlg = new TwoPointPSDlg(doc, ctrl.XmlRep, ctrl.OutputPorts[0].SignalList);
            dlg.NameBox.Text = "Heater";
            dlg.SetPointInput.Checked = true;
            dlg.HysteresisBox.Value = 0.5m;
            dlg.LowOutputBox.Value = -1;
            dlg.HighOutputBox.Value = 1;
            Assert.Null(dlg.Apply());
            dlg = new TwoPointPSDlg(doc, ctrl.XmlRep, ctrl.OutputPorts[0].SignalList);
            Assert.Equal("Heater", dlg.NameBox.Text);
            // Taking the set point from an input disables the fixed set point box when the dialog
            // is reloaded.
            Assert.True(dlg.SetPointInput.Checked && !dlg.SetPointBox.Enabled);
            Assert.Equal(new[] { 0.5m, -1, 1 }, new[] { dlg.HysteresisBox.Value, dlg.LowOutputBox.Value, dlg.HighOutputBox.Value });
        }
    }
}
