/*
 * Keeps a scheme in one XmlDocument, with station elements under the scheme root and the
 * connections element always as its last child. The station and connection lists mirror that XML.
 * Adding or removing a station and connecting or disconnecting a wire each end in
 * FireDocumentChanged. That call recomputes every port's Connected flag, rebuilds each input's
 * reference list upstream-first, lets each station react and then raises Changed. Open rebuilds
 * these lists from a saved file and fires the same refresh once.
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
    /// A wire from an output port to an input port.
    /// </summary>
    public class Connection
    {
        internal Connection(Port from, Port to, XmlElement element)
        {
            From = from;
            To = to;
            Element = element;
        }

        /// <summary>
        /// An output port.
        /// </summary>
        public Port From { get; private set; }

        /// <summary>
        /// The input port fed by From.
        /// </summary>
        public Port To { get; private set; }

        /// <summary>
        /// The connection element under the document's connections element; Disconnect removes it
        /// from there.
        /// </summary>
        internal XmlElement Element { get; private set; }
    }

    /// <summary>
    /// A scheme: its stations, their wires and the XML that holds them. Every document object
    /// carries an object ID; an element whose ID is 0 is a reference holding the ID of the real
    /// signal as its text.
    /// </summary>
    public class Document
    {
        private readonly XmlDocument _xml = new XmlDocument();
        /// <summary>
        /// Kept as the last child of the root: AddStation inserts stations before it, and Open
        /// appends it again after loading.
        /// </summary>
        private readonly XmlElement _connectionsElement;
        private readonly List<WorkPS> _stations = new List<WorkPS>();
        private readonly List<Connection> _connections = new List<Connection>();
        /// <summary>
        /// Starts at 1 because ID 0 marks a reference; Open raises it above the highest ID found in
        /// the file.
        /// </summary>
        private uint _nextId = 1;

        public Document()
        {
            _xml.AppendChild(_xml.CreateElement("scheme"));
            _connectionsElement = _xml.CreateElement("connections");
            _xml.DocumentElement.AppendChild(_connectionsElement);
        }

        public event EventHandler Changed;

        public XmlDocument Xml
        {
            get { return _xml; }
        }

        public IList<WorkPS> Stations
        {
            // Read-only views, so stations and wires change only through AddStation,
            // RemoveStation, Connect and Disconnect, which keep the XML and the lists together.
            get { return _stations.AsReadOnly(); }
        }

        public IList<Connection> Connections
        {
            get { return _connections.AsReadOnly(); }
        }

        /// <summary>
        /// Each call uses up one ID. The element is not inserted anywhere; the caller must append
        /// it.
        /// </summary>
        public XmlElement CreateXmlObject(string tag, string type)
        {
            XmlElement elem = _xml.CreateElement(tag);
            elem.SetAttribute(XmlTags.TAG_OBJECT_ID, (_nextId++).ToString(CultureInfo.InvariantCulture));
            if (type != null)
                elem.SetAttribute(XmlTags.TAG_TYPE, type);
            return elem;
        }

        public XmlElement CreateSignalList()
        {
            return CreateXmlObject("signals", null);
        }

        public XmlElement GetXmlObjectById(uint id)
        {
            // 0 is the ID that every reference carries, so it never names a single object.
            if (id == 0)
                return null;
            // XPath searches only elements attached to this document's tree and returns the first
            // match in document order.
            return (XmlElement)_xml.SelectSingleNode("//*[@" + XmlTags.TAG_OBJECT_ID + "='" + id + "']");
        }

        public void RemoveXmlObject(XmlElement elem)
        {
            // An element that has no parent is left alone.
            if (elem.ParentNode != null)
                elem.ParentNode.RemoveChild(elem);
        }

        public void RemoveXmlObject(uint id)
        {
            XmlElement elem = GetXmlObjectById(id);
            if (elem != null)
                RemoveXmlObject(elem);
        }

        public static void ShowHelp(Control parent, int topicId)
        {
            // The topic ID is passed as text in invariant culture.
            Help.ShowHelp(parent, StringResource.HelpFileName, HelpNavigator.TopicId, topicId.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Places a new station at location and initialises it; a second instance of a singleton
        /// station is refused.
        /// </summary>
        public void AddStation(WorkPS station, Point location)
        {
            // Only the Type is compared, so any existing station of the same Type blocks a
            // singleton.
            if (station.IsSingleton && _stations.Exists(ps => ps.Type == station.Type))
                throw new InvalidOperationException(string.Format(StringResource.PsInstanceIsAviable, station.Text));
            XmlElement xmlRep = CreateXmlObject("station", station.Type);
            // Stations stay ahead of the connections element.
            _xml.DocumentElement.InsertBefore(xmlRep, _connectionsElement);
            // Attach must come before OnDefaultInit, since a station's initialisation can use its
            // Document, as FunctionGenPS does when it creates its signal list.
            station.Attach(this, xmlRep, location);
            station.OnDefaultInit();
            _stations.Add(station);
            FireDocumentChanged();
        }

        public void RemoveStation(WorkPS station)
        {
            // Loops over a snapshot, because Disconnect removes from _connections; each Disconnect
            // also fires its own refresh.
            foreach (Connection connection in _connections.ToArray())
            {
                if (connection.From.Station == station || connection.To.Station == station)
                    Disconnect(connection);
            }
            _stations.Remove(station);
            // The wires are already gone here, so the removed station's outputs no longer feed any
            // input.
            RemoveXmlObject(station.XmlRep);
            FireDocumentChanged();
        }

        /// <summary>
        /// Wires an output port to an input port of another station; false when the ports don't
        /// allow it.
        /// </summary>
        public bool Connect(Port from, Port to)
        {
            // The source must be an output, the target an input, and the two must belong to
            // different stations.
            if (from.IsInput || !to.IsInput || from.Station == to.Station)
                return false;
            // Refuses the same wire twice, and refuses any second wire into an input that does not
            // allow multiple connections. Example: with A wired to an input whose
            // MultipleConnections is false, wiring B to that input returns false.
            if (_connections.Exists(c => c.To == to && (c.From == from || !to.MultipleConnections)))
                return false;
            XmlElement elem = _xml.CreateElement("connection");
            // The wire stores the object IDs of the two port elements; Open finds the ports again
            // by these IDs.
            elem.SetAttribute("from", XmlHelper.GetObjectID(from.Element).ToString(CultureInfo.InvariantCulture));
            elem.SetAttribute("to", XmlHelper.GetObjectID(to.Element).ToString(CultureInfo.InvariantCulture));
            _connectionsElement.AppendChild(elem);
            _connections.Add(new Connection(from, to, elem));
            FireDocumentChanged();
            return true;
        }

        public void Disconnect(Connection connection)
        {
            _connections.Remove(connection);
            _connectionsElement.RemoveChild(connection.Element);
            FireDocumentChanged();
        }

        /// <summary>
        /// Refreshes every input port's references from the outputs wired to it and runs each
        /// station's OnDocumentChanged, upstream stations before downstream ones.
        /// </summary>
        public void FireDocumentChanged()
        {
            foreach (WorkPS station in _stations)
            {
                // Every port gets Connected, whether it is an input or an output.
                foreach (Port port in station.AllPorts())
                    port.Connected = _connections.Exists(c => c.From == port || c.To == port);
            }
            foreach (WorkPS station in OrderedStations())
            {
                // Inputs are refreshed before the station's DocumentChanged runs. Upstream
                // stations have already run theirs, so the copied outputs reflect their latest
                // state.
                foreach (Port port in station.InputPorts)
                    RefreshReferences(port);
                station.DocumentChanged();
            }
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        private void RefreshReferences(Port input)
        {
            // Wires are taken in the order they were connected, and signals in the order of each
            // source list.
            List<Connection> wires = _connections.FindAll(c => c.To == input);
            if (wires.Count == 0)
            {
                // An unwired input has no signal list at all, rather than an empty one.
                input.SignalList = null;
                return;
            }
            if (input.SignalList == null)
                input.SignalList = CreateSignalList();
            // The existing list element is emptied and reused, so its identity and object ID
            // survive the refresh.
            while (input.SignalList.HasChildNodes)
                input.SignalList.RemoveChild(input.SignalList.FirstChild);
            foreach (Connection wire in wires)
            {
                // A source port without a signal list adds nothing.
                if (wire.From.SignalList == null)
                    continue;
                foreach (XmlElement signal in wire.From.SignalList.ChildNodes)
                {
                    uint id = XmlHelper.GetObjectID(signal);
                    XmlElement reference = _xml.CreateElement("signal");
                    reference.SetAttribute(XmlTags.TAG_OBJECT_ID, "0");
                    // A source signal that is itself a reference passes on the ID it holds, so
                    // references always name the real signal. Example: A's output signal has ID
                    // 12, so B's input gets a reference with text 12; if B's output carries that
                    // reference on, C's input also gets 12.
                    reference.InnerText = (id == 0 ? Convert.ToUInt32(signal.InnerText) : id).ToString(CultureInfo.InvariantCulture);
                    input.SignalList.AppendChild(reference);
                }
            }
        }

        private List<WorkPS> OrderedStations()
        {
            List<WorkPS> ordered = new List<WorkPS>();
            List<WorkPS> pending = new List<WorkPS>(_stations);
            while (pending.Count > 0)
            {
                // Picks the first pending station that has no wire coming from another pending
                // station. Example: with wires A to B and B to C, placed in the order C, B, A, the
                // loop takes A first, then B, then C.
                WorkPS next = pending.Find(ps => !_connections.Exists(c => c.To.Station == ps && pending.Contains(c.From.Station)));
                // A loop of wires has no upstream end; its stations follow in placement order.
                if (next == null)
                    next = pending[0];
                pending.Remove(next);
                ordered.Add(next);
            }
            return ordered;
        }

        public List<ValidationInfo> Validate()
        {
            List<ValidationInfo> valInfoList = new List<ValidationInfo>();
            // An empty scheme is an error, and stations can add further entries to the same list.
            if (_stations.Count == 0)
                valInfoList.Add(new ValidationInfo(StringResource.EmptySchemeErr, ValidationInfo.InfoType.Error));
            foreach (WorkPS station in _stations)
                station.Validate(valInfoList);
            return valInfoList;
        }

        public void Save(string fileName)
        {
            _xml.Save(fileName);
        }

        /// <summary>
        /// Opens a saved scheme; createStation makes a new station for a Type, or returns null for
        /// a Type that no module registers. A file that is not a scheme throws UnknownDocType.
        /// </summary>
        public static Document Open(string fileName, Func<string, WorkPS> createStation)
        {
            Document doc = new Document();
            XmlDocument xml = new XmlDocument();
            try
            {
                // A file that is not well-formed XML is reported as an unknown document type.
                xml.Load(fileName);
            }
            catch (XmlException)
            {
                throw new InvalidOperationException(StringResource.UnknownDocType);
            }
            if (xml.DocumentElement.Name != "scheme" || xml.DocumentElement.SelectSingleNode("connections") == null)
                throw new InvalidOperationException(StringResource.UnknownDocType);
            // Drops the root that the constructor made and replaces it with an imported copy of
            // the file's root.
            doc._xml.RemoveAll();
            doc._xml.AppendChild(doc._xml.ImportNode(xml.DocumentElement, true));
            // Example: a file whose highest object ID is 7 leaves _nextId at 8, so new objects
            // never reuse a loaded ID.
            foreach (XmlElement elem in doc._xml.SelectNodes("//*[@" + XmlTags.TAG_OBJECT_ID + "]"))
                doc._nextId = Math.Max(doc._nextId, XmlHelper.GetObjectID(elem) + 1);
            XmlElement connections = (XmlElement)doc._xml.DocumentElement.SelectSingleNode("connections");
            // The file's connections element is replaced by the document's own, which is empty at
            // this point; the file's wires are copied into it below.
            doc._xml.DocumentElement.RemoveChild(connections);
            doc._xml.DocumentElement.AppendChild(doc._connectionsElement);
            foreach (XmlElement elem in doc._xml.DocumentElement.SelectNodes("station"))
            {
                string type = elem.GetAttribute(XmlTags.TAG_TYPE);
                WorkPS station = createStation(type);
                if (station == null)
                    throw new InvalidOperationException(string.Format(StringResource.PsUndefined, type));
                // Loaded stations are attached directly instead of through AddStation, so they
                // keep their stored IDs and run OnLoadXml instead of OnDefaultInit.
                station.Document = doc;
                station.XmlRep = elem;
                station.OnLoadXml();
                doc._stations.Add(station);
            }
            foreach (XmlElement elem in connections.SelectNodes("connection"))
            {
                // The ports are found by the object IDs of their elements, so every station must
                // have loaded its ports before this loop.
                Port from = doc.FindPort(Convert.ToUInt32(elem.GetAttribute("from")));
                Port to = doc.FindPort(Convert.ToUInt32(elem.GetAttribute("to")));
                doc._connectionsElement.AppendChild(elem.CloneNode(true));
                doc._connections.Add(new Connection(from, to, (XmlElement)doc._connectionsElement.LastChild));
            }
            // Rebuilds Connected flags and input references, which are not trusted from the file.
            doc.FireDocumentChanged();
            return doc;
        }

        /// <summary>
        /// Linear search over every port of every station; returns the first port whose element has
        /// the ID, or null.
        /// </summary>
        private Port FindPort(uint id)
        {
            foreach (WorkPS station in _stations)
            {
                foreach (Port port in station.AllPorts())
                {
                    if (XmlHelper.GetObjectID(port.Element) == id)
                        return port;
                }
            }
            return null;
        }
    }
}
