using System.Drawing;
using System.Linq;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
using Xunit;

// Windows Forms under Mono takes one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fenlevia.Tests
{
    /// <summary>
    /// A test-only station whose one output port carries the signals a test gives it.
    /// </summary>
    public class SourcePS : WorkPS
    {
        public SourcePS()
        {
            Type = "Test.Source";
            Text = "Source";
            IsSingleton = false;
        }

        public override void OnDefaultInit()
        {
            base.OnDefaultInit();
            Port port = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset), Port.PORT_OUT_TYPE, false, true);
            port.SignalList = Document.CreateSignalList();
            AddPort(port);
        }

        public XmlElement AddSignal(string name, double samplerate, double min = 0, double max = 10)
        {
            XmlElement signal = Document.CreateXmlObject("signal", null);
            signal.SetParam("name", "string", name);
            signal.SetParamDouble("samplerate", "double", samplerate);
            signal.SetParamDouble("physMin", "double", min);
            signal.SetParamDouble("physMax", "double", max);
            OutputPorts[0].SignalList.AppendChild(signal);
            Document.FireDocumentChanged();
            return signal;
        }
    }

    public static class Scheme
    {
        /// <summary>
        /// Places a new instance of a module's registered station, as the program's palette does.
        /// </summary>
        public static WorkPS Place(Document doc, Module module, string type)
        {
            WorkPS station = module.Stations.Cast<WorkPS>().Single(ps => ps.Type == type).NewInstance();
            doc.AddStation(station, new Point(100 * doc.Stations.Count, 100));
            return station;
        }

        /// <summary>
        /// A source wired to input port `input` of station, carrying signals named after names.
        /// </summary>
        public static SourcePS Feed(Document doc, WorkPS station, int input, params string[] names)
        {
            SourcePS source = new SourcePS();
            doc.AddStation(source, new Point(0, 100 * doc.Stations.Count));
            for (int i = 0; i < names.Length; i++)
                source.AddSignal(names[i], 100 * (i + 1));
            doc.Connect(source.OutputPorts[0], station.InputPorts[input]);
            return source;
        }
    }
}
