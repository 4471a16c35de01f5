/*
 * Defines a two-level controller block for schemes, with two inputs on the left and one output on
 * the right. Default initialization or loading from XML attaches a properties context menu to the
 * output port. Validation requires the first input to be connected and each output to be connected
 * and to carry a non-empty signal list. Whenever the document changes, the sample rate of the
 * first signal on the first input is copied onto every signal of the first output. Double-clicking
 * the output port, or using its menu, opens the signal dialog for that output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using Fenlevia.Utils;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Controller
{
    internal class TwoLevelControllerPS : Fenlevia.Scheme.Sdk.WorkPS
    {
		public TwoLevelControllerPS()
		{
			Type = "Fenlevia.Controller.PS.TwoLevelCtrl";
			Text = StringResource.TwoLevelController;
			Group = StringResource.AutomaticControl;
			Symbol = Resource.TwoPointControllerImg;
			Icon = Resource.TwoPointController;
			IsSingleton = false;

		}

        public override string RuntimeModule
        {
            get { return "mps-controller"; }
        }

        #region Control serialization and deserialization

		/// <summary>
		/// The base call restores the ports first, so OutputPorts[0] exists before the context menu
		/// is rebuilt for it.
		/// </summary>
		public override void OnLoadXml ()
		{
			base.OnLoadXml();
			InitMenuForPort(OutputPorts[0]);
        }

		#endregion

        #region Resource event handlers

		public override void OnLoadResources()
		{
			Text = StringResource.TwoLevelController;
			Group = StringResource.AutomaticControl;
		}

        #endregion

		#region Control default initialization

		/// <summary>
		/// The output port is added first, which makes it OutputPorts[0], the port every other
		/// method uses. The two inputs follow it.
		/// </summary>
		public override void OnDefaultInit()
		{
			base.OnDefaultInit();

            Port port = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset),
                "Fenlevia.Port.Out", false, true);
            // A fresh signal list is created here; OnValidate reports an error if it is later null
            // or left empty.
            port.SignalList = Document.CreateSignalList();
            InitMenuForPort(port);
            AddPort(port);

			port = new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset), 
				"Fenlevia.Port.In", true, false);
			AddPort(port);

			// The second input sits DistanceBetweenPort below the first and is drawn in dark
			// green.
			port = new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset + DistanceBetweenPort),
				"Fenlevia.Port.In", true, false);
			port.ConnectorBrush = new SolidBrush(Color.DarkGreen);
			AddPort(port);
		}

		#endregion

		#region Control propertity and behaviors

		protected override void OnValidate (List<ValidationInfo> valInfoList)
		{
			// Only the first input is required; the second input is never checked.
			if(!InputPorts[0].Connected)
			{
                string message = string.Format(StringResource.InPortINotCon, "1", Text);
				valInfoList.Add(new ValidationInfo(message, ValidationInfo.InfoType.Error));
			}
			for (int i = 0; i < OutputPorts.Count; i++)
			{
			    Port port = OutputPorts[i]; 
			    // Messages use 1-based port numbers, so the output at i = 0 is reported as port
			    // "1".
			    int idx = i+1;
			    if (!port.Connected)
			    {
                    string message = string.Format(StringResource.OutPortINotCon, idx.ToString(), Text);
			        valInfoList.Add(new ValidationInfo(message, ValidationInfo.InfoType.Error));
			    }
			    if (port.SignalList == null)
			    {
                    string message = string.Format(StringResource.OutPortINoSigErr, idx.ToString(), Text);
			        valInfoList.Add(new ValidationInfo(message, ValidationInfo.InfoType.Error));
			    }
			    else if (port.SignalList.InnerText == "")
			    {
			        string message = string.Format(StringResource.OutPortINoSigErr, idx.ToString(), Text);
			        valInfoList.Add(new ValidationInfo(message, ValidationInfo.InfoType.Error));
			    }
			}
		}

        public override string Description
        {
            get { return StringResource.TwoLevelControllerDscr; }
        }

        private void InitMenuForPort(Port port)
        {
            port.ContextMenuStrip = new ContextMenuStrip();
            port.ContextMenuStrip.Tag = port;
            ToolStripMenuItem mi = new ToolStripMenuItem(StringResource.MenuProperties);
            mi.Font = new Font("Tahoma", (float)8.25, FontStyle.Bold);
            mi.Click += OnPropertyDataPort;
            port.ContextMenuStrip.Items.Add(mi);
        }

        /// <summary>
        /// Returns without changes when there is no input port, no signal list, or no signals. Only
        /// the first input's first signal is read.
        /// </summary>
        protected override void OnDocumentChanged()
        {
            // used controller time value for output signal
            if (InputPorts.Count == 0) return;
            Port port = InputPorts[0];
            if (port.SignalList == null) return;
            if (port.SignalList.ChildNodes.Count == 0) return;
            XmlElement elem = (XmlElement)port.SignalList.ChildNodes[0];
            // An element with object ID 0 stores another object's ID as its text, and that object
            // is looked up to read the sample rate.
            if (elem.GetObjectID() == 0) // ссылка на обьект
                elem = Document.GetXmlObjectById(Convert.ToUInt32(elem.InnerText));
            double time = elem.GetParamDouble("samplerate");
            // Assumes the first output's signal list is not null; every child gets the same value.
            foreach (XmlElement child in OutputPorts[0].SignalList.ChildNodes)
            {
                child.SetParamDouble("samplerate", "double", time);
            }
        }
        #endregion

        #region Control events and event handlers

        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);
            // Input ports get only the base handling.
            if (port.IsInput)
                return;
            OnPropertyDataPort(null, null);
        }

        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            // Always edits the first output's signals, whatever the sender, including the null
            // sender passed from OnPortDoubleClick.
            Port port = OutputPorts[0];
            TwoPointPortDlg dlg = new TwoPointPortDlg(base.Document, base.XmlRep, port.SignalList);
            dlg.ShowDialog();
        }

        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 1570);
        }

        protected override void OnProperties(object sender, EventArgs e)
        {
            TwoPointPSDlg dlg = new TwoPointPSDlg(Document, XmlRep, OutputPorts[0].SignalList);

            // The block's displayed text is refreshed from the "name" parameter only when the
            // dialog closes with OK.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Text = XmlRep.GetParam("name");
            }
        }
        #endregion
    }
}
