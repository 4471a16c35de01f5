/*
 * Edits the list of events kept under the station's events child. The constructor reads each
 * stored event into an EventItem shown in the list, and selecting one copies it into the fields.
 * The add, change and remove methods edit only the list, working from those fields. Nothing
 * reaches the XML until Store, which empties the events child, creating it if missing, and writes
 * every list item back in list order.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Utils;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Event
{
    /// <summary>
    /// The event station's dialog: the name and the scheme's events, kept in the station's child of
    /// type "Fenlevia.Event.RtEvents". Each event names the input signal that raises it.
    /// </summary>
    internal class EventPSDlg : SchemeDlg
    {
        /// <summary>
        /// The type by which Store finds the child element, and with which it creates it.
        /// </summary>
        private const String RtEvents = "Fenlevia.Event.RtEvents";

        /// <summary>
        /// One event as the dialog holds it: the signal that raises it, beside what the event does.
        /// </summary>
        internal class EventItem
        {
            /// <summary>
            /// The signal's own element, resolved from its stored ID, so its name can show in the
            /// list text.
            /// </summary>
            public XmlElement Signal;
            public EventDescription Description;

            public override String ToString()
            {
                // The list shows each event as its signal's name, a colon and its message.
                return XmlHelper.GetParam(Signal, XmlTags.TAG_NAME) + ": " + Description.Message;
            }
        }

        internal readonly ListBox EventList;
        internal readonly ComboBox SignalBox;
        internal readonly TextBox MessageText;
        internal readonly TextBox AudioFileBox;
        internal readonly TextBox CommandBox;
        internal readonly TextBox CommandParamBox;
        internal readonly NumericUpDown OutputTargetBox;
        internal readonly NumericUpDown PriorityBox;

        public EventPSDlg(XmlElement inputSignals, XmlElement xmlRep, Document doc)
            : base(StringResource.Event, xmlRep, doc)
        {
            EventList = new ListBox { Width = 220, Height = 110 };
            AddRow(StringResource.Events, EventList);
            SignalBox = SignalChoice(inputSignals, 0);
            AddRow(StringResource.Signal, SignalBox);
            MessageText = TextRow(StringResource.Message);
            AudioFileBox = TextRow(StringResource.AudioFile);
            CommandBox = TextRow(StringResource.Command);
            CommandParamBox = TextRow(StringResource.CommandParam);
            // Both number boxes start at 0 and are later set from the selected event.
            OutputTargetBox = NumberBox(0, 0);
            AddRow(StringResource.OutputTarget, OutputTargetBox);
            PriorityBox = NumberBox(0, 0);
            AddRow(StringResource.Priority, PriorityBox);

            // Add and change return an error text, or null when the fields were taken; remove
            // returns nothing.
            AddEditButtons(AddEvent, ChangeEvent, RemoveEvent);
            // Selecting an event copies it into the fields, so ChangeEvent works on the selected
            // event.
            EventList.SelectedIndexChanged += delegate { ShowEvent(); };

            // A station without the events child starts with an empty list.
            XmlElement events = XmlHelper.GetChildByType(xmlRep, RtEvents);
            if (events != null)
            {
                foreach (XmlElement eventElement in events.ChildNodes)
                    EventList.Items.Add(ReadEvent(eventElement));
            }
        }

        private TextBox TextRow(String label)
        {
            TextBox box = new TextBox { Width = 220 };
            AddRow(label, box);
            return box;
        }

        private EventItem ReadEvent(XmlElement eventElement)
        {
            EventItem item = new EventItem();
            // The stored ID is resolved to the signal element through the document.
            item.Signal = Doc.GetXmlObjectById((uint)XmlHelper.GetParamNumber(eventElement, "signal"));
            item.Description = new EventDescription();
            item.Description.Message = XmlHelper.GetParam(eventElement, "message");
            item.Description.AudioFile = XmlHelper.GetParam(eventElement, "audioFile");
            item.Description.Command = XmlHelper.GetParam(eventElement, "command");
            item.Description.CommandParam = XmlHelper.GetParam(eventElement, "commandParam");
            // Output target and priority are stored as signed 32-bit numbers and narrowed back to
            // int here.
            item.Description.OutputTarget = (int)XmlHelper.GetParamNumber(eventElement, "outputTarget");
            item.Description.Priority = (int)XmlHelper.GetParamNumber(eventElement, "priority");
            return item;
        }

        private XmlElement WriteEvent(EventItem item)
        {
            // Each call makes a new element, which Store appends after the old ones have been
            // removed.
            XmlElement eventElement = Doc.CreateXmlObject("event", null);
            XmlHelper.SetParamNumber(eventElement, "signal", "uint32_t", XmlHelper.GetObjectID(item.Signal));
            XmlHelper.SetParam(eventElement, "message", "string", item.Description.Message);
            XmlHelper.SetParam(eventElement, "audioFile", "string", item.Description.AudioFile);
            XmlHelper.SetParam(eventElement, "command", "string", item.Description.Command);
            XmlHelper.SetParam(eventElement, "commandParam", "string", item.Description.CommandParam);
            XmlHelper.SetParamNumber(eventElement, "outputTarget", "int32_t", item.Description.OutputTarget);
            XmlHelper.SetParamNumber(eventElement, "priority", "int32_t", item.Description.Priority);
            return eventElement;
        }

        private void ShowEvent()
        {
            // A cleared selection leaves the fields as they are.
            EventItem item = (EventItem)EventList.SelectedItem;
            if (item == null)
                return;
            // The signal is matched by element identity; if it is no longer among the inputs, the
            // earlier choice stays selected.
            foreach (SignalItem signal in SignalBox.Items)
            {
                if (signal.Signal == item.Signal)
                    SignalBox.SelectedItem = signal;
            }
            MessageText.Text = item.Description.Message;
            AudioFileBox.Text = item.Description.AudioFile;
            CommandBox.Text = item.Description.Command;
            CommandParamBox.Text = item.Description.CommandParam;
            // NumericUpDown throws when a value lies outside its range, so the stored numbers must
            // fit the boxes' limits.
            OutputTargetBox.Value = item.Description.OutputTarget;
            PriorityBox.Value = item.Description.Priority;
        }

        /// <summary>
        /// Fills item from the fields; null, or the message of the failed check.
        /// </summary>
        private String FillEvent(EventItem item)
        {
            // Without a signal nothing is filled, so a failed change leaves the item as it was.
            if (SignalBox.SelectedItem == null)
                return StringResource.NoSignalErr;
            item.Signal = ((SignalItem)SignalBox.SelectedItem).Signal;
            // A new description each time, so items never share one.
            item.Description = new EventDescription();
            item.Description.Message = MessageText.Text;
            item.Description.AudioFile = AudioFileBox.Text;
            item.Description.Command = CommandBox.Text;
            item.Description.CommandParam = CommandParamBox.Text;
            item.Description.OutputTarget = (int)OutputTargetBox.Value;
            item.Description.Priority = (int)PriorityBox.Value;
            return null;
        }

        public String AddEvent()
        {
            EventItem item = new EventItem();
            String error = FillEvent(item);
            if (error == null)
                EventList.Items.Add(item);
            return error;
        }

        public String ChangeEvent()
        {
            int index = EventList.SelectedIndex;
            // With no selection there is nothing to change, and no error is returned.
            if (index < 0)
                return null;
            String error = FillEvent((EventItem)EventList.Items[index]);
            // Setting the item again makes the list show its new text.
            if (error == null)
                EventList.Items[index] = EventList.Items[index];
            return error;
        }

        public void RemoveEvent()
        {
            if (EventList.SelectedIndex >= 0)
                EventList.Items.RemoveAt(EventList.SelectedIndex);
        }

        protected override void Store()
        {
            base.Store();
            // An existing child is reused, so it keeps its place among the station's children.
            XmlElement events = XmlHelper.GetChildByType(XmlRep, RtEvents);
            if (events == null)
            {
                events = Doc.CreateXmlObject("events", RtEvents);
                XmlRep.AppendChild(events);
            }
            // The old events go first, so events removed in the dialog leave the XML and the rest
            // are not doubled.
            while (events.HasChildNodes)
                events.RemoveChild(events.FirstChild);
            // Written in list order; an empty list leaves an empty events child.
            foreach (EventItem item in EventList.Items)
                events.AppendChild(WriteEvent(item));
        }
    }
}
