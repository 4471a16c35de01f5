/*
 * Builds the two-point controller's properties dialog from the station's stored parameters and
 * writes them all back on Store. A check box chooses whether the set point comes from an input;
 * while it is checked, the fixed set point box is disabled.
 */
using System.Windows.Forms;
using System.Xml;
using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.Controller
{
    /// <summary>
    /// The controller's name and parameters: the set point, or input 2 carrying it, the hysteresis
    /// around it that gives the two switching levels, and the low and high output values.
    /// </summary>
    internal class TwoPointPSDlg : SchemeDlg
    {
        internal readonly CheckBox SetPointInput;
        internal readonly NumericUpDown SetPointBox;
        internal readonly NumericUpDown HysteresisBox;
        internal readonly NumericUpDown LowOutputBox;
        internal readonly NumericUpDown HighOutputBox;

        public TwoPointPSDlg(Document doc, XmlElement xmlRep, XmlElement outputSignals)
            : base(StringResource.TwoLevelController, xmlRep, doc)
        {
            SetPointInput = new CheckBox { Text = StringResource.SetPointFromInput, AutoSize = true };
            SetPointBox = NumberBox(xmlRep.GetParamDouble("setPoint"), 3);
            // The handler is attached before Checked is set from the stored value, so a stored
            // nonzero flag disables the box at once; in the other order the box would stay
            // enabled.
            SetPointInput.CheckedChanged += delegate { SetPointBox.Enabled = !SetPointInput.Checked; };
            SetPointInput.Checked = xmlRep.GetParamNumber("setPointInput") != 0;
            HysteresisBox = NumberBox(xmlRep.GetParamDouble("hysteresis"), 3);
            HysteresisBox.Minimum = 0;
            LowOutputBox = NumberBox(xmlRep.GetParamDouble("lowOutput"), 3);
            HighOutputBox = NumberBox(xmlRep.GetParamDouble("highOutput"), 3);
            AddRow("", SetPointInput);
            AddRow(StringResource.SetPoint, SetPointBox);
            AddRow(StringResource.Hysteresis, HysteresisBox);
            AddRow(StringResource.LowOutput, LowOutputBox);
            AddRow(StringResource.HighOutput, HighOutputBox);
        }

        protected override void Store()
        {
            base.Store();
            // Stored as 1 or 0, and read back with any nonzero value meaning checked.
            XmlRep.SetParamNumber("setPointInput", "uint32_t", SetPointInput.Checked ? 1 : 0);
            // The fixed set point is stored even when the set point comes from the input.
            XmlRep.SetParamDouble("setPoint", "double", (double)SetPointBox.Value);
            XmlRep.SetParamDouble("hysteresis", "double", (double)HysteresisBox.Value);
            XmlRep.SetParamDouble("lowOutput", "double", (double)LowOutputBox.Value);
            XmlRep.SetParamDouble("highOutput", "double", (double)HighOutputBox.Value);
        }
    }
}
