/*
 * Defines a signal control station that keeps a list of output signals, each tied to an input
 * signal by its inSignal parameter. On each document change, output signals whose source is no
 * longer available at the inputs are deleted, and the rest copy their source's sample rate.
 * Several instances may exist, and the output port carries a Properties context menu that is
 * rebuilt after XML loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Utils;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Event
{
	internal class SignalControlPS : WorkPS
	{
		public SignalControlPS()
			: base()
		{
			Type = "Fenlevia.Event.PS.Ctrl";
			Text = StringResource.Control;
			Group = StringResource.SignalControl;
			Symbol = Images.ControlImg;
			Icon = Images.ControlIcon;
			IsSingleton = false;
		}

		public override String RuntimeModule { get { return "mps-event"; } }

		public override void OnLoadResources()
		{
			Text = StringResource.Control;
			Group = StringResource.SignalControl;
		}

		public override void OnDefaultInit()
		{
			base.OnDefaultInit();

			// The output port sits one PortWidth right of the rectangle and owns a new signal list
			// created by the document.
			Port outPort = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset), "Fenlevia.Port.Out", false, true);
			outPort.SignalList = Document.CreateSignalList();
			InitMenuForPort(outPort);
			AddPort(outPort);

			Port inPort = new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset), "Fenlevia.Port.In", true, false);
			AddPort(inPort);
		}

		public override String Description
		{ get { return StringResource.ControlDescription; } }

		private void InitMenuForPort(Port port)
		{
			port.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
			// The menu's Tag holds the port, though the Properties handler always opens the first
			// output port.
			port.ContextMenuStrip.Tag = port;

			ToolStripMenuItem propertyItem = new ToolStripMenuItem(StringResource.MenuProperties);
			propertyItem.Font = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			propertyItem.Click += OnPropertyDataPort;
			port.ContextMenuStrip.Items.Add(propertyItem);
		}

		protected override void OnDocumentChanged()
		{
			// Nothing is pruned or updated while the station has no input port.
			if (InputPorts.Count == 0)
				return;

			Port outPort = OutputPorts[0];
			for (int i = 0; i < outPort.SignalList.ChildNodes.Count; i++)
			{
				XmlElement signalElement = (XmlElement)outPort.SignalList.ChildNodes[i];
				uint inputSignalID = (uint)XmlHelper.GetParamNumber(signalElement, "inSignal");
				// After a removal, i is stepped back so the following signal is not skipped when
				// the list shrinks.
				if (!IsSignalInPortsAvailable(inputSignalID, true, null))
				{
					Document.RemoveXmlObject(XmlHelper.GetObjectID(signalElement));
					i--;
				}
				else
				{
					// For example, an input signal with samplerate 1000 sets its output signal's
					// samplerate to 1000 as well.
					double sampleRate = XmlHelper.GetParamDouble(Document.GetXmlObjectById(inputSignalID), "samplerate");
					XmlHelper.SetParamDouble(signalElement, "samplerate", "double", sampleRate);
				}
			}
		}

		public override void OnPortDoubleClick(Port port)
		{
			base.OnPortDoubleClick(port);
			// Input ports keep only the base behaviour; double-clicking the output port opens the
			// signal view.
			if (port.IsInput)
				return;

			OnPropertyDataPort(null, null);
		}

		protected void OnPropertyDataPort(object sender, EventArgs e)
		{
			SignalViewDlg dlg = new SignalViewDlg(OutputPorts[0].SignalList, Document);
			dlg.ShowDialog();
		}

		public override void OnLoadXml()
		{
			base.OnLoadXml();
			// InitMenuForPort is otherwise reached only from OnDefaultInit, so the menu is
			// recreated here for loaded stations.
			InitMenuForPort(OutputPorts[0]);
		}

		public override void OnHelpRequested()
		{ Document.ShowHelp(Site, 1350); }

		protected override void OnValidate(List<ValidationInfo> valInfoList)
		{
			base.OnValidate(valInfoList);
		}

		protected override void OnProperties(Object sender, EventArgs e)
		{
			SignalControlDlg dlg = new SignalControlDlg(XmlRep, Document, InputPorts[0].SignalList, OutputPorts[0].SignalList);
			// The label is refreshed from the name parameter only when the dialog closes with OK.
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Text = XmlHelper.GetParam(XmlRep, "name");
			}
		}
	}
}
