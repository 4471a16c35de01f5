/*
 * Covers the event module's two stations: the event station, which stores a list of events tied to
 * input signals, and the signal control station, which maps checked inputs to outputs. Each test
 * gets a fresh Document and EventModule, since xUnit builds a new instance of the class per test.
 * Dialogs stage edits in their own lists and write them to the station's XML only on Apply, and
 * events sit under a child of type RtEvents and refer to signals by object ID. The tests also
 * check that removing or unwiring a source signal drops what depended on it.
 */
using System.Linq;
using System.Xml;
using Fenlevia.Mod.Event;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
using Xunit;
using StringResource = Fenlevia.Mod.Event.StringResource;

namespace Fenlevia.Tests
{
    public class EventTests
    {
        /// <summary>
        /// Type of the child element that holds the station's event list.
        /// </summary>
        const string RtEvents = "Fenlevia.Event.RtEvents";
        readonly Document doc = new Document();
        readonly EventModule module = new EventModule();

        // The event station, fed with signals a and b, and its dialog.
        WorkPS PlaceEvent(out SourcePS source)
        {
            WorkPS ps = Scheme.Place(doc, module, "Fenlevia.Event.PS");
            source = Scheme.Feed(doc, ps, 0, "a", "b");
            return ps;
        }

        EventPSDlg EventDlg(WorkPS ps)
        {
            // The dialog fills its signal box from the signals available on input 0.
            return new EventPSDlg(ps.InputPorts[0].SignalList, ps.XmlRep, doc);
        }

        /// <summary>
        /// Picks the signal by its index in the input list (0 for a, 1 for b) and adds an event;
        /// null means it was accepted.
        /// </summary>
        static void AddEvent(EventPSDlg dlg, int signal, string message)
        {
            dlg.SignalBox.SelectedIndex = signal;
            dlg.MessageText.Text = message;
            Assert.Null(dlg.AddEvent());
        }

        [Fact]
        public void EventStationReportsMissingAndEmptyEventList()
        {
            WorkPS ps = PlaceEvent(out _);
            string[] noEvent = { string.Format(StringResource.NoEventErr, ps.Text) };
            Assert.Equal(noEvent, doc.Validate().Select(v => v.Text));
            // Applying with no events still creates the RtEvents element, but an empty list is
            // reported the same as a missing one.
            Assert.Null(EventDlg(ps).Apply());
            Assert.NotNull(ps.XmlRep.GetChildByType(RtEvents));
            Assert.Equal(noEvent, doc.Validate().Select(v => v.Text));
        }

        [Fact]
        public void EventDialogAddsChangesRemovesAndStoresEvents()
        {
            WorkPS ps = PlaceEvent(out SourcePS source);
            EventPSDlg dlg = EventDlg(ps);
            dlg.NameBox.Text = "Alarm";
            AddEvent(dlg, 0, "low");
            AddEvent(dlg, 1, "high");
            dlg.EventList.SelectedIndex = 1;
            dlg.PriorityBox.Value = 3;
            dlg.CommandBox.Text = "beep";
            // Edits the second event (b, "high") to priority 3 and command beep before the first
            // is removed.
            Assert.Null(dlg.ChangeEvent());
            dlg.EventList.SelectedIndex = 0;
            dlg.RemoveEvent();
            Assert.Null(dlg.Apply());

            XmlElement ev = (XmlElement)ps.XmlRep.GetChildByType(RtEvents).ChildNodes.Cast<XmlNode>().Single();
            XmlElement b = source.OutputPorts[0].SignalList.ChildNodes.Cast<XmlElement>().Last();
            // The event refers to signal b by its object ID, not by name.
            Assert.Equal(b.GetObjectID(), (uint)ev.GetParamNumber("signal"));
            // Message, command and priority are all stored as text.
            Assert.Equal(new[] { "high", "beep", "3" }, new[] { "message", "command", "priority" }.Select(p => ev.GetParam(p)));
            Assert.Equal("Alarm", ps.XmlRep.GetParam("name"));
            Assert.Empty(doc.Validate());

            // A new dialog reads the stored event back into its fields.
            dlg = EventDlg(ps);
            dlg.EventList.SelectedIndex = 0;
            // The list shows each event as the signal name, a colon and the message.
            Assert.Equal("b: high", dlg.EventList.Items[0].ToString());
            Assert.Equal(3, dlg.PriorityBox.Value);
            Assert.Equal("b", dlg.SignalBox.Text);
        }

        [Fact]
        public void EventNeedsSignal()
        {
            WorkPS ps = Scheme.Place(doc, module, "Fenlevia.Event.PS");
            EventPSDlg dlg = EventDlg(ps);
            // With nothing wired to input 0 there is no signal to pick, so AddEvent refuses and
            // adds nothing.
            Assert.Equal(StringResource.NoSignalErr, dlg.AddEvent());
            Assert.Empty(dlg.EventList.Items);
        }

        [Fact]
        public void EventStationDropsEventsOfSignalsNoLongerWired()
        {
            WorkPS ps = PlaceEvent(out SourcePS source);
            EventPSDlg dlg = EventDlg(ps);
            AddEvent(dlg, 0, "a");
            AddEvent(dlg, 1, "b");
            dlg.Apply();
            XmlElement events = ps.XmlRep.GetChildByType(RtEvents);

            doc.RemoveXmlObject((XmlElement)source.OutputPorts[0].SignalList.LastChild);
            // Removing b from the source and firing DocumentChanged drops the event that referred
            // to it.
            doc.FireDocumentChanged();
            Assert.Equal("a", events.ChildNodes.Cast<XmlElement>().Single().GetParam("message"));

            doc.Disconnect(doc.Connections[0]);
            // Disconnecting the source empties the list without an explicit FireDocumentChanged.
            Assert.Empty(events.ChildNodes);
        }

        // The signal control station and its dialog.
        [Fact]
        public void ControlStationFollowsItsSources()
        {
            WorkPS ps = Scheme.Place(doc, module, "Fenlevia.Event.PS.Ctrl");
            SourcePS source = Scheme.Feed(doc, ps, 0, "a", "b");
            SignalControlDlg dlg = new SignalControlDlg(ps.XmlRep, doc, ps.InputPorts[0].SignalList, ps.OutputPorts[0].SignalList);
            dlg.NameBox.Text = "Ctrl";
            dlg.InputList.SetItemChecked(0, true);
            dlg.InputList.SetItemChecked(1, true);
            Assert.Null(dlg.Apply());
            XmlElement outputs = ps.OutputPorts[0].SignalList;
            // Output names are the station name, a dot and the input signal name.
            Assert.Equal(new[] { "Ctrl.a", "Ctrl.b" }, outputs.ChildNodes.Cast<XmlElement>().Select(s => s.GetParam("name")));

            XmlElement a = (XmlElement)source.OutputPorts[0].SignalList.FirstChild;
            a.SetParamDouble("samplerate", "double", 1000);
            doc.RemoveXmlObject((XmlElement)source.OutputPorts[0].SignalList.LastChild);
            doc.FireDocumentChanged();
            XmlElement output = outputs.ChildNodes.Cast<XmlElement>().Single();
            // After b is removed only the output for a remains; it keeps a's object ID in inSignal
            // and follows a's new rate.
            Assert.Equal(a.GetObjectID(), (uint)output.GetParamNumber("inSignal"));
            Assert.Equal(1000, output.GetParamDouble("samplerate"));
        }
    }
}
