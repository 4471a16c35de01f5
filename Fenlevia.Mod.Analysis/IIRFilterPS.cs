/*
 * Defines a diagram block for an IIR filter with one input port and one output port, and sets its
 * caption, group and icons from resources. The output port gets a signal list from the document
 * and a context menu that opens the port properties dialog. When the document changes, the sample
 * rate of the first input signal is copied onto every output signal. Double-clicking the output
 * port or choosing its menu item opens the port dialog, and the block's own properties dialog
 * refreshes the caption on OK.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using System.Xml;


using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Analysis
{
    // Settings
    internal class IIRFilterPS : WorkPS
    {
        public IIRFilterPS()
            : base()
        {
            Type = "Fenlevia.Analysis.PS.IIRFiler";
            Text = StringResource.Filter;
            Group = StringResource.Analysis;
            Symbol = Resource.Filter;
            Icon = Resource.FilterIcon;

            IsSingleton = false;
        }

        // Runtime module
        public override string RuntimeModule
        {
            get
            {
                return "mps-analysis";
            }
        }

        public override void OnLoadResources()
        {
            Text = StringResource.Filter;
            Group = StringResource.Analysis;
        }

        public override void OnLoadXml()
        {
            base.OnLoadXml();
            // Ports loaded from XML have no context menu, so it is attached here again; this
            // expects an output port at index 0.
            InitMenuForPort(OutputPorts[0]);
        }

        public override void OnDefaultInit()
        {
            base.OnDefaultInit();

            // Output port
            Port pt = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset),
                "Fenlevia.Port.Out", false, true);

            // OnDocumentChanged and OnPropertyDataPort both read this list through OutputPorts[0].
            pt.SignalList = Document.CreateSignalList();
            InitMenuForPort(pt);
            AddPort(pt);

            // Add input port
            pt = new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset),
                "Fenlevia.Port.In", true, false);
            AddPort(pt);
        }

        /// <summary>
        /// The menu's Tag holds the port, but the Properties handler always opens the dialog for
        /// OutputPorts[0].
        /// </summary>
        private void InitMenuForPort(Port port)
        {
            port.ContextMenuStrip = new ContextMenuStrip();
            port.ContextMenuStrip.Tag = port;

            ToolStripMenuItem mi = new ToolStripMenuItem(StringResource.MenuProperties);
            mi.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            mi.Click += new EventHandler(OnPropertyDataPort);
            port.ContextMenuStrip.Items.Add(mi);
        }

        public override string Description
        {
            get
            {
                return StringResource.IIRFilterPsDescription;
            }
        }

        protected override void OnDocumentChanged()
        {
            // Each guard leaves the output signals unchanged when there is no input port, no
            // signal list, or an empty list.
            if (InputPorts.Count == 0)
            {
                return;
            }

            Port pt1 = InputPorts[0];
            if (pt1.SignalList == null)
            {
                return;
            }

            if (pt1.SignalList.ChildNodes.Count == 0)
            {
                return;
            }

            XmlElement elem1 = (XmlElement)pt1.SignalList.ChildNodes[0];
            // An element with object ID 0 is used as a reference: its inner text, such as "42", is
            // the ID of the element actually read.
            if (XmlHelper.GetObjectID(elem1) == 0)
            {
                elem1 = Document.GetXmlObjectById(Convert.ToUInt32(elem1.InnerText));
            }
            // Only the first input signal's rate is used, and it is written as a double onto every
            // output signal.
            double sampleRate = XmlHelper.GetParamDouble(elem1, "samplerate");

            Port pt = OutputPorts[0];

            foreach (XmlElement elem in pt.SignalList.ChildNodes)
            {
                XmlHelper.SetParamDouble(elem, "samplerate", "double", sampleRate);
            }
        }

        // Notify port double click
        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);

            // For an input port only the base handling runs.
            if (port.IsInput)
            {
                return;
            }

            OnPropertyDataPort(null, null);
        }

        // Properties for output port
        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            Port port = OutputPorts[0];

            PortDlg dlg = new PortDlg(Document, port.SignalList, XmlRep);
            dlg.ShowDialog();
        }

        // Help
        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 990);
        }

        // Properties
        protected override void OnProperties(object sender, EventArgs e)
        {
            IIRFilterDlg dlg = new IIRFilterDlg(Document, XmlRep);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // On OK the caption is reread from the "name" parameter of XmlRep; on any other
                // result it stays unchanged.
                Text = XmlHelper.GetParam(XmlRep, "name");
            }
        }
    }
}
