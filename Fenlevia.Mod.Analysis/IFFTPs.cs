/*
 * An IFFT block for the analysis group that runs in the "mps-analysis" module and keeps its
 * settings in XmlRep. A new block gets one output port, with a fresh signal list and a properties
 * menu, and one input port. Whenever the document changes, the block clears the stored channel ids
 * "chn1" and "chn2" if their signals are gone. It also copies the sample rate of "chn1" onto the
 * output signal. Validation then flags any channel left at 0.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Analysis
{
	internal class IFFTPs : WorkPS
	{
		public IFFTPs()
		{
			Type = "Fenlevia.Analysis.PS.IFFT";
			Text = "IFFT";
			Group = StringResource.Analysis;
			Symbol = Resource.IFFT;
			Icon = Resource.IFFTIcon;
			IsSingleton = false;
		}

		public override string RuntimeModule
		{
			get { return "mps-analysis"; }
		}

		public override void OnLoadResources()
		{
			Text = "IFFT";
			Group = StringResource.Analysis;
		}

		public override void OnLoadXml()
		{
			base.OnLoadXml();
			// The context menu is set only by InitMenuForPort, so after loading it is attached
			// again to the first output port, which the XML must supply.
			InitMenuForPort(OutputPorts[0]);
		}

		public override void OnDefaultInit()
		{
			base.OnDefaultInit();

			Port port;

			port = new Port(
				new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset),
				"Fenlevia.Port.Out", false, true);

			// OnDocumentChanged and the port dialog both read this signal list.
			port.SignalList = Document.CreateSignalList();
			InitMenuForPort(port);
			AddPort(port);

			port = new Port(
				new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset),
				"Fenlevia.Port.In", true, false);
			AddPort(port);
        }

		public override string Description
		{
			get { return StringResource.IFFTPsDescription; }
		}

		protected override void OnDocumentChanged()
		{
		    uint chn1 = (uint)XmlHelper.GetParamNumber(XmlRep, "chn1");

			if (IsSignalInPortsAvailable(chn1, true, null) == false)
			{
				// A value of 0 marks the channel as unmapped, which OnValidate reports as an
				// error.
				XmlHelper.SetParamNumber(XmlRep, "chn1", "uint32_t", 0);
			}
			else
			{
				// Only the first output signal is updated: if the "chn1" object has a samplerate
				// of 48000, that child gets 48000.
				if (OutputPorts[0].SignalList != null && OutputPorts[0].SignalList.ChildNodes.Count > 0)
				{
				    double sr = XmlHelper.GetParamDouble(Document.GetXmlObjectById(chn1), "samplerate");
					XmlHelper.SetParamDouble(
						(XmlElement)OutputPorts[0].SignalList.ChildNodes[0],
						"samplerate", "double", sr);
				}
			}

			uint chn2 = (uint)XmlHelper.GetParamNumber(XmlRep, "chn2");

			if (IsSignalInPortsAvailable(chn2, true, null) == false)
			{
				XmlHelper.SetParamNumber(XmlRep, "chn2", "uint32_t", 0);
			}
		}

		public override void OnPortDoubleClick(Port port)
		{
			base.OnPortDoubleClick(port);

			if (port.IsInput)
			{
				return;
			}

			// The handler ignores its arguments, so passing nulls opens the same dialog as the
			// menu item.
			OnPropertyDataPort(null, null);
		}

		private void InitMenuForPort(Port port)
		{
			port.ContextMenuStrip = new ContextMenuStrip();
			port.ContextMenuStrip.Tag = port;

			ToolStripMenuItem menu = new ToolStripMenuItem(StringResource.MenuProperties);
			menu.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
			menu.Click += OnPropertyDataPort;
			port.ContextMenuStrip.Items.Add(menu);
		}

		protected void OnPropertyDataPort(object sender, EventArgs e)
		{
			// This is always the first output port, whichever port's menu was clicked.
			Port port = OutputPorts[0];
			PortDlg dlg = new PortDlg(Document, port.SignalList, XmlRep);
			dlg.ShowDialog();
		}

		protected override void OnValidate(List<ValidationInfo> valInfoList)
		{
			base.OnValidate(valInfoList);

		    uint chn1 = (uint)XmlHelper.GetParamNumber(XmlRep, "chn1");
            uint chn2 = (uint)XmlHelper.GetParamNumber(XmlRep, "chn2");

			// Either or both channels being unmapped yields a single error entry.
			if (chn1 == 0 || chn2 == 0)
			{
				valInfoList.Add(
					new ValidationInfo(string.Format(StringResource.SigMappedErr, Text), ValidationInfo.InfoType.Error));
			}
		}

		public override void OnHelpRequested()
		{
			Document.ShowHelp(Site, 980);
		}

		protected override void OnProperties(object sender, EventArgs e)
		{
			IFFTPsDlg dlg = new IFFTPsDlg(Document,
				InputPorts[0].SignalList, XmlRep);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The caption is refreshed only on OK, from the "name" parameter the dialog may
				// have changed.
				Text = XmlHelper.GetParam(XmlRep, "name");
			}
		}
	}
}
