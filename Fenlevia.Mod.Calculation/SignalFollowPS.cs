using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// A station in the shape of MovingMeanPS: one input, and one output whose signals each name
    /// their source in "inSignal" and follow it on every change.
    /// </summary>
    abstract class SignalFollowPS : WorkPS
    {
        protected SignalFollowPS()
        {
            Group = StringResource.Calculation;
            IsSingleton = false;
        }

        public override string RuntimeModule
        {
            get { return "mps-calculation"; }
        }

        public override void OnDefaultInit()
        {
            base.OnDefaultInit();
            Port port = new Port(new Point(_rectangle.Right + PortWidth, _rectangle.Top + PortTopOffset), Port.PORT_OUT_TYPE, false, true);
            port.SignalList = Document.CreateSignalList();
            InitMenuForPort(port);
            AddPort(port);
            AddPort(new Port(new Point(_rectangle.Left - PortWidth, _rectangle.Top + PortTopOffset), Port.PORT_IN_TYPE, true, false));
        }

        public override void OnLoadXml()
        {
            base.OnLoadXml();
            InitMenuForPort(OutputPorts[0]);
        }

        private void InitMenuForPort(Port port)
        {
            port.ContextMenuStrip = new ContextMenuStrip();
            port.ContextMenuStrip.Tag = port;
            ToolStripMenuItem item = new ToolStripMenuItem(StringResource.MenuProperties);
            item.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            item.Click += OnPropertyDataPort;
            port.ContextMenuStrip.Items.Add(item);
        }

        protected override void OnDocumentChanged()
        {
            XmlElement signals = OutputPorts[0].SignalList;
            // Backwards, so that a removal leaves the signals still to visit where they are.
            for (int i = signals.ChildNodes.Count - 1; i >= 0; i--)
            {
                XmlElement output = (XmlElement)signals.ChildNodes[i];
                XmlElement source = Source(output, XmlTags.TAG_IN_SIGNAL);
                if (source == null || !Follow(output, source))
                    Document.RemoveXmlObject(output);
            }
        }

        /// <summary>
        /// The signal whose ID the output names in param, or null when it no longer comes to the input.
        /// </summary>
        protected XmlElement Source(XmlElement output, string param)
        {
            uint id = (uint)XmlHelper.GetParamNumber(output, param);
            return IsSignalInPortsAvailable(id, true, null) ? Document.GetXmlObjectById(id) : null;
        }

        /// <summary>
        /// Brings an output signal up to date with its source; false removes it.
        /// </summary>
        protected virtual bool Follow(XmlElement output, XmlElement source)
        {
            foreach (string param in new[] { "samplerate", "physMin", "physMax" })
                XmlHelper.SetParamDouble(output, param, "double", XmlHelper.GetParamDouble(source, param));
            return true;
        }

        public override void OnPortDoubleClick(Port port)
        {
            base.OnPortDoubleClick(port);
            if (port.IsInput)
                return;
            OnPropertyDataPort(null, null);
        }

        protected void OnPropertyDataPort(object sender, EventArgs e)
        {
            SignalViewDlg dlg = new SignalViewDlg(OutputPorts[0].SignalList, Document);
            dlg.ShowDialog();
        }

        protected abstract SchemeDlg CreatePropertiesDlg();

        protected override void OnProperties(object sender, EventArgs e)
        {
            if (CreatePropertiesDlg().ShowDialog() == DialogResult.OK)
            {
                Text = XmlHelper.GetParam(XmlRep, XmlTags.TAG_NAME);
                // The output signals follow the values just set, and the stations downstream see them.
                Document.FireDocumentChanged();
            }
        }
    }
}
