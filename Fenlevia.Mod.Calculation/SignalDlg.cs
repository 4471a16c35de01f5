using System.Xml;
using Fenlevia.Scheme.Sdk;

namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// The output signal of the multiplexer and of the mean of N.
    /// </summary>
    class SignalDlg : PortDlg
    {
        public SignalDlg(XmlElement outputSignals, Document doc, XmlElement xmlRep)
            : base(doc, outputSignals, xmlRep)
        {
        }
    }

    /// <summary>
    /// The signals the demultiplexer puts out.
    /// </summary>
    class DemultiplexerPortDlg : PortDlg
    {
        public DemultiplexerPortDlg(Document doc, XmlElement xmlRep, XmlElement outputSignals)
            : base(doc, outputSignals, xmlRep)
        {
        }
    }
}
