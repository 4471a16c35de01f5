/*
 * Implements a diagram block that averages a chosen set of signals. Default initialization creates
 * one output port with its own signal list and one input port. A Properties menu item is attached
 * to the output port, both at creation and after an XML load. The "signals" parameter is a
 * semicolon-separated list of object ids; it is pruned whenever the document changes and must list
 * at least two ids to pass validation. Two dialogs are used: one edits the output port's signal
 * chain, and the other edits the block's own parameters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Fenlevia.Utils;
using Fenlevia.Scheme.Sdk;
using System.Windows.Forms;
using System.Xml;

namespace Fenlevia.Mod.Calculation
{
    internal class MeanNPS : WorkPS
    {
        public MeanNPS()
        {
            Type = "Fenlevia.Calculation.PS.MeanN";
            Text = StringResource.MeanOfNSignals;
            Group = StringResource.Calculation;
            Symbol = Resource.MeanNImg;
            Icon = Resource.MeanNIcon;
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
            Text = StringResource.MeanOfNSignals;
            Group = StringResource.Calculation;
        }
        public override void OnDefaultInit()
        {
            base.OnDefaultInit();
            // Выходной порт
            var outPort = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset), 
                "Fenlevia.Port.Out", false, true);
            // Only the output port receives a signal list here, so code that reads the input
            // port's SignalList must allow for null.
            outPort.SignalList = Document.CreateSignalList();
            InitMenuForPort(outPort);
            AddPort(outPort);

            // Входной порт
            var inPort = new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset), 
                "Fenlevia.Port.In", true, false);
            AddPort(inPort);
        }
        public override void OnLoadXml()
        {
            base.OnLoadXml();
            // The context menu is not rebuilt by the base XML load, so it is attached again here;
            // this assumes the loaded block already has its output port at index 0.
            InitMenuForPort(OutputPorts[0]);
        }

        public override string Description
        {
            get 
            {
                return StringResource.MeanNDescription;
            }
        }
        /// <summary>
        /// Добавляет в контекстное меню порта пункт для вывода диалога для заполнения
        /// цепочки сигналов
        /// </summary>
        /// <param name="port"></param>
        void InitMenuForPort(Port port)
        {
            port.ContextMenuStrip = new ContextMenuStrip();
            port.ContextMenuStrip.Tag = port;
            var propItem = new ToolStripMenuItem(StringResource.MenuProperties);
            propItem.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            // The menu item and a double-click on the output port both reach the same handler,
            // which always opens the dialog for OutputPorts[0] whatever the sender is.
            propItem.Click += new EventHandler(OnPropertyDataPort);
            port.ContextMenuStrip.Items.Add(propItem);
        }
        /// <summary>
        /// Отслеживает момент изменения схемы. Удаляет из параметра блока
        /// сигналы, которых больше нет во входном порту
        /// </summary>
        protected override void OnDocumentChanged()
        {
            // Порты еще не созданы
            if (InputPorts.Count == 0)
                return;

            Port inPort = InputPorts[0];
            // The parameter holds ids joined by ';', for example "12;15;20".
            string paramValStr = XmlHelper.GetParam(XmlRep, "signals");
            if (paramValStr == "")
                return;

            string[] arrId = paramValStr.Split(new char[] { ';' });
            var sb = new StringBuilder();
            foreach (string sid in arrId)
            {
                // Each piece must parse as an unsigned integer; an empty piece (for example from
                // "12;;15") makes Convert.ToUInt32 throw.
                uint id = Convert.ToUInt32(sid);
                XmlElement xmlSignal = Document.GetXmlObjectById(id);
                // An id is kept only if its object still exists and the input port has a signal
                // list; otherwise it is left out of the rebuilt value.
                if (xmlSignal != null && inPort.SignalList != null)
                {
                    // Проверка на то, что сигнал есть во входном порту
                    bool bFind = false;
                    foreach (XmlElement xmlel in inPort.SignalList.ChildNodes)
                    {
                        XmlElement eltmp = xmlel;
                        // A child with object ID 0 is resolved through the id stored in its inner
                        // text, so both direct and referenced entries are compared against the
                        // selected signal by element reference.
                        if (XmlHelper.GetObjectID(xmlel) == 0)
                            eltmp = Document.GetXmlObjectById(Convert.ToUInt32(xmlel.InnerText));
                        if (eltmp == xmlSignal)
                        {
                            bFind = true;
                            break;
                        }
                    }

                    if (bFind)
                    {
                        sb.Append(sid);
                        sb.Append(";");
                    }
                }
            }

            // For example, "12;15;20" with signal 15 gone from the input becomes "12;20;" and is
            // trimmed to "12;20"; if nothing survives, the parameter is set to "", which
            // OnValidate then reports.
            string paramVal = sb.ToString().TrimEnd(new char[] { ';' });
            XmlHelper.SetParam(XmlRep, "signals", "string", paramVal);
        }

        /// <summary>
        /// Обработка двойного щелчка на порту
        /// </summary>
        /// <param name="port"></param>
        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);
            // The input port's double-click only runs the base behaviour; the signal-chain dialog
            // belongs to the output port.
            if (port.IsInput)
                return;
            OnPropertyDataPort(null, null);
        }
        /// <summary>
        /// Обработка команды диалога заполнения цепочки сигналов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            // Создаем диалог свойств цепочки
            var dlg = new SignalDlg(OutputPorts[0].SignalList, Document, XmlRep);
            dlg.ShowDialog();
        }

        /// <summary>
        /// Обработка вывода справки
        /// </summary>
        public override void OnHelpRequested()
        {
            Document.ShowHelp(Site, 1420);
        }

        protected override void OnValidate(List<ValidationInfo> valInfoList)
        {
            base.OnValidate(valInfoList);
            string paramValStr = XmlHelper.GetParam(XmlRep, "signals");
            // An empty parameter means no signals were chosen, which is reported as an error.
            if (paramValStr == "")
            {
                string str = string.Format(StringResource.MeanNPSErr, Text);
                valInfoList.Add(new ValidationInfo(str, ValidationInfo.InfoType.Error));
            }
            else
            {
                string[] arrId = paramValStr.Split(new char[] { ';' });
                // A mean needs at least two signals: "7" splits into one element and fails, while
                // "7;9" passes.
                if (arrId.Length < 2)
                {
                    string str = string.Format(StringResource.MeanNPSErr, Text);
                    valInfoList.Add(new ValidationInfo(str, ValidationInfo.InfoType.Error));
                }
            }
        }
        protected override void OnProperties(object sender, EventArgs e)
        {
            // The block dialog edits XmlRep against the input port's signal list; the block's
            // caption is refreshed from the "name" parameter only when the dialog returns OK.
            var dlg = new MeanNDlg(XmlRep, Document, InputPorts[0].SignalList);
            if (dlg.ShowDialog() == DialogResult.OK)
                Text = XmlHelper.GetParam(XmlRep, "name");
        }
    }
}
