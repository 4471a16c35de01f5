/*
 * Defines a scheme block with one output port and two input ports, where the output port holds a
 * list of signal entries and each entry points back at an input signal through its "inSignal"
 * parameter. The constructor sets the block's identity and images, and OnDefaultInit builds the
 * ports. OnDocumentChanged keeps the output list in step with the first input port. The port
 * context menu, a double-click on the output port and the properties command each open dialogs
 * over the same XML lists. OnValidate reports unconnected ports, an empty output list and
 * duplicated input signals.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;
using System.Collections;

namespace Fenlevia.Mod.Statistics
{
	/// <summary>
	///   подсчёт попаданий точки в заданное состояние
	/// </summary>
	class CounterPS : WorkPS
	{
		public CounterPS() : base()
		{
			// Type is the key that names this block kind, and RuntimeModule names the module that
			// runs it.
			Type = "Mp.Stat.PS.Count";
			Text = StringResource.Counter;
			Group = StringResource.Statistics;
			Symbol = Resource.CounterImg;
			Icon = Resource.CounterIcon;
			IsSingleton = false;
		}

		public override string RuntimeModule
		{
			get { return "mps-statistics"; }
		}

		/// <summary>
		/// Only the localized caption and group are refreshed here, so a language switch does not
		/// touch Type, images or ports.
		/// </summary>
		public override void OnLoadResources()
		{
			Text = StringResource.Counter;
			Group = StringResource.Statistics;
		}

		/// <summary>
		/// The context menu is a run-time WinForms object, so it is attached to the output port
		/// again after the base class has rebuilt the ports from XML.
		/// </summary>
		public override void OnLoadXml()
		{
			base.OnLoadXml();
			InitMenuForPort(OutputPorts[0]);
		}

		/// <summary>
		/// The output port is added first, on the right with a new empty signal list and its menu.
		/// Two input ports follow on the left, the second one DistanceBetweenPort lower and drawn
		/// with a dark green connector.
		/// </summary>
		public override void OnDefaultInit()
		{
			base.OnDefaultInit();
			Port port;
			port = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset),
				 "Mp.Port.Out", false, true);
			port.SignalList = Document.CreateSignalList();
			InitMenuForPort(port);
			AddPort(port);
			port = new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset),
				"Mp.Port.In", true, false);
			AddPort(port);
			port = new Port(new Point(_rectangle.Left - PortWidth,
				_rectangle.Top + PortTopOffset + DistanceBetweenPort),
				"Mp.Port.In", true, false);
			port.ConnectorBrush = new SolidBrush(Color.DarkGreen);
			AddPort(port);
		}

		public override string Description
		{
			get { return StringResource.CounterDescription; }
		}

		private void InitMenuForPort(Port port)
		{
			port.ContextMenuStrip = new ContextMenuStrip();
			// The menu's Tag points back at the port it belongs to.
			port.ContextMenuStrip.Tag = port;
			ToolStripMenuItem menuItem = new ToolStripMenuItem(StringResource.MenuProperties);
			menuItem.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
			menuItem.Click += OnPropertyDataPort;
			port.ContextMenuStrip.Items.Add(menuItem);
		}

		/// <summary>
		///   корректировка списка настроечных параметров сигналов
		///   при их изменении через окно посткомпонентных настроек
		/// </summary>
		protected override void OnDocumentChanged()
		{
			if (InputPorts.Count == 0)
			{
				return;
			}
			// Both the missing-input-port case and a null output list leave nothing to reconcile.
			XmlElement signalList = OutputPorts[0].SignalList;
			if (signalList == null)
			{
				return;
			}
			Port inputPort = InputPorts[0];
			// After each removal k is stepped back, so the entry that slides into slot k is still
			// checked. For example, with entries [A, B, C], removing B at k = 1 sets k to 0, and
			// the loop then reads C at index 1.
			for (int k = 0; k < signalList.ChildNodes.Count; k++)
			{
				XmlElement signal = (XmlElement)signalList.ChildNodes[k];
				uint signalID = (uint)XmlHelper.GetParamNumber(signal, "inSignal");
				XmlElement stateXmlObj = Document.GetXmlObjectById(signalID);
				if ((stateXmlObj == null) || (inputPort.SignalList == null))
				{
					// The entry is dropped when its source object is gone from the document or
					// when the input port has no signals to match it against.
					Document.RemoveXmlObject(signal); 
					k--;
					continue;
				}
				bool isFind = false;
				foreach (XmlElement s in inputPort.SignalList.ChildNodes)
				{
					XmlElement signalObj = s;
					// An input entry with object ID 0 is a reference whose text holds the real ID.
					// It is resolved first, so both kinds of entry are compared by element
					// reference.
					if (XmlHelper.GetObjectID(s) == 0)
					{
						signalObj = Document.GetXmlObjectById(Convert.ToUInt32(s.InnerText));
					}
					if (signalObj == stateXmlObj)
					{
						isFind = true;
						break;
					}
				}
				if (isFind == false)
				{
					Document.RemoveXmlObject(signal);
					k--;
					continue;
				}
				// период сэмплирования наследует порт
				double samplerate = XmlHelper.GetParamDouble(stateXmlObj, "samplerate");
				XmlHelper.SetParamDouble(signal, "samplerate", "double", samplerate);
			}
		}

		/// <summary>
		/// Only the output port opens the signal view; input ports get just the base behaviour.
		/// </summary>
		public override void OnPortDoubleClick(Port port)
		{
			base.OnPortDoubleClick(port);
			if (port.IsInput)
			{
				return;
			}
			OnPropertyDataPort(null, null);
		}

		protected void OnPropertyDataPort(object sender, EventArgs e)
		{
			SignalViewDlg dlg = new SignalViewDlg(OutputPorts[0].SignalList, Document);
			dlg.ShowDialog();
		}

		public override void OnHelpRequested()
		{
			Document.ShowHelp(Site, 1540);
		}

		protected override void OnProperties(object sender, EventArgs e)
		{
			// The dialog edits XmlRep together with the first input and output signal lists. On OK
			// the caption is reloaded from the "name" parameter.
			CounterDlg dlg = new CounterDlg(XmlRep, Document,
				InputPorts[0].SignalList, OutputPorts[0].SignalList);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Text = XmlHelper.GetParam(XmlRep, "name");
			}
		}

		protected override void OnValidate(List<ValidationInfo> valInfoList)
		{
			string mess;

			// проверка на соединённость входных портов
			Port inPort = InputPorts[0];
			int portNum = 1;
			if (inPort.Connected == false)
			{
				mess = String.Format(StringResource.InPortINotCon, portNum.ToString(), Text);
				valInfoList.Add(new ValidationInfo(mess, ValidationInfo.InfoType.Error));
			}
			// проверка на соединённость выходных портов
			Port outPort = OutputPorts[0];
			portNum = 1;
			if (outPort.Connected == false)
			{
				mess = String.Format(StringResource.OutPortINotCon, portNum.ToString(), Text);
				valInfoList.Add(new ValidationInfo(mess, ValidationInfo.InfoType.Error));
			}
			// проверка заполнения выходных портов сигналами
			if (outPort.SignalList == null)
			{
				mess = String.Format(StringResource.OutPortINoSigErr,
					portNum.ToString(), Text);
				valInfoList.Add(new ValidationInfo(mess, ValidationInfo.InfoType.Error));
			}
			else if (outPort.SignalList.InnerText == "")
			{
				mess = String.Format(StringResource.OutPortINoSigErr,
					portNum.ToString(), Text);
				valInfoList.Add(new ValidationInfo(mess, ValidationInfo.InfoType.Error));
			}
			// проверка входных портов
			Hashtable added = new Hashtable(); // для контроля добавления только 1-го предупреждения для дублированного параметра
			foreach (Port port in InputPorts)
			{
				if (port.SignalList != null)
				{
					foreach (XmlElement signal in port.SignalList.ChildNodes)
					{
						// проверка состоит в проверке наличия сигнала на одноименном входном и выходном порту
						uint signalID = XmlHelper.GetObjectID(signal);
						// ID 0 marks a reference entry, whose text carries the signal ID.
						if (signalID == 0)
						{
							signalID = Convert.ToUInt32(signal.InnerText);
						}
						// An error is raised only when IsSignalInPortsAvailable reports the
						// signal. The name shown comes from the object found by that ID.
						if (IsSignalInPortsAvailable(signalID, true, signal) &&
							added.ContainsKey(signalID) == false)
						{   // сигнал продублирован на входе
							XmlElement stateXmlObj = Document.GetXmlObjectById(signalID);
							mess = String.Format(StringResource.SigDupInInput,
								XmlHelper.GetParam(stateXmlObj, "name"), Text);
							valInfoList.Add(new ValidationInfo(mess, ValidationInfo.InfoType.Error));
							added.Add(signalID, true); 
						}
					}
				}
			}
		}
	} //class CounterPS
} // namespace Fenlevia.Mod.Statistics
