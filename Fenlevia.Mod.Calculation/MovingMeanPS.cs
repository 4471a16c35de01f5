/*
 * Sets up a moving-mean block for the scheme editor. The block has one output port, which gets a
 * signal list from the document, and one input port. The output port has a Properties menu that
 * opens its signal dialog. After each document change, the output signals are matched to the
 * input. Any output whose source has gone is dropped, and each remaining output takes its sample
 * rate and physical range from its source.
 */
using System; 


using System.Drawing;

using System.Drawing.Drawing2D;

using System.Windows.Forms; 


using System.Xml; 

using Fenlevia.Utils;

using Fenlevia.Scheme.Sdk; 

namespace Fenlevia.Mod.Calculation
{
    class MovingMeanPS : WorkPS
    {
        public MovingMeanPS()
        {
            Type = "Mp.Calculation.PS.MovingMean";
            
            Text = StringResource.MovingMean;
            Group = StringResource.Calculation;
            Symbol = Resource.MovingMeanImg;
            Icon = Resource.MovingMeanIcon;
            IsSingleton = false;
        }

        /// <summary>
        /// A block loaded from XML gets the same Properties context menu on its output port that
        /// OnDefaultInit attaches to a new block. OutputPorts[0] must therefore exist once
        /// base.OnLoadXml returns.
        /// </summary>
        public override void OnLoadXml()
        {
            base.OnLoadXml();
            InitMenuForPort(OutputPorts[0]);
        }

        public override string RuntimeModule
        {
            get 
            {
                return "mps-calculation"; 
            }
        }

        /// <summary>
        /// Reloads the localized caption and group, the same two strings the constructor sets.
        /// </summary>
        public override void OnLoadResources()
        {
            Text = StringResource.MovingMean;
            Group = StringResource.Calculation;
        }

        /// <summary>
        /// The output port sits to the right of the block and the input port to the left, at the
        /// same height. Only the output port is given a new signal list from the document here.
        /// </summary>
        public override void OnDefaultInit()
        {
            base.OnDefaultInit();

            Port p1 = new Port(
                        new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset),
                        "Mp.Port.Out",
                        false,
                        true);

            p1.SignalList = Document.CreateSignalList();
            InitMenuForPort(p1);
            AddPort(p1);
 
            Port p2 = new Port(
                        new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset),
                        "Mp.Port.In",
                        true,
                        false);

            AddPort(p2);
        }


        public override string Description
        {
            get
            {
                return StringResource.MovingMeanDescription;
            }
        }

        /// <summary>
        /// Builds a one-item context menu whose bold Properties entry opens the output-signal
        /// dialog. The menu's Tag points back at the port.
        /// </summary>
        private void InitMenuForPort(Port port)
        {
            port.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            port.ContextMenuStrip.Tag = port;
            System.Windows.Forms.ToolStripMenuItem menuItem1 = new System.Windows.Forms.ToolStripMenuItem(StringResource.MenuProperties);
            menuItem1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            menuItem1.Click += new System.EventHandler(this.OnPropertyDataPort);
            port.ContextMenuStrip.Items.Add(menuItem1);
        }

        
        /// <summary>
        /// Each output signal names its source by the id in its inSignal parameter. An output is
        /// removed when that source no longer exists, when the input port has no signal list, or
        /// when the source is not among the input port's signals.
        /// </summary>
        protected override void OnDocumentChanged()
        {
            if (InputPorts.Count == 0)
                return;

            XmlElement outputSignalList = OutputPorts[0].SignalList;
            if (outputSignalList == null)
                return;

            Port inputPort = InputPorts[0];

            for (int i = 0; i < outputSignalList.ChildNodes.Count; ++i)
            {
                XmlElement outSignal = (XmlElement)outputSignalList.ChildNodes[i];
                uint signalId = (uint)XmlHelper.GetParamNumber(outSignal, "inSignal");
                XmlElement sourceSignal = Document.GetXmlObjectById(signalId);
                if (sourceSignal == null || inputPort.SignalList == null)
                {
                    Document.RemoveXmlObject(outSignal);
                    // Stepping i back keeps the next child from being skipped once the removed
                    // element leaves ChildNodes.
                    --i;
                    continue;
                }

                bool hasXmlObject = false;
                foreach (XmlElement inXmlElement in inputPort.SignalList)
                {
                    XmlElement inXmlObject = inXmlElement;
                    // An input entry with object id 0 is a reference: its inner text holds the id
                    // of the real signal, which is looked up before comparing.
                    if (XmlHelper.GetObjectID(inXmlElement) == 0)
                        inXmlObject = Document.GetXmlObjectById(
                                        Convert.ToUInt32(inXmlElement.InnerText));
                    // The match is by element identity, so the source must be the very object that
                    // the input entry resolves to.
                    if (inXmlObject == sourceSignal)
                    {
                        hasXmlObject = true;
                        break;
                    }
                }

                if (!hasXmlObject)
                {
                    Document.RemoveXmlObject(outSignal);
                    --i;
                    continue;
                }
                // A kept output copies samplerate, physMin and physMax from its source, so these
                // three parameters follow any change made upstream.
                double paramValue = XmlHelper.GetParamDouble(sourceSignal, "samplerate");
                XmlHelper.SetParamDouble(outSignal, "samplerate", "double", paramValue);

                double minValue = XmlHelper.GetParamDouble(sourceSignal, "physMin");
                double maxValue = XmlHelper.GetParamDouble(sourceSignal, "physMax");
                XmlHelper.SetParamDouble(outSignal, "physMin", "double", minValue);
                XmlHelper.SetParamDouble(outSignal, "physMax", "double", maxValue);
            }
        }


        /// <summary>
        /// Double-clicking the output port opens the same signal dialog as its Properties menu.
        /// Input ports get only the base behaviour.
        /// </summary>
        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);
            if (port.IsInput)
                return;
            OnPropertyDataPort(null, null);

        }

        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            // sender and e are not used, which lets OnPortDoubleClick pass nulls.
            SignalViewDlg dlg = new SignalViewDlg(OutputPorts[0].SignalList, Document);
            dlg.ShowDialog(); 
        }

        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 1410); 
        }

        protected override void OnProperties(object sender, EventArgs e)
        {
            MovingMeanDlg dlg = new MovingMeanDlg(
                XmlRep,
                Document,
                InputPorts[0].SignalList, 
                OutputPorts[0].SignalList);

            // On OK the caption is refreshed from the name parameter in XmlRep, the block XML that
            // was handed to the dialog.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Text = XmlHelper.GetParam(XmlRep, "name"); 
            }
        }
    }
}
