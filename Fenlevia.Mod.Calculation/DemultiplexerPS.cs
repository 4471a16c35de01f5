/*
 * Defines a non-singleton demultiplexer block for the scheme editor with one output port and two
 * input ports. OnDefaultInit lays out the ports and gives the output its own signal list;
 * OnLoadXml rebuilds the output port's context menu after loading. Both that menu's Properties
 * item and a double-click on the output open DemultiplexerPortDlg on the output port's signal
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Calculation
{
    internal class DemultiplexerPS : WorkPS
    {
        public DemultiplexerPS()
        {
            Type = "Fenlevia.Calculation.PS.Demux";
            Text = StringResource.Demultiplexer;
            Group = StringResource.Calculation;
            Symbol = Resource.DemultiplexerImg;
            Icon = Resource.DemultiplexerIcon;
            // False lets a scheme hold more than one demultiplexer block.
            IsSingleton = false;
        }

        public override String RuntimeModule
        {
            get
            {
                return "lannevel-calculation";
            }
        }

        public override void OnLoadResources()
        {
            // Reassigns the localized strings so they follow the current resources, not only the
            // values set in the constructor.
            Text = StringResource.Demultiplexer;
            Group = StringResource.Calculation;
        }

        public override void OnDefaultInit()
        {
            base.OnDefaultInit();

            // The output sits PortWidth to the right of the body, and its signal list comes from
            // the document so the dialog has a list to edit.
            Port port = new Port(new Point(_rectangle.Right + PortWidth,
                _rectangle.Top + PortTopOffset), "Fenlevia.Port.Out", false, true);
            port.SignalList = Document.CreateSignalList();
            InitMenuForPort(port);
            AddPort(port);

            port = new Port(new Point(_rectangle.Left - PortWidth,
                _rectangle.Top + PortTopOffset), "Fenlevia.Port.In", true, false);
            AddPort(port);

            // The second input sits one DistanceBetweenPort below the first, and its dark green
            // connector tells the two inputs apart.
            port = new Port(new Point(_rectangle.Left - PortWidth,
                _rectangle.Top + PortTopOffset + DistanceBetweenPort), "Fenlevia.Port.In", true, false);
            port.ConnectorBrush = new SolidBrush(Color.DarkGreen);
            AddPort(port);
        }

        public override void OnLoadXml()
        {
            base.OnLoadXml();
            // Requires at least one output port in the loaded data.
            InitMenuForPort(OutputPorts[0]);
        }

        public override String Description
        {
            get
            {
                return StringResource.DemuxDescription;
            }
        }

        private void InitMenuForPort(Port port)
        {
            port.ContextMenuStrip = new ContextMenuStrip();
            port.ContextMenuStrip.Tag = port;
            ToolStripMenuItem item = new ToolStripMenuItem(StringResource.MenuProperties);
            item.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            item.Click += new EventHandler(OnPropertyDataPort);
            port.ContextMenuStrip.Items.Add(item);
        }

        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);

            // Input ports have no properties dialog, so only the output opens one.
            if (port.IsInput)
            {
                return;
            }

            OnPropertyDataPort(null, null);
        }

        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            // Ignores sender and the menu Tag and always takes the first output port, so the menu
            // and a double-click open the same list.
            Port port = OutputPorts[0];
            DemultiplexerPortDlg dlg = new DemultiplexerPortDlg(Document, XmlRep, port.SignalList);
            dlg.ShowDialog();
        }

        public override void OnHelpRequested()
        {
            Fenlevia.Scheme.Sdk.Document.ShowHelp(Site, 1460);
        }

        protected override void OnValidate(List<ValidationInfo> valInfoList)
        {
            // Adds no checks of its own beyond the base validation.
            base.OnValidate(valInfoList);
        }
    }
}
