/*
 * Edits a function generator's output signals on a deep copy of the port's signal list, then
 * copies the result back when the dialog stores. Selecting a list entry loads its name, waveform
 * and four numbers into the editors. The add, change and remove buttons write the editor values
 * into the copy through StoreSignal or delete from it, and then rebuild the list with Fill. Store
 * writes the station's own settings first and then hands the edited copy to PutSignalsInPlace. The
 * order of Params must match the order of Boxes, because both loops pair them by index.
 */
using System.Windows.Forms;
using System.Xml;

using Fenlevia.Scheme.Sdk;
using Fenlevia.Utils;

namespace Fenlevia.Mod.FGen
{
    // The generator's name and output signals. The signals are edited on a copy of the port's
    // list; OK puts the copy in place.
    internal class FunctionGenDlg : SchemeDlg
    {
        /// <summary>
        /// Parameter names in the same order as Boxes, so Params[i] is read from and written to
        /// Boxes[i].
        /// </summary>
        private static readonly string[] Params = { "frequency", "amplitude", "offset", "samplerate" };

        /// <summary>
        /// The port's live signal list, which is only passed on in Store.
        /// </summary>
        private readonly XmlElement _signalList;
        /// <summary>
        /// The working copy: every add, change and remove acts on this element, never on
        /// _signalList.
        /// </summary>
        private readonly XmlElement _work;
        internal readonly ListBox SignalBox = new ListBox { Width = 220, Height = 110 };
        internal readonly TextBox SignalName = new TextBox { Width = 220 };
        internal readonly ComboBox Waveform = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        internal readonly NumericUpDown FrequencyBox = NumberBox(1, 3);
        internal readonly NumericUpDown AmplitudeBox = NumberBox(1, 3);
        internal readonly NumericUpDown OffsetBox = NumberBox(0, 3);
        internal readonly NumericUpDown RateBox = NumberBox(1000, 3);

        public FunctionGenDlg(Document doc, XmlElement xmlRep, XmlElement signalList)
            : base(StringResource.FunctionGen, xmlRep, doc)
        {
            _signalList = signalList;
            // A deep clone, so the signals in the port stay as they were until Store runs.
            _work = (XmlElement)signalList.CloneNode(true);

            // The waveform is stored as its index in this list
            Waveform.Items.AddRange(new object[] {
                StringResource.Sine, StringResource.SinePlus, StringResource.SineMinus, StringResource.Rectangle,
                StringResource.RampUp, StringResource.RampDown, StringResource.Noise, StringResource.Random,
                StringResource.Constant, StringResource.Sinc, StringResource.SincMinus, StringResource.HalfRoundPlus,
                StringResource.HalfRoundMinus, StringResource.ExpPlus, StringResource.ExpMinus });
            // Starts on the first waveform, so a signal added without touching the combo box gets
            // index 0.
            Waveform.SelectedIndex = 0;

            AddRow(StringResource.Signals, SignalBox);
            AddRow(StringResource.Signal, SignalName);
            AddRow(StringResource.Waveform, Waveform);
            AddRow(StringResource.Frequency, FrequencyBox);
            AddRow(StringResource.Amplitude, AmplitudeBox);
            AddRow(StringResource.Offset, OffsetBox);
            AddRow(StringResource.SampleRate, RateBox);

            AddEditButtons(AddSignal, ChangeSignal, RemoveSignal);

            SignalBox.SelectedIndexChanged += delegate
            {
                // Null when the selection was cleared, for example by Fill emptying the list; the
                // editors then keep their values.
                XmlElement signal = Selected();
                if (signal == null)
                    return;
                SignalName.Text = XmlHelper.GetParam(signal, XmlTags.TAG_NAME);
                // The stored number is used directly as an index into the waveform list above, so
                // it has to lie between 0 and 14; WinForms throws for an index outside the item
                // range.
                Waveform.SelectedIndex = (int)XmlHelper.GetParamNumber(signal, "waveform");
                for (int i = 0; i < Params.Length; i++)
                    Boxes[i].Value = (decimal)XmlHelper.GetParamDouble(signal, Params[i]);
            };
            // Fills the list from the copy, so it shows the port's signals as they were when the
            // dialog opened.
            Fill();
        }

        private NumericUpDown[] Boxes
        {
            // Builds a new array on each access, in the order of Params.
            get { return new[] { FrequencyBox, AmplitudeBox, OffsetBox, RateBox }; }
        }

        private XmlElement Selected()
        {
            // The list holds SignalItem entries, and the element shown is the one held in their
            // Signal.
            return SignalBox.SelectedItem == null ? null : ((SignalItem)SignalBox.SelectedItem).Signal;
        }

        private void Fill()
        {
            // Clearing and refilling the list drops the selection after each add, change or
            // remove.
            SignalBox.Items.Clear();
            foreach (XmlElement signal in _work.ChildNodes)
                SignalBox.Items.Add(new SignalItem(signal));
        }

        // The range is offset -/+ amplitude, so stations downstream copy a sensible one
        private string StoreSignal(XmlElement signal)
        {
            // A zero sample rate is refused before anything is written, so a refused new signal
            // never joins _work.
            if (RateBox.Value == 0)
                return StringResource.SampleRatePerErr;
            // A signal from AddSignal has no parent yet and is appended here; a selected signal is
            // already a child of _work.
            if (signal.ParentNode == null)
                _work.AppendChild(signal);
            XmlHelper.SetParam(signal, XmlTags.TAG_NAME, "string", SignalName.Text.Trim());
            XmlHelper.SetParamNumber(signal, "waveform", "uint32_t", Waveform.SelectedIndex);
            for (int i = 0; i < Params.Length; i++)
                XmlHelper.SetParamDouble(signal, Params[i], "double", (double)Boxes[i].Value);
            // Example: offset 2 and amplitude 0.5 give physMin 1.5 and physMax 2.5.
            XmlHelper.SetParamDouble(signal, "physMin", "double", (double)(OffsetBox.Value - AmplitudeBox.Value));
            XmlHelper.SetParamDouble(signal, "physMax", "double", (double)(OffsetBox.Value + AmplitudeBox.Value));
            Fill();
            return null;
        }

        // Null, or the message of the failed check
        public string AddSignal()
        {
            // CreateXmlObject takes the next object ID from the document even when StoreSignal
            // then refuses the signal.
            return StoreSignal(Doc.CreateXmlObject("signal", null));
        }

        public string ChangeSignal()
        {
            XmlElement signal = Selected();
            // With nothing selected this returns null, which looks the same as a successful
            // change.
            return signal == null ? null : StoreSignal(signal);
        }

        public void RemoveSignal()
        {
            XmlElement signal = Selected();
            if (signal == null)
                return;
            // The signal is removed only from the copy; the port loses it when Store puts the copy
            // in place.
            _work.RemoveChild(signal);
            Fill();
        }

        protected override void Store()
        {
            // The station's own settings are written before the signal list is replaced.
            base.Store();
            PutSignalsInPlace(_signalList, _work);
        }
    }
}
