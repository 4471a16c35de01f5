/*
 * A source station whose one output port carries the signals that its property dialog defines. A
 * new instance builds that port with an empty signal list in OnDefaultInit. A loaded instance
 * takes the port that base.OnLoadXml restores, and both paths give the port the same context menu.
 * The menu item and a double click on a port open a list of the output signals. The properties
 * dialog edits the station settings together with the output port's signal list. Both handlers
 * assume the output port is OutputPorts[0].
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.FGen
{
    // A source: its output port carries the signals it generates, it has no input
    internal class FunctionGenPS : WorkPS
    {
        public FunctionGenPS()
            : base()
        {
            // Document.AddStation compares this Type to decide whether a singleton already exists,
            // and a loaded file names the station by it.
            Type = "Fenlevia.FGen.PS.FunctionGen";
            Text = StringResource.FunctionGen;
            Group = StringResource.Generator;
            Symbol = Resource.FunctionGen;
            Icon = Resource.FunctionGenIcon;

            // Any number of function generators can be placed; AddStation only refuses a second
            // instance of a singleton station.
            IsSingleton = false;
        }

        // Runtime module
        public override string RuntimeModule
        {
            get
            {
                // Name of the module that runs this station.
                return "mps-fgen";
            }
        }

        public override void OnLoadResources()
        {
            Text = StringResource.FunctionGen;
            Group = StringResource.Generator;
        }

        public override void OnLoadXml()
        {
            base.OnLoadXml();
            // The menu is a WinForms object built in code, so it is attached again to the output
            // port that base.OnLoadXml restored.
            InitMenuForPort(OutputPorts[0]);
        }

        public override void OnDefaultInit()
        {
            base.OnDefaultInit();

            // Output port
            Port pt = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset),
                Port.PORT_OUT_TYPE, false, true);

            // Starts with an empty signal list element that carries its own object ID;
            // FunctionGenDlg fills it.
            pt.SignalList = Document.CreateSignalList();
            InitMenuForPort(pt);
            AddPort(pt);
        }

        private void InitMenuForPort(Port port)
        {
            port.ContextMenuStrip = new ContextMenuStrip();
            // The menu carries its port in Tag, although OnPropertyDataPort reads OutputPorts[0]
            // instead.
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
                return StringResource.FunctionGenPsDescription;
            }
        }

        // Notify port double click
        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);
            // Any double-clicked port opens the output signal list, since this station has no
            // other port.
            OnPropertyDataPort(null, null);
        }

        // Signals of the output port
        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            // Lists the output signals without editing them.
            SignalViewDlg dlg = new SignalViewDlg(OutputPorts[0].SignalList, Document);
            dlg.ShowDialog();
        }

        // Help
        public override void OnHelpRequested()
        {
            // Opens the help topic for this station, with Site as the parent control.
            Document.ShowHelp(Site, 1110);
        }

        // Properties
        protected override void OnProperties(object sender, EventArgs e)
        {
            // The dialog edits XmlRep and the output signal list; after OK the station's caption
            // is refreshed from the stored "name" parameter.
            FunctionGenDlg dlg = new FunctionGenDlg(Document, XmlRep, OutputPorts[0].SignalList);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Text = XmlHelper.GetParam(XmlRep, "name");
            }
        }
    }
}
