/*
 * Defines a diagram calculation block whose output port carries signals, each taken from the input
 * port's signals. A new block gets one output port on the right with its own signal list and a
 * Properties menu, plus one input port on the left; loading from XML only reattaches that menu.
 * Whenever the document changes, the output list is pruned against the input port and each
 * remaining signal takes its source's sample rate. The properties dialog edits the block's XML,
 * while double-clicking the output port or using its menu opens a read-only signal view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
using System.Xml;

namespace Fenlevia.Mod.Calculation
{
	class BitExtractionPS : WorkPS
	{
		public BitExtractionPS()
		{
			this.Type = "Fenlevia.Calculation.PS.BitEx";
			this.Text = StringResource.BitExtraction;
			this.Group = StringResource.Calculation;
			this.Symbol = Resource.BitExtractionImg;
			this.Icon = Resource.BitExtractionIcon;
			this.IsSingleton = false;
		}

	    public override string RuntimeModule
	    {
	        get
	        {
				return "mps-calculation";
	        }
	    }

	    public override void OnLoadResources()
        {
            Text = StringResource.BitExtraction;
            Group = StringResource.Calculation;
        }

        public override void OnDefaultInit()
        {
            base.OnDefaultInit();
            // Only the output port gets a signal list from the document here; the input port is
            // added without one.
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
            // Ports restored by the base load get no context menu from it, so the output port's
            // Properties item is added again here.
            InitMenuForPort(OutputPorts[0]);
        }

        public override string Description
        {
            get
            {
                return StringResource.BitExtractionDescription;
            }
        }

        /// <summary>
        /// Each output signal names its source through its "inSignal" id. It is dropped when that
        /// id resolves to nothing, when the input port has no signal list, or when the source is
        /// not among the input port's signals.
        /// </summary>
        protected override void OnDocumentChanged()
        {
            if (InputPorts.Count == 0)
                return;

            XmlElement outList = OutputPorts[0].SignalList;
            if (outList == null)
                return;

            Port inputPort = InputPorts[0];
            for (int i = 0; i < outList.ChildNodes.Count; i++)
            {
                XmlElement outSignal = (XmlElement)outList.ChildNodes[i];
                var signalId = (uint)XmlHelper.GetParamNumber(outSignal, "inSignal");
                XmlElement inSignal = Document.GetXmlObjectById(signalId);
                if (inSignal == null || inputPort.SignalList == null)
                {
                    Document.RemoveXmlObject(outSignal);
                    // Stepping back keeps the next sibling from being skipped once the removed
                    // element leaves outList: removing index 2 of 5 moves the old index 3 to index
                    // 2.
                    i--;
                    continue;
                }

                bool found = false;
                foreach (XmlElement inputSignal in inputPort.SignalList.ChildNodes)
                {
                    XmlElement refSig = inputSignal;
                    // An input entry with object ID 0 is a reference whose text holds the real
                    // signal's id, so it is resolved before the identity comparison below.
                    if (XmlHelper.GetObjectID(inputSignal) == 0)
                        refSig = Document.GetXmlObjectById(Convert.ToUInt32(inputSignal.InnerText));
                    if (refSig == inSignal)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    Document.RemoveXmlObject(outSignal);
                    i--;
                    continue;
                }

                // Re-copied on every change so the output follows later edits to the source's
                // sample rate.
                double sampleRateVal = XmlHelper.GetParamDouble(inSignal, "samplerate");
                XmlHelper.SetParamDouble(outSignal, "samplerate", "double", sampleRateVal);
            }
        }

        void InitMenuForPort(Port port)
        {
            port.ContextMenuStrip = new ContextMenuStrip();
            port.ContextMenuStrip.Tag = port;
            var item = new ToolStripMenuItem(StringResource.MenuProperties)
            {
                Font = new Font("Tahoma", 8.25f, FontStyle.Bold)
            };
            item.Click += OnPropertyDataPort;
            port.ContextMenuStrip.Items.Add(item);
        }

        protected override void OnProperties(Object sender, EventArgs e)
        {
            // On OK the dialog has already written its changes into XmlRep, so only the shown name
            // is refreshed from the "name" parameter and the site redrawn.
            BitExtractionDlg dlg = new BitExtractionDlg(XmlRep, Document, InputPorts[0].SignalList, OutputPorts[0].SignalList);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Text = XmlHelper.GetParam(XmlRep, "name");
                Site.Invalidate();
            }

        }

        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);
            // Input ports get only the base double-click handling.
            if (port.IsInput)
                return;
            OnPropertyDataPort(null, null);
        }

        protected void OnPropertyDataPort(Object sender, EventArgs e)
        {
            SignalViewDlg dlg = new SignalViewDlg(OutputPorts[0].SignalList, Document);
            dlg.ShowDialog();
        }
        

        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 1470);
        }

		protected override void OnValidate(List<ValidationInfo> valInfoList)
		{
			base.OnValidate(valInfoList);
		}

    }
}
