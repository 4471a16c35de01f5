/*
 * Defines an event station with one input port, whose events are stored in a
 * Fenlevia.Event.RtEvents child of XmlRep. The properties dialog edits that node against the input
 * port's signal list. Validation reports an error when the node is missing or empty. Each document
 * change removes events whose signal no longer exists or is no longer available through the input
 * ports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Utils;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Event
{
    public class EventPS : WorkPS
    {
        public EventPS()
            : base()
        {
            Type = "Fenlevia.Event.PS";
            Text = StringResource.Event;
            Group = StringResource.SignalControl;
            Symbol = Images.EventImage;
            Icon = Images.EventIcon;
        }

        //****************************************************************************************************
        public override String RuntimeModule { get { return "mps-event"; } }

        //****************************************************************************************************
        public override void OnDefaultInit()
        {
            base.OnDefaultInit();
            // Places the single input port one PortWidth outside the rectangle's left edge and
            // PortTopOffset below its top.
            Port inPort = new Port(new System.Drawing.Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset), "Fenlevia.Port.In", true, false);
            AddPort(inPort);
        }

        public override void OnLoadResources()
        {
            Text = StringResource.Event;
            Group = StringResource.SignalControl;
        }

        public override String Description
        { get { return StringResource.EventPsDescription; } }

        //****************************************************************************************************
        protected override void OnProperties(Object sender, EventArgs e)
        {
            // Requires at least one input port; the dialog gets that port's signal list together
            // with XmlRep and the document.
            EventPSDlg eventDlg = new EventPSDlg(this.InputPorts[0].SignalList, XmlRep, Document);
            if (eventDlg.ShowDialog() == DialogResult.OK)
            {
                // Only on OK is the label refreshed, from the name parameter stored in XmlRep.
                Text = XmlHelper.GetParam(XmlRep, "name");
            }
        }

        //****************************************************************************************************
        protected override void OnValidate(List<ValidationInfo> valInfoList)
        {
            base.OnValidate(valInfoList);

            XmlElement eventNode = XmlHelper.GetChildByType(XmlRep, "Fenlevia.Event.RtEvents");
            if (eventNode == null)
            {
                String errorString = String.Format(StringResource.NoEventErr, Text);
                valInfoList.Add(new ValidationInfo(errorString, ValidationInfo.InfoType.Error));
                // Returning here avoids reading ChildNodes of a null node; a missing node and an
                // empty one give the same error.
                return;
            }

            if (eventNode.ChildNodes.Count == 0)
            {
                String errorString = String.Format(StringResource.NoEventErr, Text);
                valInfoList.Add(new ValidationInfo(errorString, ValidationInfo.InfoType.Error));
            }
        }

        //****************************************************************************************************
        protected override void OnDocumentChanged()
        {
            XmlElement eventNode = XmlHelper.GetChildByType(XmlRep, "Fenlevia.Event.RtEvents");
            if (eventNode == null)
                return;

            if (InputPorts.Count == 0)
            {
                // Decrementing and incrementing leaves i at 0, so each pass removes the current
                // first child until the count reaches zero.
                for (int i = 0; i < eventNode.ChildNodes.Count; i--, i++)
                {
                    eventNode.RemoveChild(eventNode.ChildNodes[i]);
                }
                return;
            }

            Port inPort = InputPorts[0];

            // Each branch that removes an event steps i back, so the next pass revisits the same
            // index and no sibling is skipped when the list shrinks.
            for (int i = 0; i < eventNode.ChildNodes.Count; i++)
            {
                XmlElement eventElement = (XmlElement)eventNode.ChildNodes[i];
                // With a null signal list, events are removed one per pass until none remain.
                if (inPort.SignalList == null)
                {
                    Document.RemoveXmlObject(eventElement);
                    i--;
                    continue;
                }

                // The signal parameter holds an object ID, and an event is dropped when the
                // document no longer knows that ID.
                uint signalID = (uint)XmlHelper.GetParamNumber(eventElement, "signal");
                if (Document.GetXmlObjectById(signalID) == null)
                {
                    Document.RemoveXmlObject(eventElement);
                    i--;
                    continue;
                }

                // A signal that still exists but is not available through the input ports also
                // drops the event.
                if (!IsSignalInPortsAvailable(signalID, true, null))
                {
                    Document.RemoveXmlObject(eventElement);
                    i--;
                }
            }
        }

        //****************************************************************************************************
        public override void OnHelpRequested()
        { Document.ShowHelp(Site, 1100); }
    }
}
