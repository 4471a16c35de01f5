/*
 * Defines a scheme block with one output port and one input port. The output port owns its own
 * signal list and has a properties context menu. On each document change, the block prunes the
 * "sigMapping" parameter on the first output signal so that it only lists ids that
 * IsSignalInPortsAvailable accepts. Editing happens in BitGroupingDlg, which is given both ports'
 * signal lists, and the block's caption is reread from "name" when that dialog returns OK.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    class BitGroupingPS : WorkPS
    {
        public BitGroupingPS()
        {
            Type = "Fenlevia.Calculation.PS.BitGrp";
            Text = StringResource.BitGrouping;
            Group = StringResource.Calculation;
            Symbol = Resource.BitGroupingImg;
            Icon = Resource.BitGroupingIcon;
            IsSingleton = false;
        }

        public override string RuntimeModule
        {
            get { return "mps-calculation"; }
        }

        public override void OnLoadResources()
        {
            Text = StringResource.BitGrouping;
            Group = StringResource.Calculation;
        }

        [SuppressMessage("Microsoft.Reusability", "CA1806:DoNotIgnoreMethodResults", Justification = "Value is copied into ports")]
        public override void OnDefaultInit()
        {
            base.OnDefaultInit();

            // The output port is added first, so OutputPorts[0] is this port. It is placed right
            // of the block's rectangle and gets a fresh signal list from the Document.
            Port port = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset), "Fenlevia.Port.Out", false, true);
            port.SignalList = Document.CreateSignalList();
            InitMenuForPort(port);
            AddPort(port);

            // The input port is given no signal list here, which is why OnDocumentChanged handles
            // a null InputPorts[0].SignalList.
            port = new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset), "Fenlevia.Port.In", true, false);
            AddPort(port);
        }

        public override void OnLoadXml()
        {
            base.OnLoadXml();
            // The context menu is built in code, so it is rebuilt after loading.
            InitMenuForPort(OutputPorts[0]);
        }

        public override string Description
        {
            get { return StringResource.BitGroupingDescr; }
        }

        private void InitMenuForPort(Port port)
        {
            port.ContextMenuStrip = new ContextMenuStrip();
            // Tag holds the port the menu belongs to.
            port.ContextMenuStrip.Tag = port;
            ToolStripMenuItem item = new ToolStripMenuItem(StringResource.MenuProperties);
            item.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            item.Click += new EventHandler(OnPropertyDataPort);
            port.ContextMenuStrip.Items.Add(item);
        }

        protected override void OnDocumentChanged()
        {
            if (InputPorts.Count == 0)
                return;

            Port port = InputPorts[0];

            // Only the first child of the output signal list carries the mapping. With no children
            // there is nothing to prune.
            if (OutputPorts[0].SignalList.ChildNodes.Count == 0)
                return;
            XmlElement signalElement = (XmlElement)OutputPorts[0].SignalList.ChildNodes[0];

            if (port.SignalList == null)
            {
                // With no input signals, the whole mapping is reset to an empty string.
                XmlHelper.SetParam(signalElement, "sigMapping", "string", "");
                return;
            }

            string sigMapping = XmlHelper.GetParam(signalElement, "sigMapping");
            if (sigMapping == "")
                return;
            // Entries are separated by ';', and the first comma field of each entry is a signal
            // id. For example, with "5,a;9,b;" and id 9 unavailable, the loop keeps "5,a;" and the
            // trim gives "5,a".
            string[] buffer = sigMapping.Split(';');

            StringBuilder sb = new StringBuilder();
            foreach (string item in buffer)
            {
                if (item == "")
                    continue;
                uint signalId = Convert.ToUInt32(item.Split(',')[0]);
                if (IsSignalInPortsAvailable(signalId, true, null))
                {
                    sb.Append(item);
                    sb.Append(";");
                }
            }
            // If no entry survives, an empty mapping is stored.
            string newSigMapping = sb.ToString().TrimEnd(';');

            XmlHelper.SetParam(signalElement, "sigMapping", "string", newSigMapping);
            return;
        }

        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);
            // Double-clicking the input port does nothing beyond the base behaviour.
            if (port.IsInput) return;
            OnPropertyDataPort(null, null);
        }

        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            SignalViewDlg dlg = new SignalViewDlg(OutputPorts[0].SignalList, Document);
            dlg.ShowDialog();
        }

        public override void OnHelpRequested()
        {
            Document.ShowHelp(this.Site, 1480);
        }

        protected override void OnProperties(object sender, EventArgs e)
        {
            // The dialog reads the input signals and edits the output signals and XmlRep.
            BitGroupingDlg dlg = new BitGroupingDlg(Document, XmlRep, InputPorts[0].SignalList, OutputPorts[0].SignalList);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Text = XmlHelper.GetParam(XmlRep, "name");
            }
        }
    }
}
