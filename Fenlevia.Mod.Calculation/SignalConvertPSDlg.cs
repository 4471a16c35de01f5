using System;
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Calculation
{
    /// <summary>
    /// Input signals chosen, one output signal each naming its source in "fromSignal", and the data
    /// type they are converted to, stored as "dataType".
    /// </summary>
    class SignalConvertPSDlg : SignalMapDlg
    {
        internal readonly ComboBox TypeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };

        public SignalConvertPSDlg(XmlElement xmlRep, Document doc, XmlElement inSignals, XmlElement outSignals)
            : base(StringResource.Convert, xmlRep, doc, inSignals, outSignals, "fromSignal")
        {
            TypeBox.Items.AddRange(new object[] { "int8_t", "uint8_t", "int16_t", "uint16_t", "int32_t", "uint32_t", "float", "double" });
            TypeBox.SelectedIndex = Math.Max(0, TypeBox.Items.IndexOf(XmlHelper.GetParam(xmlRep, "dataType")));
            AddRow(StringResource.DataType, TypeBox);
        }

        protected override void Store()
        {
            base.Store();
            XmlHelper.SetParam(XmlRep, "dataType", "string", (string)TypeBox.SelectedItem);
        }
    }
}
