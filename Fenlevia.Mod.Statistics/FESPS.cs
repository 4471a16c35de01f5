/*
 * Defines a scheme block whose output port carries signal entries, each linked to an input signal
 * through the "inSignal" parameter. The constructor sets its type from StatisticsModule, along
 * with its captions and images. OnDefaultInit creates one output port and two input ports, and
 * OnLoadXml puts the output port's context menu back after loading. OnDocumentChanged removes
 * output entries whose source signal is gone or no longer on the first input port, and copies each
 * source's "samplerate". The menu, a double-click on the output port and the properties command
 * open dialogs over these XML lists and dispose of them afterwards.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Statistics
{
   /// <summary>
   ///   подсчёт функции распределения случайного дискретного процесса
   /// </summary>
   class FESPS : WorkPS
   {
      public FESPS() : base()
      {
         Type = StatisticsModule.PS_FES_TYPE;
         Text = StringResource.FESName;
         Group = StringResource.Statistics;
         Symbol = Resource.FesImg;
         Icon = Resource.FesIcon;
         IsSingleton = false;
      }
      
      public override string RuntimeModule
      {
         get { return StatisticsModule.MODULE_NAME; }
      }

      /// <summary>
      /// The captions are reloaded from localized resources, so the block text follows the current
      /// language.
      /// </summary>
      public override void OnLoadResources()
      {
         Text = StringResource.FESName;
         Group = StringResource.Statistics; 
      }

      public override void OnLoadXml()
      {
         // The base class restores the ports first, so OutputPorts[0] exists before its menu is
         // rebuilt.
         base.OnLoadXml();

         InitMenuForPort(OutputPorts[0]);
      }

      public override void OnDefaultInit()
      {
         base.OnDefaultInit();

         Port port;
         // The output port is created first and gets an empty signal list from the document. The
         // inputs follow, the second placed DistanceBetweenPort lower with a dark green connector.
         port = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset),
             Port.PORT_OUT_TYPE, false, true);
         port.SignalList = Document.CreateSignalList();
         InitMenuForPort(port);
         AddPort(port);

         port = new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset),
            Port.PORT_IN_TYPE, true, false);
         AddPort(port);
         port = new Port(new Point(_rectangle.Left - PortWidth,
            _rectangle.Top + PortTopOffset + DistanceBetweenPort),
            Port.PORT_IN_TYPE, true, false);
         port.ConnectorBrush = new SolidBrush(Color.DarkGreen);
         AddPort(port);
      }

      public override string Description
      {
         get { return StringResource.FESDescription; }
      }

      private void InitMenuForPort(Port port)
      {
         // Tag links the menu back to its port; the single bold item opens the output signal view.
         port.ContextMenuStrip = new ContextMenuStrip();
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
         XmlElement signalList = OutputPorts[0].SignalList;
         if (signalList == null)
         {
            return;
         }
         Port inputPort = InputPorts[0];
         // Removing an entry shifts later ones down, so k-- makes the next pass read the entry now
         // at index k.
         for (int k = 0; k < signalList.ChildNodes.Count; k++)
         {
            XmlElement signal = (XmlElement)signalList.ChildNodes[k];
            // The entry's inSignal parameter holds the ID of the source object in the document.
            uint signalID = (uint)XmlHelper.GetParamNumber(signal, XmlTags.TAG_IN_SIGNAL);
            XmlElement stateXmlObj = Document.GetXmlObjectById(signalID);
            if ((stateXmlObj == null) || (inputPort.SignalList == null))
            {
               Document.RemoveXmlObject(signal);
               k--;
               continue;
            }
            bool isFind = false;
            foreach (XmlElement s in inputPort.SignalList.ChildNodes)
            {
               XmlElement signalObj = s;
               // An input entry with ID 0 stores the real ID as text and is resolved before the
               // reference comparison.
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
               // An entry whose source is no longer on the first input port is removed from the
               // document.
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
      /// Double-clicking an input port does only the base action; the output port also opens the
      /// signal view.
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
         // The dialog is disposed once it closes, since ShowDialog does not release modal forms.
         dlg.Dispose();
      }

      public override void OnHelpRequested()
      {
         // The help topic is chosen by a resource constant passed along with the site.
         Document.ShowHelp(Site, StringResource.IID_STATISTICS_FES);
      }

      protected override void OnProperties(object sender, EventArgs e)
      {
          // The dialog works directly on XmlRep and on the first input and output lists. On OK the
          // caption is taken from the stored name.
          FESDlg dlg = new FESDlg(XmlRep, Document,
              InputPorts[0].SignalList, OutputPorts[0].SignalList);
          if (dlg.ShowDialog() == DialogResult.OK)
          {
              Text = XmlHelper.GetParam(XmlRep, XmlTags.TAG_NAME);
          }
          dlg.Dispose();
      }
   } // class FESPS
} // namespace Fenlevia.Mod.Statistics
