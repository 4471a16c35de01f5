/*
 * Sets up a multiplexer block with one output port and two input ports; the second input is drawn
 * lower and with a dark green connector. The block's chosen signals live in its signals parameter
 * as a semicolon-separated list of ids. After each document change that list is pruned to ids
 * still found among the first input port's signals. Validation reports an error when fewer than
 * two ids remain. The output port's Properties menu or a double-click opens the signal dialog, and
 * the block's own properties dialog renames it on OK.
 */
using System; 

using System.Text;

using System.Drawing;

using System.Drawing.Drawing2D;

using System.Windows.Forms; 

using System.Collections.Generic;

using System.Xml; 

using Fenlevia.Utils;

using Fenlevia.Scheme.Sdk;



namespace Fenlevia.Mod.Calculation
{
    class MultiplexerPS : WorkPS
    {
        public MultiplexerPS()
        {
            Type = "Mp.Calculation.PS.Mux";
            
            Text = StringResource.Multiplexer;
            Group = StringResource.Calculation;
            Symbol = Resource.MultiplexerImg;
            Icon = Resource.MultiplexerIcon;
            IsSingleton = false;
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
            Text = StringResource.Multiplexer;
            Group = StringResource.Calculation;
        }

        /// <summary>
        /// Both inputs are stacked on the left, with the second placed DistanceBetweenPort below
        /// the first.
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

            Port p3 = new Port(
                        new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset + DistanceBetweenPort),
                        "Mp.Port.In",
                        true,
                        false);
            p3.ConnectorBrush = new SolidBrush(Color.DarkGreen);
            
            AddPort(p3);
        }

        /// <summary>
        /// A block loaded from XML gets the same Properties context menu on its output port that
        /// OnDefaultInit attaches to a new block.
        /// </summary>
        public override void OnLoadXml()
        {
            base.OnLoadXml();
            InitMenuForPort(OutputPorts[0]);
        }

        public override string Description
        {
            get
            {
                return StringResource.MuxDescription;
            }
        }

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
        /// Rebuilds the signals parameter, keeping in their original order only the ids whose
        /// object exists and appears in the first input port's list. For example, with signals
        /// "5;7;9" and signal 7 no longer on that input, the result is "5;9". If the input port has
        /// no signal list, every id is dropped and an empty string is written.
        /// </summary>
        protected override void OnDocumentChanged()
        {
            if (InputPorts.Count == 0)
                return; 

            Port inputPort = InputPorts[0];

            string paramSignals = XmlHelper.GetParam(XmlRep, "signals");
            // An empty parameter would split into one empty string, which Convert.ToUInt32 cannot
            // parse, so the method stops here and leaves the parameter as it is.
            if (paramSignals == "")
                return;

            string[] splitSignals = paramSignals.Split(';');
            StringBuilder strSignals = new StringBuilder(); 
            foreach (string strId in splitSignals)
            {
                uint Id = Convert.ToUInt32(strId);

                XmlElement outXmlObject = Document.GetXmlObjectById(Id);
                if (outXmlObject == null || inputPort.SignalList == null)
                    continue; 

                bool hasXmlObject = false;
                foreach (XmlElement inXmlElement in inputPort.SignalList)
                {
                    XmlElement inXmlObject = inXmlElement;
                    // An input entry with object id 0 is a reference whose inner text holds the
                    // real signal's id, so it is resolved before the identity comparison.
                    if (XmlHelper.GetObjectID(inXmlElement) == 0)
                        inXmlObject = Document.GetXmlObjectById(
                                        Convert.ToUInt32(inXmlElement.InnerText));
                    if (inXmlObject == outXmlObject)
                    {
                        hasXmlObject = true;
                        break;
                    }
                }

                if (hasXmlObject)
                {
                    strSignals.Append(strId);
                    strSignals.Append(";");
                }
            }

            // Each kept id is followed by a separator, so the last one is trimmed. If nothing was
            // kept, the result is an empty string.
            string GoodParamSignals = strSignals.ToString().TrimEnd(';'); 
           
            XmlHelper.SetParam(XmlRep, "signals", "string", GoodParamSignals);
        }

        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);
            // Only the output port opens the signal dialog on double-click; input ports get just
            // the base behaviour.
            if (port.IsInput)
                return;
            OnPropertyDataPort(null, null);

        }

        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            // The dialog receives XmlRep as well as the output signal list, so it has the block's
            // parameters, such as signals, at hand.
            SignalDlg dlg = new SignalDlg(OutputPorts[0].SignalList, Document, XmlRep);
            dlg.ShowDialog(); 
        }

        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 1450); 
        }

        /// <summary>
        /// An empty list and a single id raise the same error. For example, "5" splits into one
        /// part and fails, while "5;9" passes.
        /// </summary>
        protected override void OnValidate(List<ValidationInfo> valInfoList)
        {
            base.OnValidate(valInfoList);
            string paramSignals = XmlHelper.GetParam(XmlRep, "signals");
            if (paramSignals == "")
            {
                string str = string.Format(StringResource.MeanNPSErr, Text);
                valInfoList.Add(new ValidationInfo(str, ValidationInfo.InfoType.Error));
                return;
            }
            if (paramSignals.Split(';').Length < 2)
            {
                string str = string.Format(StringResource.MeanNPSErr, Text);
                valInfoList.Add(new ValidationInfo(str, ValidationInfo.InfoType.Error));
            }
        }

        protected override void OnProperties(object sender, EventArgs e)
        {
            // The dialog is given only the first input port's signal list, not the second's.
            MultiplexerDlg dlg = new MultiplexerDlg(
                XmlRep,
                Document,
                InputPorts[0].SignalList);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Text = XmlHelper.GetParam(XmlRep, "name"); 
            }
        }
    }
}
