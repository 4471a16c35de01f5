/*
 * Keeps a station on a scheme and its XmlElement in the owning Document in step. Attach sets the
 * document, the element and the location, and it must come before AddPort, because AddPort creates
 * the port's element through Document and appends it to XmlRep. Every change of position goes
 * through StorePosition. StorePosition rewrites x, y, w and h on the station and x and y on each
 * port in invariant culture, so OnLoadXml can read them back with ReadInt. Ports live in two
 * lists, inputs and outputs, and AllPorts walks them in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Utils;

namespace Fenlevia.Scheme.Sdk
{
    /// <summary>
    /// A station placed on a scheme: its rectangle, its ports and its XML representation. The
    /// program fires the protected hooks through DocumentChanged, Validate and ShowProperties.
    /// </summary>
    public class WorkPS : ProcessStation
    {
        /// <summary>
        /// Width 64 and height 48 of a new station; Attach and MoveBy move the rectangle but keep
        /// this size, and only OnLoadXml replaces it with the stored w and h.
        /// </summary>
        public static readonly Size DefaultSize = new Size(64, 48);

        protected Rectangle _rectangle = new Rectangle(Point.Empty, DefaultSize);

        /// <summary>
        /// Kept in the order ports were added or found in XmlRep; validation numbers them from 1 in
        /// this order.
        /// </summary>
        private readonly List<Port> _inputPorts = new List<Port>();
        private readonly List<Port> _outputPorts = new List<Port>();

        public WorkPS()
        {
            // Stations are singletons unless this is cleared; the tests show Document.AddStation
            // refusing a second SourcePS when both are singletons.
            IsSingleton = true;
        }

        public string Type { get; set; }

        public string Text { get; set; }

        public string Group { get; set; }

        public Bitmap Symbol { get; set; }

        public Icon Icon { get; set; }

        public bool IsSingleton { get; set; }

        public virtual string Description
        {
            get { return ""; }
        }

        public virtual string RuntimeModule
        {
            get { return ""; }
        }

        public Rectangle Rectangle
        {
            get { return _rectangle; }
        }

        public int PortWidth
        {
            get { return 8; }
        }

        public int PortTopOffset
        {
            get { return 12; }
        }

        public int DistanceBetweenPort
        {
            get { return 20; }
        }

        public List<Port> InputPorts
        {
            get { return _inputPorts; }
        }

        public List<Port> OutputPorts
        {
            get { return _outputPorts; }
        }

        /// <summary>
        /// Null until Attach, so AddPort, MoveBy and OnLoadXml need Attach first.
        /// </summary>
        public XmlElement XmlRep { get; internal set; }

        public Document Document { get; internal set; }

        /// <summary>
        /// The control that shows the station.
        /// </summary>
        public Control Site { get; set; }

        /// <summary>
        /// Gives the port a new port element in XmlRep, files it under inputs or outputs by
        /// IsInput, and writes all positions at once.
        /// </summary>
        protected void AddPort(Port port)
        {
            port.Station = this;
            // The list the port came with is read before Element is replaced and assigned again
            // after, so it goes with the new element.
            XmlElement signalList = port.SignalList;
            port.Element = Document.CreateXmlObject("port", port.Type);
            port.Element.SetAttribute("input", port.IsInput ? "1" : "0");
            port.Element.SetAttribute("multiple", port.MultipleConnections ? "1" : "0");
            port.SignalList = signalList;
            XmlRep.AppendChild(port.Element);
            (port.IsInput ? _inputPorts : _outputPorts).Add(port);
            StorePosition();
        }

        public virtual void OnDefaultInit()
        {
            // Stores Text as the name parameter, which OnLoadXml reads back into Text.
            XmlHelper.SetParam(XmlRep, XmlTags.TAG_NAME, "string", Text);
        }

        /// <summary>
        /// Rebuilds the rectangle, the ports and the text from XmlRep.
        /// </summary>
        public virtual void OnLoadXml()
        {
            // A missing or non-numeric attribute makes ReadInt throw, since Convert.ToInt32
            // rejects an empty string.
            _rectangle = new Rectangle(ReadInt(XmlRep, "x"), ReadInt(XmlRep, "y"), ReadInt(XmlRep, "w"), ReadInt(XmlRep, "h"));
            // Appends to the port lists without clearing them, so it expects a station with no
            // ports yet; ports come back in document order.
            foreach (XmlNode node in XmlRep.ChildNodes)
            {
                XmlElement elem = node as XmlElement;
                if (elem == null || elem.Name != "port")
                    continue;
                Port port = new Port(new Point(ReadInt(elem, "x"), ReadInt(elem, "y")), elem.GetAttribute(XmlTags.TAG_TYPE),
                    elem.GetAttribute("input") == "1", elem.GetAttribute("multiple") == "1");
                port.Station = this;
                port.Element = elem;
                foreach (XmlNode child in elem.ChildNodes)
                {
                    // If several signals children exist, the last one becomes the port's
                    // SignalList.
                    if (child is XmlElement && child.Name == "signals")
                        port.SignalList = (XmlElement)child;
                }
                (port.IsInput ? _inputPorts : _outputPorts).Add(port);
            }
            string name = XmlHelper.GetParam(XmlRep, XmlTags.TAG_NAME);
            // An empty name leaves the Text the station already has.
            if (name != "")
                Text = name;
        }

        public virtual void OnLoadResources()
        {
        }

        protected virtual void OnDocumentChanged()
        {
        }

        /// <summary>
        /// Reports an input port that is not connected, and an output port that is not connected or
        /// has no signal.
        /// </summary>
        protected virtual void OnValidate(List<ValidationInfo> valInfoList)
        {
            // Example: with two inputs of which the second is unwired, one message is added with
            // port number 2, since i + 1 turns the zero-based index into the one shown.
            for (int i = 0; i < InputPorts.Count; i++)
            {
                if (!InputPorts[i].Connected)
                    valInfoList.Add(new ValidationInfo(string.Format(StringResource.InPortINotCon, i + 1, Text), ValidationInfo.InfoType.Error));
            }
            for (int i = 0; i < OutputPorts.Count; i++)
            {
                Port port = OutputPorts[i];
                if (!port.Connected)
                    valInfoList.Add(new ValidationInfo(string.Format(StringResource.OutPortINotCon, i + 1, Text), ValidationInfo.InfoType.Error));
                // One output can add both messages; a SignalList whose children hold no text
                // counts as empty.
                if (port.SignalList == null || port.SignalList.InnerText == "")
                    valInfoList.Add(new ValidationInfo(string.Format(StringResource.OutPortINoSigErr, i + 1, Text), ValidationInfo.InfoType.Error));
            }
        }

        protected virtual void OnProperties(object sender, EventArgs e)
        {
        }

        public virtual void OnPortDoubleClick(Port port)
        {
        }

        public virtual void OnHelpRequested()
        {
        }

        /// <summary>
        /// A new station of the same kind, as the program places it from the palette.
        /// </summary>
        public WorkPS NewInstance()
        {
            // Needs a public parameterless constructor on the runtime type; only RuntimeEngine is
            // carried over, so the new station has no Document or XmlRep until it is attached.
            WorkPS station = (WorkPS)Activator.CreateInstance(GetType());
            station.RuntimeEngine = RuntimeEngine;
            return station;
        }

        public void DocumentChanged()
        {
            OnDocumentChanged();
        }

        public void Validate(List<ValidationInfo> valInfoList)
        {
            OnValidate(valInfoList);
        }

        public void ShowProperties()
        {
            OnProperties(this, EventArgs.Empty);
        }

        /// <summary>
        /// Whether a signal with this ID comes to the input (or output) ports, the element skip
        /// aside; references count by the ID they hold.
        /// </summary>
        public bool IsSignalInPortsAvailable(uint id, bool inputs, XmlElement skip)
        {
            // Ports without a SignalList are passed over.
            foreach (Port port in inputs ? InputPorts : OutputPorts)
            {
                if (port.SignalList == null)
                    continue;
                foreach (XmlElement signal in port.SignalList.ChildNodes)
                {
                    if (signal == skip)
                        continue;
                    // A reference has no ID of its own, GetObjectID giving 0, so the ID written as
                    // its inner text is compared instead.
                    uint signalId = XmlHelper.GetObjectID(signal);
                    if (signalId == 0)
                        signalId = Convert.ToUInt32(signal.InnerText);
                    if (signalId == id)
                        return true;
                }
            }
            return false;
        }

        public void MoveBy(int dx, int dy)
        {
            // Example: dx 5 and dy -3 move a rectangle at (10, 20) to (15, 17) and every port by
            // the same amount, then the new positions are written to the XML.
            _rectangle.Offset(dx, dy);
            foreach (Port port in AllPorts())
                port.Location = new Point(port.Location.X + dx, port.Location.Y + dy);
            StorePosition();
        }

        public IEnumerable<Port> AllPorts()
        {
            foreach (Port port in _inputPorts)
                yield return port;
            foreach (Port port in _outputPorts)
                yield return port;
        }

        internal void Attach(Document document, XmlElement xmlRep, Point location)
        {
            Document = document;
            XmlRep = xmlRep;
            // Only the location changes; the size stays as it was.
            _rectangle.Location = location;
            StorePosition();
        }

        private void StorePosition()
        {
            // Invariant culture keeps the numbers readable by ReadInt whatever the current culture
            // is.
            XmlRep.SetAttribute("x", _rectangle.X.ToString(CultureInfo.InvariantCulture));
            XmlRep.SetAttribute("y", _rectangle.Y.ToString(CultureInfo.InvariantCulture));
            XmlRep.SetAttribute("w", _rectangle.Width.ToString(CultureInfo.InvariantCulture));
            XmlRep.SetAttribute("h", _rectangle.Height.ToString(CultureInfo.InvariantCulture));
            // Every port must already have an Element here, which AddPort and OnLoadXml both set
            // before the port is listed.
            foreach (Port port in AllPorts())
            {
                port.Element.SetAttribute("x", port.Location.X.ToString(CultureInfo.InvariantCulture));
                port.Element.SetAttribute("y", port.Location.Y.ToString(CultureInfo.InvariantCulture));
            }
        }

        private static int ReadInt(XmlElement elem, string name)
        {
            return Convert.ToInt32(elem.GetAttribute(name), CultureInfo.InvariantCulture);
        }
    }
}
