/*
 * Defines a scheme block with one output port, whose signal list holds converted signals, and one
 * input port. Each output signal names its source in a "fromSignal" parameter. On every document
 * change, OnDocumentChanged removes output signals whose source can no longer be found or is no
 * longer available. If the input port is absent, it removes all of them. The output port's context
 * menu and a double-click both open a SignalViewDlg. OnProperties opens SignalConvertPSDlg and
 * refreshes the caption from "name" on OK.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    class SignalConvertPS : WorkPS
    {
        public SignalConvertPS()
        {
            Type = "Fenlevia.Calculation.PS.SignalConvert";
            Text = StringResource.Convert;
            Group = StringResource.Calculation;
            Symbol = Resource.SignalConvertImg;
            Icon = Resource.SignalConvertIcon;
            IsSingleton = false;
        }

        public override string RuntimeModule
        {
            get { return "mps-calculation"; }
        }

        public override void OnLoadResources()
        {
            Text = StringResource.Convert;
            Group = StringResource.Calculation;
        }

        [SuppressMessage("Microsoft.Reusability", "CA1806:DoNotIgnoreMethodResults", Justification = "Value is copied into ports")]
        public override void OnDefaultInit()
        {
            base.OnDefaultInit();

            // Created first, so it is OutputPorts[0]. It owns a signal list created by the
            // Document.
            Port port = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset), "Fenlevia.Port.Out", false, true);
            port.SignalList = Document.CreateSignalList();
            InitMenuForPort(port);
            AddPort(port);

            port = new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset), "Fenlevia.Port.In", true, false);
            AddPort(port);
        }

        public override void OnLoadXml()
        {
            base.OnLoadXml();
            // The menu exists only in code, so it is recreated after loading.
            InitMenuForPort(OutputPorts[0]);
        }

        public override string Description
        {
            get { return StringResource.ConvertDescription; }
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

        protected override void OnDocumentChanged()
        {
            if (InputPorts.Count == 0)
            {
                // Without an input port, every output signal is removed. The loop always rereads
                // index 0, so it ends only because each RemoveXmlObject call takes the node out of
                // ChildNodes.
                if (OutputPorts.Count == 0)
                    return;
                while (OutputPorts[0].SignalList.ChildNodes.Count != 0)
                    Document.RemoveXmlObject((XmlElement)OutputPorts[0].SignalList.ChildNodes[0]);
                return;
            }

            Port port = InputPorts[0];

            // Count is reread on every pass because removals shrink the list.
            for (int i = 0; i < OutputPorts[0].SignalList.ChildNodes.Count; i++)
            {
                XmlElement signalElement = (XmlElement)OutputPorts[0].SignalList.ChildNodes[i];
                uint signalId = (uint)XmlHelper.GetParamNumber(signalElement, "fromSignal");

                // A signal is dropped when its "fromSignal" id no longer resolves in the Document
                // or when the input port has no signal list.
                if (Document.GetXmlObjectById(signalId) == null || port.SignalList == null)
                {
                    Document.RemoveXmlObject(signalElement);
                    // Steps back so the node that slid into this slot is checked. For example,
                    // with three signals and index 1 removed, i becomes 0, then 1 again, which is
                    // now the former third signal.
                    i--;
                }
                else
                {
                    if (IsSignalInPortsAvailable(signalId, true, null) == false)
                    {
                        Document.RemoveXmlObject(signalElement);
                        i--;
                    }
                }
            }
        }

        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);
            if (port.IsInput) return;
            OnPropertyDataPort(null, null);
        }

        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            SignalViewDlg dlg = new SignalViewDlg(OutputPorts[0].SignalList, Document);
            dlg.ShowDialog();
            // The modal dialog is disposed once it closes.
            dlg.Dispose();
        }

        public override void OnHelpRequested()
        {
            Document.ShowHelp(this.Site, 1400);
        }

        protected override void OnProperties(object sender, EventArgs e)
        {
            // The argument order differs from BitGroupingDlg: XmlRep comes before Document.
            SignalConvertPSDlg dlg = new SignalConvertPSDlg(this.XmlRep,
                this.Document, this.InputPorts[0].SignalList, this.OutputPorts[0].SignalList);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.Text = XmlHelper.GetParam(this.XmlRep, "name");
            }
            dlg.Dispose();
        }
    }
}
