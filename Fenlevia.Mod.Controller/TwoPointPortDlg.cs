using System.Xml;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Controller
{
    /// <summary>
    /// Edits the signals of the controller's output port.
    /// </summary>
    internal class TwoPointPortDlg : PortDlg
    {
        public TwoPointPortDlg(Document doc, XmlElement xmlRep, XmlElement outputSignals)
            : base(doc, outputSignals, xmlRep)
        {
        }
    }
}
