using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Fenlevia.Scheme.Sdk
{
    /// <summary>
    /// A station's port. An output port holds its signals in SignalList; an input port's list holds
    /// references to the signals of the output wired to it, and is null while it is not wired.
    /// </summary>
    public class Port
    {
        public const string PORT_IN_TYPE = "Fenlevia.Port.In";
        public const string PORT_OUT_TYPE = "Fenlevia.Port.Out";

        private XmlElement _signalList;

        public Port(Point location, string type, bool isInput, bool multipleConnections)
        {
            Location = location;
            Type = type;
            IsInput = isInput;
            MultipleConnections = multipleConnections;
            ConnectorBrush = Brushes.SteelBlue;
        }

        public Point Location { get; set; }

        public string Type { get; private set; }

        public bool IsInput { get; private set; }

        /// <summary>
        /// True where the port may carry several wires (every output); an input takes one.
        /// </summary>
        public bool MultipleConnections { get; private set; }

        public bool Connected { get; internal set; }

        public Brush ConnectorBrush { get; set; }

        public ContextMenuStrip ContextMenuStrip { get; set; }

        public WorkPS Station { get; internal set; }

        internal XmlElement Element { get; set; }

        public XmlElement SignalList
        {
            get { return _signalList; }
            set
            {
                if (Element != null && _signalList != null && _signalList.ParentNode == Element)
                    Element.RemoveChild(_signalList);
                _signalList = value;
                if (Element != null && value != null)
                    Element.AppendChild(value);
            }
        }
    }
}
