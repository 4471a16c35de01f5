/*
 * Shows diagnostic trouble codes in a list control, one row per distinct code, each with a signal
 * name, arrival time, formatted code and description. A caller on any thread passes a numeric code
 * to AddValue. AddValue drops zero and repeats, turns the 16-bit value into a letter plus four hex
 * digits with FormatCode, looks up text with GetDescription, colours the row and queues it.
 * AddItem then inserts the row on the thread that owns the list. _codesInView, _pendingItems and
 * _pos are shared by these paths and by the menu handlers, which clear all rows, remove selected
 * rows and recolour the rest, or copy rows to the clipboard as tab-separated text. The static
 * constructor fills the lookup table before any instance exists, and the control's window must
 * exist before values arrive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fenlevia.Visual.OBD2
{
    public partial class OBD2DTCView : UserControl
    {
        /// <summary>
        /// The control shows one row per distinct fault code, with alternating Beige and White
        /// rows. Only the parity of _pos is read, and it decides the colour of the next row built.
        /// AddValue increments it. Clear resets it to 0, and the selection-removal handler resets
        /// it to the number of remaining and queued rows. It is public, so outside code that
        /// changes it shifts the stripe pattern for rows added afterwards.
        /// </summary>
        public UInt64 _pos = 0;
        /// <summary>
        /// The delegate matches AddItem, so that method can be passed to BeginInvoke.
        /// </summary>
        private delegate void AddItemDelegate(ListViewItem item);
        /// <summary>
        /// The table is shared by all instances and filled once by the static constructor. Its keys
        /// are five-character strings in the exact form FormatCode produces: one letter, then four
        /// uppercase hex digits. Its values are always strings.
        /// </summary>
        static private Hashtable _codeToText;
        /// <summary>
        /// This list holds the raw codes currently shown, one per row. It must stay in step with
        /// view.Items: every place that adds or removes rows also updates this list, or duplicates
        /// get through or codes never reappear.
        /// </summary>
        private List<ushort> _codesInView = new List<ushort>();
        /// <summary>
        /// Rows AddValue has queued that AddItem has not added yet. Clear drops them, so a row
        /// queued before it never shows. This list, _codesInView and _pos are used only under a
        /// lock on _codesInView, since AddValue may run on another thread.
        /// </summary>
        private List<ListViewItem> _pendingItems = new List<ListViewItem>();
        /// <summary>
        /// This image list holds a single image, at index 0, which every row uses.
        /// </summary>
        private ImageList _imageList = new ImageList();

        /// <summary>
        /// The static constructor runs once, before the first instance is created or any static
        /// member is used. After it finishes, the table is only read. Hashtable supports many
        /// concurrent readers, so lookups from AddValue on any thread need no lock as long as
        /// nothing writes to the table later.
        /// </summary>
        static OBD2DTCView()
        {
            // Entries are set through the indexer rather than Add. A key that appears twice keeps
            // the later text instead of throwing ArgumentException.
            _codeToText = new Hashtable();
            // The code formats to "P0000" only from a raw value of 0, and AddValue drops that
            // value, so this text is never displayed.
            _codeToText["P0000"] = "ISO/SAE reserved";
            // The four characters after the letter are hex digits of the raw value, not a decimal
            // number. The key "P0001" is reached from raw 1, but "P0010" further down is reached
            // from raw 0x0010 (16), not from 10, and raw 20 (0x0014) formats as "P0014".
            _codeToText["P0001"] = "Fuel Volume Regulator Control Circuit/Open";
            _codeToText["P0002"] = "Fuel Volume Regulator Control Circuit Range/Performance";
            _codeToText["P0003"] = "Fuel Volume Regulator Control Circuit Low";
            _codeToText["P0004"] = "Fuel Volume Regulator Control Circuit High";
            _codeToText["P0005"] = "Fuel Shutoff Valve 'A' Control Circuit/Open";
            _codeToText["P0006"] = "Fuel Shutoff Valve 'A' Control Circuit Low";
            _codeToText["P0007"] = "Fuel Shutoff Valve 'A' Control Circuit High";
            _codeToText["P0008"] = "Engine Position System Performance Bank 1";
            _codeToText["P0009"] = "Engine Position System Performance Bank 2";
            // Keys with a hex letter in a digit only match because FormatCode writes uppercase
            // digits. For example, 0x000A (10) gives "P000A".
            _codeToText["P000A"] = "'A' Camshaft Position Slow Response Bank 1";
            _codeToText["P000B"] = "'B' Camshaft Position Slow Response Bank 1";
            _codeToText["P000C"] = "'A' Camshaft Position Slow Response Bank 2";
            _codeToText["P000D"] = "'B' Camshaft Position Slow Response Bank 2";
            _codeToText["P000E"] = "ISO/SAE reserved";
            _codeToText["P000F"] = "ISO/SAE reserved";
            _codeToText["P0010"] = "'A' Camshaft Position Actuator Circuit / Open Bank 1";
            _codeToText["P0011"] = "'A' Camshaft Position – Timing Over-Advanced or System Performance Bank 1";
            _codeToText["P0012"] = "'A' Camshaft Position – Timing Over-Retarded Bank 1";
            _codeToText["P0013"] = "'B' Camshaft Position – Actuator Circuit / Open Bank 1";
            _codeToText["P0014"] = "'B' Camshaft Position – Timing Over-Advanced or System Performance Bank 1";
            _codeToText["P0015"] = "'B' Camshaft Position – Timing Over-Retarded Bank 1";
            _codeToText["P0016"] = "Crankshaft Position – Camshaft Position Correlation Bank 1 Sensor A";
            _codeToText["P0017"] = "Crankshaft Position – Camshaft Position Correlation Bank 1 Sensor B";
            _codeToText["P0018"] = "Crankshaft Position – Camshaft Position Correlation Bank 2 Sensor A";
            _codeToText["P0019"] = "Crankshaft Position – Camshaft Position Correlation Bank 2 Sensor B";
            // The table jumps from P0019 to P0020, so P001A to P001F have no text. Raw 0x001A
            // (26), for example, formats as "P001A" and gets an empty description.
            _codeToText["P0020"] = "'A' Camshaft Position Actuator Circuit / Open Bank 2";
            _codeToText["P0021"] = "'A' Camshaft Position – Timing Over-Advanced or System Performance Bank 2";
            _codeToText["P0022"] = "'A' Camshaft Position – Timing Over-Retarded Bank 2";
            _codeToText["P0023"] = "'B' Camshaft Position – Actuator Circuit / Open Bank 2";
            _codeToText["P0024"] = "'B' Camshaft Position – Timing Over-Advanced or System Performance Bank 2";
            _codeToText["P0025"] = "'B' Camshaft Position – Timing Over-Retarded Bank 2";
            _codeToText["P0026"] = "Intake Valve Control Solenoid Circuit Range/Performance Bank 1";
            _codeToText["P0027"] = "Exhaust Valve Control Solenoid Circuit Range/Performance Bank 1";
            _codeToText["P0028"] = "Intake Valve Control Solenoid Circuit Range/Performance Bank 2";
            _codeToText["P0029"] = "Exhaust Valve Control Solenoid Circuit Range/Performance Bank 2";
            // P002A to P002F are absent between P0029 and this key. This key is reached from raw
            // 0x0030 (48).
            _codeToText["P0030"] = "HO2S Heater Control Circuit Bank 1 Sensor 1";
            _codeToText["P0031"] = "HO2S Heater Control Circuit Low Bank 1 Sensor 1";
            _codeToText["P0032"] = "HO2S Heater Control Circuit High Bank 1 Sensor 1";
            _codeToText["P0033"] = "Turbocharger/Supercharger Bypass Valve Control Circuit";
            _codeToText["P0034"] = "Turbocharger/Supercharger Bypass Valve Control Circuit Low";
            _codeToText["P0035"] = "Turbocharger/Supercharger Bypass Valve Control Circuit High";
            _codeToText["P0036"] = "HO2S Heater Control Circuit Bank 1 Sensor 2";
            _codeToText["P0037"] = "HO2S Heater Control Circuit Low Bank 1 Sensor 2";
            _codeToText["P0038"] = "HO2S Heater Control Circuit High Bank 1 Sensor 2";
            _codeToText["P0039"] = "Turbocharger/Supercharger Bypass Valve Control Circuit Range/Performance";
            _codeToText["P0040"] = "O2 Sensor Signals Swapped Bank 1 Sensor 1/Bank 2 Sensor 1";
            _codeToText["P0041"] = "O2 Sensor Signals Swapped Bank 1 Sensor 2/Bank 2 Sensor 2";
            _codeToText["P0042"] = "HO2S Heater Control Circuit Bank 1 Sensor 3";
            _codeToText["P0043"] = "HO2S Heater Control Circuit Low Bank 1 Sensor 3";
            _codeToText["P0044"] = "HO2S Heater Control Circuit High Bank 1 Sensor 3";
            _codeToText["P0045"] = "Turbocharger/Supercharger Boost Control Solenoid 'A' Circuit/Open";
            _codeToText["P0046"] = "Turbocharger/Supercharger Boost Control Solenoid 'A' Circuit Range/Performance";
            _codeToText["P0047"] = "Turbocharger/Supercharger Boost Control Solenoid 'A' Circuit Low";
            _codeToText["P0048"] = "Turbocharger/Supercharger Boost Control Solenoid 'A' Circuit High";
            _codeToText["P0049"] = "Turbocharger/Supercharger Turbine Overspeed";
            // Here the run carries on past ...9 into A to F. Raw 0x004A (74) formats as "P004A"
            // and finds this entry, and the run ends at P004F before P0050.
            _codeToText["P004A"] = "Turbocharger/Supercharger Boost Control Solenoid 'B' Circuit / Open";
            _codeToText["P004B"] = "Turbocharger/Supercharger Boost Control Solenoid 'B' Circuit Range/Performance";
            _codeToText["P004C"] = "Turbocharger/Supercharger Boost Control Solenoid 'B' Circuit Low";
            _codeToText["P004D"] = "Turbocharger/Supercharger Boost Control Solenoid 'B' Circuit High";
            _codeToText["P004E"] = "Turbocharger/Supercharger Boost Control Solenoid 'A' Circuit Intermittent/Erratic";
            _codeToText["P004F"] = "Turbocharger/Supercharger Boost Control Solenoid 'B' Circuit Intermittent/Erratic";
            _codeToText["P0050"] = "HO2S Heater Control Circuit Bank 2 Sensor 1";
            _codeToText["P0051"] = "HO2S Heater Control Circuit Low Bank 2 Sensor 1";
            _codeToText["P0052"] = "HO2S Heater Control Circuit High Bank 2 Sensor 1";
            _codeToText["P0053"] = "HO2S Heater Resistance Bank 1 Sensor 1";
            _codeToText["P0054"] = "HO2S Heater Resistance Bank 1 Sensor 2";
            _codeToText["P0055"] = "HO2S Heater Resistance Bank 1 Sensor 3";
            _codeToText["P0056"] = "HO2S Heater Control Circuit Bank 2 Sensor 2";
            _codeToText["P0057"] = "HO2S Heater Control Circuit Low Bank 2 Sensor 2";
            _codeToText["P0058"] = "HO2S Heater Control Circuit High Bank 2 Sensor 2";
            _codeToText["P0059"] = "HO2S Heater Resistance Bank 2 Sensor 1";
            // P005A to P005F are absent between P0059 and this key, so raw 0x005A (90) to 0x005F
            // (95) show an empty description.
            _codeToText["P0060"] = "HO2S Heater Resistance Bank 2 Sensor 2";
            _codeToText["P0061"] = "HO2S Heater Resistance Bank 2 Sensor 3";
            _codeToText["P0062"] = "HO2S Heater Control Circuit Bank 2 Sensor 3";
            _codeToText["P0063"] = "HO2S Heater Control Circuit Low Bank 2 Sensor 3";
            _codeToText["P0064"] = "HO2S Heater Control Circuit High Bank 2 Sensor 3";
            _codeToText["P0065"] = "Air Assisted Injector Control Range/Performance";
            _codeToText["P0066"] = "Air Assisted Injector Control Circuit or Circuit Low";
            _codeToText["P0067"] = "Air Assisted Injector Control Circuit High";
            _codeToText["P0068"] = "MAP/MAF – Throttle Position Correlation";
            _codeToText["P0069"] = "Manifold Absolute Pressure – Barometric Pressure Correlation";
            _codeToText["P006A"] = "MAP – Mass or Volume Air Flow Correlation";
            _codeToText["P006B"] = "MAP – Exhaust Pressure Correlation";
            _codeToText["P006C"] = "MAP – Turbocharger/Supercharger Inlet Pressure Correlation";
            _codeToText["P006D"] = "Barometric Pressure – Turbocharger/Supercharger Inlet Pressure Correlation";
            _codeToText["P006E"] = "ISO/SAE reserved";
            _codeToText["P006F"] = "ISO/SAE reserved";
            _codeToText["P0070"] = "Ambient Air Temperature Sensor Circuit";
            _codeToText["P0071"] = "Ambient Air Temperature Sensor Range/Performance";
            _codeToText["P0072"] = "Ambient Air Temperature Sensor Circuit Low";
            _codeToText["P0073"] = "Ambient Air Temperature Sensor Circuit High";
            _codeToText["P0074"] = "Ambient Air Temperature Sensor Circuit Intermittent";
            _codeToText["P0075"] = "Intake Valve Control Solenoid Circuit Bank 1";
            _codeToText["P0076"] = "Intake Valve Control Solenoid Circuit Low Bank 1";
            _codeToText["P0077"] = "Intake Valve Control Solenoid Circuit High Bank 1";
            _codeToText["P0078"] = "Exhaust Valve Control Solenoid Circuit Bank 1";
            _codeToText["P0079"] = "Exhaust Valve Control Solenoid Circuit Low Bank 1";
            // P007A to P007F are absent between P0079 and this key, so raw 122 to 127 get an empty
            // description.
            _codeToText["P0080"] = "Exhaust Valve Control Solenoid Circuit High Bank 1";
            _codeToText["P0081"] = "Intake Valve Control Solenoid Circuit Bank 2";
            _codeToText["P0082"] = "Intake Valve Control Solenoid Circuit Low Bank 2";
            _codeToText["P0083"] = "Intake Valve Control Solenoid Circuit High Bank 2";
            _codeToText["P0084"] = "Exhaust Valve Control Solenoid Circuit Bank 2";
            _codeToText["P0085"] = "Exhaust Valve Control Solenoid Circuit Low Bank 2";
            _codeToText["P0086"] = "Exhaust Valve Control Solenoid Circuit High Bank 2";
            _codeToText["P0087"] = "Fuel Rail/System Pressure – Too Low";
            _codeToText["P0088"] = "Fuel Rail/System Pressure – Too High";
            _codeToText["P0089"] = "Fuel Pressure Regulator 1 Performance";
            // P008A to P008F are absent between P0089 and this key. This key is reached from raw
            // 0x0090 (144).
            _codeToText["P0090"] = "Fuel Pressure Regulator 1 Control Circuit";
            _codeToText["P0091"] = "Fuel Pressure Regulator 1 Control Circuit Low";
            _codeToText["P0092"] = "Fuel Pressure Regulator 1 Control Circuit High";
            _codeToText["P0093"] = "Fuel System Leak Detected – Large Leak";
            _codeToText["P0094"] = "Fuel System Leak Detected – Small Leak";
            _codeToText["P0095"] = "Intake Air Temperature Sensor 2 Circuit";
            _codeToText["P0096"] = "Intake Air Temperature Sensor 2 Circuit Range/Performance";
            _codeToText["P0097"] = "Intake Air Temperature Sensor 2 Circuit Low";
            _codeToText["P0098"] = "Intake Air Temperature Sensor 2 Circuit High";
            _codeToText["P0099"] = "Intake Air Temperature Sensor 2 Circuit Intermittent/Erratic";
            // After this entry the next key is P0100, so P009B through P00FF, raw 155 to 255, have
            // no text.
            _codeToText["P009A"] = "Intake Air Temperature / Ambient Air Temperature Correlation";
            // This key is reached from raw 0x0100 (256). A raw value of 100 is 0x0064 and formats
            // as "P0064", a different entry further up.
            _codeToText["P0100"] = "Mass or Volume Air Flow 'A' Circuit";
            _codeToText["P0101"] = "Mass or Volume Air Flow 'A' Circuit Range/Performance";
            _codeToText["P0102"] = "Mass or Volume Air Flow 'A' Circuit Low";
            _codeToText["P0103"] = "Mass or Volume Air Flow 'A' Circuit High";
            _codeToText["P0104"] = "Mass or Volume Air Flow 'A' Circuit Intermittent";
            _codeToText["P0105"] = "Manifold Absolute Pressure/Barometric Pressure Circuit";
            _codeToText["P0106"] = "Manifold Absolute Pressure/Barometric Pressure Circuit Range/Performance";
            _codeToText["P0107"] = "Manifold Absolute Pressure/Barometric Pressure Circuit Low";
            _codeToText["P0108"] = "Manifold Absolute Pressure/Barometric Pressure Circuit High";
            _codeToText["P0109"] = "Manifold Absolute Pressure/Barometric Pressure Circuit Intermittent";
            _codeToText["P010A"] = "Mass or Volume Air Flow 'B' Circuit";
            _codeToText["P010B"] = "Mass or Volume Air Flow 'B' Circuit Range/Performance";
            _codeToText["P010C"] = "Mass or Volume Air Flow 'B' Circuit Low";
            _codeToText["P010D"] = "Mass or Volume Air Flow 'B' Circuit High";
            _codeToText["P010E"] = "Mass or Volume Air Flow 'B' Circuit Intermittent/Erratic";
            _codeToText["P010F"] = "Mass or Volume Air Flow Sensor A/B Correlation";
            _codeToText["P0110"] = "Intake Air Temperature Sensor 1 Circuit";
            _codeToText["P0111"] = "Intake Air Temperature Sensor 1 Circuit Range/Performance";
            _codeToText["P0112"] = "Intake Air Temperature Sensor 1 Circuit Low";
            _codeToText["P0113"] = "Intake Air Temperature Sensor 1 Circuit High";
            _codeToText["P0114"] = "Intake Air Temperature Sensor 1 Circuit Intermittent";
            _codeToText["P0115"] = "Engine Coolant Temperature Sensor 1 Circuit";
            _codeToText["P0116"] = "Engine Coolant Temperature Sensor 1 Circuit Range/Performance";
            _codeToText["P0117"] = "Engine Coolant Temperature Sensor 1 Circuit Low";
            _codeToText["P0118"] = "Engine Coolant Temperature Sensor 1 Circuit High";
            _codeToText["P0119"] = "Engine Coolant Temperature Sensor 1 Circuit Intermittent";
            _codeToText["P011A"] = "Engine Coolant Temperature Sensor 1/2 Correlation";
            // P011B to P011F are absent between P011A and this key. This key is reached from raw
            // 0x0120 (288).
            _codeToText["P0120"] = "Throttle/Pedal Position Sensor/Switch 'A' Circuit";
            _codeToText["P0121"] = "Throttle/Pedal Position Sensor/Switch 'A' Circuit Range/Performance";
            _codeToText["P0122"] = "Throttle/Pedal Position Sensor/Switch 'A' Circuit Low";
            _codeToText["P0123"] = "Throttle/Pedal Position Sensor/Switch 'A' Circuit High";
            _codeToText["P0124"] = "Throttle/Pedal Position Sensor/Switch 'A' Circuit Intermittent";
            _codeToText["P0125"] = "Insufficient Coolant Temperature for Closed Loop Fuel Control";
            _codeToText["P0126"] = "Insufficient Coolant Temperature for Stable Operation";
            _codeToText["P0127"] = "Intake Air Temperature Too High";
            _codeToText["P0128"] = "Coolant Thermostat (Coolant Temperature Below Thermostat Regulating Temperature)";
            _codeToText["P0129"] = "Barometric Pressure Too Low";
            _codeToText["P012A"] = "Turbocharger/Supercharger Inlet Pressure Sensor Circuit";
            _codeToText["P012B"] = "Turbocharger/Supercharger Inlet Pressure Sensor Circuit Range/Performance";
            _codeToText["P012C"] = "Turbocharger/Supercharger Inlet Pressure Sensor Circuit Low";
            _codeToText["P012D"] = "Turbocharger/Supercharger Inlet Pressure Sensor Circuit High";
            _codeToText["P012E"] = "Turbocharger/Supercharger Inlet Pressure Sensor Circuit Intermittent/Erratic";
            _codeToText["P012F"] = "ISO/SAE reserved";
            _codeToText["P0130"] = "O2 Sensor Circuit Bank 1 Sensor 1";
            _codeToText["P0131"] = "O2 Sensor Circuit Low Voltage Bank 1 Sensor 1";
            _codeToText["P0132"] = "O2 Sensor Circuit High Voltage Bank 1 Sensor 1";
            _codeToText["P0133"] = "O2 Sensor Circuit Slow Response Bank 1 Sensor 1";
            _codeToText["P0134"] = "O2 Sensor Circuit No Activity Detected Bank 1 Sensor 1";
            _codeToText["P0135"] = "O2 Sensor Heater Circuit Bank 1 Sensor 1";
            _codeToText["P0136"] = "O2 Sensor Circuit Bank 1 Sensor 2";
            _codeToText["P0137"] = "O2 Sensor Circuit Low Voltage Bank 1 Sensor 2";
            _codeToText["P0138"] = "O2 Sensor Circuit High Voltage Bank 1 Sensor 2";
            _codeToText["P0139"] = "O2 Sensor Circuit Slow Response Bank 1 Sensor 2";
            // P013A to P013F are absent between P0139 and this key.
            _codeToText["P0140"] = "O2 Sensor Circuit No Activity Detected Bank 1 Sensor 2";
            _codeToText["P0141"] = "O2 Sensor Heater Circuit Bank 1 Sensor 2";
            _codeToText["P0142"] = "O2 Sensor Circuit Bank 1 Sensor 3";
            _codeToText["P0143"] = "O2 Sensor Circuit Low Voltage Bank 1 Sensor 3";
            _codeToText["P0144"] = "O2 Sensor Circuit High Voltage Bank 1 Sensor 3";
            _codeToText["P0145"] = "O2 Sensor Circuit Slow Response Bank 1 Sensor 3";
            _codeToText["P0146"] = "O2 Sensor Circuit No Activity Detected Bank 1 Sensor 3";
            _codeToText["P0147"] = "O2 Sensor Heater Circuit Bank 1 Sensor 3";
            _codeToText["P0148"] = "Fuel Delivery Error";
            _codeToText["P0149"] = "Fuel Timing Error";
            _codeToText["P0150"] = "O2 Sensor Circuit Bank 2 Sensor 1";
            _codeToText["P0151"] = "O2 Sensor Circuit Low Voltage Bank 2 Sensor 1";
            _codeToText["P0152"] = "O2 Sensor Circuit High Voltage Bank 2 Sensor 1";
            _codeToText["P0153"] = "O2 Sensor Circuit Slow Response Bank 2 Sensor 1";
            _codeToText["P0154"] = "O2 Sensor Circuit No Activity Detected Bank 2 Sensor 1";
            _codeToText["P0155"] = "O2 Sensor Heater Circuit Bank 2 Sensor 1";
            _codeToText["P0156"] = "O2 Sensor Circuit Bank 2 Sensor 2";
            _codeToText["P0157"] = "O2 Sensor Circuit Low Voltage Bank 2 Sensor 2";
            _codeToText["P0158"] = "O2 Sensor Circuit High Voltage Bank 2 Sensor 2";
            _codeToText["P0159"] = "O2 Sensor Circuit Slow Response Bank 2 Sensor 2";
            _codeToText["P0160"] = "O2 Sensor Circuit No Activity Detected Bank 2 Sensor 2";
            _codeToText["P0161"] = "O2 Sensor Heater Circuit Bank 2 Sensor 2";
            _codeToText["P0162"] = "O2 Sensor Circuit Bank 2 Sensor 3";
            _codeToText["P0163"] = "O2 Sensor Circuit Low Voltage Bank 2 Sensor 3";
            _codeToText["P0164"] = "O2 Sensor Circuit High Voltage Bank 2 Sensor 3";
            _codeToText["P0165"] = "O2 Sensor Circuit Slow Response Bank 2 Sensor 3";
            _codeToText["P0166"] = "O2 Sensor Circuit No Activity Detected Bank 2 Sensor 3";
            _codeToText["P0167"] = "O2 Sensor Heater Circuit Bank 2 Sensor 3";
            _codeToText["P0168"] = "Fuel Temperature Too High";
            _codeToText["P0169"] = "Incorrect Fuel Composition";
            _codeToText["P0170"] = "Fuel Trim Bank 1";
            // Raw 0x0171 (369) reaches this key, not raw 171. Raw 171 is 0x00AB, formats as
            // "P00AB", and has no entry.
            _codeToText["P0171"] = "System Too Lean Bank 1";
            _codeToText["P0172"] = "System Too Rich Bank 1";
            _codeToText["P0173"] = "Fuel Trim Bank 2";
            _codeToText["P0174"] = "System Too Lean Bank 2";
            _codeToText["P0175"] = "System Too Rich Bank 2";
            _codeToText["P0176"] = "Fuel Composition Sensor Circuit";
            _codeToText["P0177"] = "Fuel Composition Sensor Circuit Range/Performance";
            _codeToText["P0178"] = "Fuel Composition Sensor Circuit Low";
            _codeToText["P0179"] = "Fuel Composition Sensor Circuit High";
            _codeToText["P0180"] = "Fuel Temperature Sensor 'A' Circuit";
            _codeToText["P0181"] = "Fuel Temperature Sensor 'A' Circuit Range/Performance";
            _codeToText["P0182"] = "Fuel Temperature Sensor 'A' Circuit Low";
            _codeToText["P0183"] = "Fuel Temperature Sensor 'A' Circuit High";
            _codeToText["P0184"] = "Fuel Temperature Sensor 'A' Circuit Intermittent";
            _codeToText["P0185"] = "Fuel Temperature Sensor 'B' Circuit";
            _codeToText["P0186"] = "Fuel Temperature Sensor 'B' Circuit Range/Performance";
            _codeToText["P0187"] = "Fuel Temperature Sensor 'B' Circuit Low";
            _codeToText["P0188"] = "Fuel Temperature Sensor 'B' Circuit High";
            _codeToText["P0189"] = "Fuel Temperature Sensor 'B' Circuit Intermittent";
            _codeToText["P018A"] = "Fuel Pressure Sensor 'B' Circuit";
            _codeToText["P018B"] = "Fuel Pressure Sensor 'B' Circuit Range/Performance";
            _codeToText["P018C"] = "Fuel Pressure Sensor 'B' Circuit Low";
            _codeToText["P018D"] = "Fuel Pressure Sensor 'B' Circuit High";
            _codeToText["P018E"] = "Fuel Pressure Sensor 'B' Circuit Intermittent/Erratic";
            _codeToText["P018F"] = "ISO/SAE reserved";
            _codeToText["P0190"] = "Fuel Rail Pressure Sensor 'A' Circuit";
            _codeToText["P0191"] = "Fuel Rail Pressure Sensor 'A' Circuit Range/Performance";
            _codeToText["P0192"] = "Fuel Rail Pressure Sensor 'A' Circuit Low";
            _codeToText["P0193"] = "Fuel Rail Pressure Sensor 'A' Circuit High";
            _codeToText["P0194"] = "Fuel Rail Pressure Sensor 'A' Circuit Intermittent/Erratic";
            _codeToText["P0195"] = "Engine Oil Temperature Sensor";
            _codeToText["P0196"] = "Engine Oil Temperature Sensor Range/Performance";
            _codeToText["P0197"] = "Engine Oil Temperature Sensor Low";
            _codeToText["P0198"] = "Engine Oil Temperature Sensor High";
            _codeToText["P0199"] = "Engine Oil Temperature Sensor Intermittent";
            // No keys exist from P019A to P01FF, raw 410 to 511. This key is reached from raw
            // 0x0200 (512).
            _codeToText["P0200"] = "Injector Circuit/Open";
            _codeToText["P0201"] = "Injector Circuit/Open – Cylinder 1";
            _codeToText["P0202"] = "Injector Circuit/Open – Cylinder 2";
            _codeToText["P0203"] = "Injector Circuit/Open – Cylinder 3";
            _codeToText["P0204"] = "Injector Circuit/Open – Cylinder 4";
            _codeToText["P0205"] = "Injector Circuit/Open – Cylinder 5";
            _codeToText["P0206"] = "Injector Circuit/Open – Cylinder 6";
            _codeToText["P0207"] = "Injector Circuit/Open – Cylinder 7";
            _codeToText["P0208"] = "Injector Circuit/Open – Cylinder 8";
            _codeToText["P0209"] = "Injector Circuit/Open – Cylinder 9";
            _codeToText["P020A"] = "Cylinder 1 Injection Timing";
            _codeToText["P020B"] = "Cylinder 2 Injection Timing";
            _codeToText["P020C"] = "Cylinder 3 Injection Timing";
            _codeToText["P020D"] = "Cylinder 4 Injection Timing";
            _codeToText["P020E"] = "Cylinder 5 Injection Timing";
            _codeToText["P020F"] = "Cylinder 6 Injection Timing";
            _codeToText["P0210"] = "Injector Circuit/Open – Cylinder 10";
            _codeToText["P0211"] = "Injector Circuit/Open – Cylinder 11";
            _codeToText["P0212"] = "Injector Circuit/Open – Cylinder 12";
            _codeToText["P0213"] = "Cold Start Injector 1";
            _codeToText["P0214"] = "Cold Start Injector 2";
            _codeToText["P0215"] = "Engine Shutoff Solenoid";
            _codeToText["P0216"] = "Injector/Injection Timing Control Circuit";
            _codeToText["P0217"] = "Engine Coolant Over Temperature Condition";
            _codeToText["P0218"] = "Transmission Fluid Over Temperature Condition";
            _codeToText["P0219"] = "Engine Overspeed Condition";
            _codeToText["P021A"] = "Cylinder 7 Injection Timing";
            _codeToText["P021B"] = "Cylinder 8 Injection Timing";
            _codeToText["P021C"] = "Cylinder 9 Injection Timing";
            _codeToText["P021D"] = "Cylinder 10 Injection Timing";
            _codeToText["P021E"] = "Cylinder 11 Injection Timing";
            _codeToText["P021F"] = "Cylinder 12 Injection Timing";
            _codeToText["P0220"] = "Throttle/Pedal Position Sensor/Switch 'B' Circuit";
            _codeToText["P0221"] = "Throttle/Pedal Position Sensor/Switch 'B' Circuit Range/Performance";
            _codeToText["P0222"] = "Throttle/Pedal Position Sensor/Switch 'B' Circuit Low";
            _codeToText["P0223"] = "Throttle/Pedal Position Sensor/Switch 'B' Circuit High";
            _codeToText["P0224"] = "Throttle/Pedal Position Sensor/Switch 'B' Circuit Intermittent";
            _codeToText["P0225"] = "Throttle/Pedal Position Sensor/Switch 'C' Circuit";
            _codeToText["P0226"] = "Throttle/Pedal Position Sensor/Switch 'C' Circuit Range/Performance";
            _codeToText["P0227"] = "Throttle/Pedal Position Sensor/Switch 'C' Circuit Low";
            _codeToText["P0228"] = "Throttle/Pedal Position Sensor/Switch 'C' Circuit High";
            _codeToText["P0229"] = "Throttle/Pedal Position Sensor/Switch 'C' Circuit Intermittent";
            _codeToText["P022A"] = "Charge Air Cooler Bypass Control 'A' Circuit /Open";
            _codeToText["P022B"] = "Charge Air Cooler Bypass Control 'A' Circuit Low";
            _codeToText["P022C"] = "Charge Air Cooler Bypass Control 'A' Circuit High";
            _codeToText["P022D"] = "Charge Air Cooler Bypass Control 'B' Circuit /Open";
            _codeToText["P022E"] = "Charge Air Cooler Bypass Control 'B' Circuit Low";
            _codeToText["P022F"] = "Charge Air Cooler Bypass Control 'B' Circuit High";
            _codeToText["P0230"] = "Fuel Pump Primary Circuit";
            _codeToText["P0231"] = "Fuel Pump Secondary Circuit Low";
            _codeToText["P0232"] = "Fuel Pump Secondary Circuit High";
            _codeToText["P0233"] = "Fuel Pump Secondary Circuit Intermittent";
            _codeToText["P0234"] = "Turbocharger/Supercharger Overboost Condition";
            _codeToText["P0235"] = "Turbocharger/Supercharger Boost Sensor 'A' Circuit";
            _codeToText["P0236"] = "Turbocharger/Supercharger Boost Sensor 'A' Circuit Range/Performance";
            _codeToText["P0237"] = "Turbocharger/Supercharger Boost Sensor 'A' Circuit Low";
            _codeToText["P0238"] = "Turbocharger/Supercharger Boost Sensor 'A' Circuit High";
            _codeToText["P0239"] = "Turbocharger/Supercharger Boost Sensor 'B' Circuit";
            _codeToText["P023A"] = "Charge Air Cooler Coolant Pump Control Circuit/Open";
            _codeToText["P023B"] = "Charge Air Cooler Coolant Pump Control Circuit Low";
            _codeToText["P023C"] = "Charge Air Cooler Coolant Pump Control Circuit High";
            _codeToText["P023D"] = "Manifold Absolute Pressure – Turbocharger/Supercharger Boost Sensor “A” Correlation";
            _codeToText["P023E"] = "Manifold Absolute Pressure – Turbocharger/Supercharger Boost Sensor “B” Correlation";
            _codeToText["P023F"] = "ISO/SAE reserved";
            _codeToText["P0240"] = "Turbocharger/Supercharger Boost Sensor 'B' Circuit Range/Performance";
            _codeToText["P0241"] = "Turbocharger/Supercharger Boost Sensor 'B' Circuit Low";
            _codeToText["P0242"] = "Turbocharger/Supercharger Boost Sensor 'B' Circuit High";
            _codeToText["P0243"] = "Turbocharger/Supercharger Wastegate Solenoid 'A'";
            _codeToText["P0244"] = "Turbocharger/Supercharger Wastegate Solenoid 'A' Range/Performance";
            _codeToText["P0245"] = "Turbocharger/Supercharger Wastegate Solenoid 'A' Low";
            _codeToText["P0246"] = "Turbocharger/Supercharger Wastegate Solenoid 'A' High";
            _codeToText["P0247"] = "Turbocharger/Supercharger Wastegate Solenoid 'B'";
            _codeToText["P0248"] = "Turbocharger/Supercharger Wastegate Solenoid 'B' Range/Performance";
            _codeToText["P0249"] = "Turbocharger/Supercharger Wastegate Solenoid 'B' Low";
            _codeToText["P024A"] = "Charge Air Cooler Bypass Control 'A' Range/Performance";
            _codeToText["P024B"] = "Charge Air Cooler Bypass Control 'A' Stuck";
            _codeToText["P024C"] = "Charge Air Cooler Bypass Position Sensor 'A' Circuit";
            _codeToText["P024D"] = "Charge Air Cooler Bypass Position Sensor 'A' Circuit Range/Performance";
            _codeToText["P024E"] = "Charge Air Cooler Bypass Position Sensor 'A' Circuit Low";
            _codeToText["P024F"] = "Charge Air Cooler Bypass Position Sensor 'A' Circuit High";
            _codeToText["P0250"] = "Turbocharger/Supercharger Wastegate Solenoid “B” High";
            _codeToText["P0251"] = "Injection Pump Fuel Metering Control 'A' (Cam/Rotor/Injector)";
            _codeToText["P0252"] = "Injection Pump Fuel Metering Control 'A' Range/Performance (Cam/Rotor/Injector)";
            _codeToText["P0253"] = "Injection Pump Fuel Metering Control 'A' Low (Cam/Rotor/Injector)";
            _codeToText["P0254"] = "Injection Pump Fuel Metering Control 'A' High (Cam/Rotor/Injector)";
            _codeToText["P0255"] = "Injection Pump Fuel Metering Control 'A' Intermittent (Cam/Rotor/Injector)";
            _codeToText["P0256"] = "Injection Pump Fuel Metering Control 'B' (Cam/Rotor/Injector)";
            _codeToText["P0257"] = "Injection Pump Fuel Metering Control 'B' Range/Performance (Cam/Rotor/Injector)";
            _codeToText["P0258"] = "Injection Pump Fuel Metering Control 'B' Low (Cam/Rotor/Injector)";
            _codeToText["P0259"] = "Injection Pump Fuel Metering Control 'B' High (Cam/Rotor/Injector)";
            // This run stops at P025D. P025E and P025F, raw 606 and 607, have no text before P0260
            // begins.
            _codeToText["P025A"] = "Fuel Pump Module Control Circuit/Open";
            _codeToText["P025B"] = "Fuel Pump Module Control Circuit Range/Performance";
            _codeToText["P025C"] = "Fuel Pump Module Control Circuit Low";
            _codeToText["P025D"] = "Fuel Pump Module Control Circuit High";
            _codeToText["P0260"] = "Injection Pump Fuel Metering Control 'B' Intermittent (Cam/Rotor/Injector)";
            _codeToText["P0261"] = "Cylinder 1 Injector Circuit Low";
            _codeToText["P0262"] = "Cylinder 1 Injector Circuit High";
            _codeToText["P0263"] = "Cylinder 1 Contribution/Balance";
            _codeToText["P0264"] = "Cylinder 2 Injector Circuit Low";
            _codeToText["P0265"] = "Cylinder 2 Injector Circuit High";
            _codeToText["P0266"] = "Cylinder 2 Contribution/Balance";
            _codeToText["P0267"] = "Cylinder 3 Injector Circuit Low";
            _codeToText["P0268"] = "Cylinder 3 Injector Circuit High";
            _codeToText["P0269"] = "Cylinder 3 Contribution/Balance";
            // P026A to P026F are absent between P0269 and this key.
            _codeToText["P0270"] = "Cylinder 4 Injector Circuit Low";
            _codeToText["P0271"] = "Cylinder 4 Injector Circuit High";
            _codeToText["P0272"] = "Cylinder 4 Contribution/Balance";
            _codeToText["P0273"] = "Cylinder 5 Injector Circuit Low";
            _codeToText["P0274"] = "Cylinder 5 Injector Circuit High";
            _codeToText["P0275"] = "Cylinder 5 Contribution/Balance";
            _codeToText["P0276"] = "Cylinder 6 Injector Circuit Low";
            _codeToText["P0277"] = "Cylinder 6 Injector Circuit High";
            _codeToText["P0278"] = "Cylinder 6 Contribution/Balance";
            _codeToText["P0279"] = "Cylinder 7 Injector Circuit Low";
            _codeToText["P0280"] = "Cylinder 7 Injector Circuit High";
            _codeToText["P0281"] = "Cylinder 7 Contribution/Balance";
            _codeToText["P0282"] = "Cylinder 8 Injector Circuit Low";
            _codeToText["P0283"] = "Cylinder 8 Injector Circuit High";
            _codeToText["P0284"] = "Cylinder 8 Contribution/Balance";
            _codeToText["P0285"] = "Cylinder 9 Injector Circuit Low";
            _codeToText["P0286"] = "Cylinder 9 Injector Circuit High";
            _codeToText["P0287"] = "Cylinder 9 Contribution/Balance";
            _codeToText["P0288"] = "Cylinder 10 Injector Circuit Low";
            _codeToText["P0289"] = "Cylinder 10 Injector Circuit High";
            _codeToText["P0290"] = "Cylinder 10 Contribution/Balance";
            _codeToText["P0291"] = "Cylinder 11 Injector Circuit Low";
            _codeToText["P0292"] = "Cylinder 11 Injector Circuit High";
            _codeToText["P0293"] = "Cylinder 11 Contribution/Balance";
            _codeToText["P0294"] = "Cylinder 12 Injector Circuit Low";
            _codeToText["P0295"] = "Cylinder 12 Injector Circuit High";
            _codeToText["P0296"] = "Cylinder 12 Contribution/Balance";
            _codeToText["P0297"] = "Vehicle Overspeed Condition";
            _codeToText["P0298"] = "Engine Oil Over Temperature";
            _codeToText["P0299"] = "Turbocharger/Supercharger Underboost";
            // No keys exist from P029A to P02FF, raw 666 to 767, so that whole stretch shows empty
            // descriptions.
            _codeToText["P0300"] = "Random/Multiple Cylinder Misfire Detected";
            _codeToText["P0301"] = "Cylinder 1 Misfire Detected";
            _codeToText["P0302"] = "Cylinder 2 Misfire Detected";
            _codeToText["P0303"] = "Cylinder 3 Misfire Detected";
            _codeToText["P0304"] = "Cylinder 4 Misfire Detected";
            _codeToText["P0305"] = "Cylinder 5 Misfire Detected";
            _codeToText["P0306"] = "Cylinder 6 Misfire Detected";
            _codeToText["P0307"] = "Cylinder 7 Misfire Detected";
            _codeToText["P0308"] = "Cylinder 8 Misfire Detected";
            _codeToText["P0309"] = "Cylinder 9 Misfire Detected";
            // P030A to P030F are absent between P0309 and this key. This key is raw 0x0310 (784),
            // not raw 310.
            _codeToText["P0310"] = "Cylinder 10 Misfire Detected";
            _codeToText["P0311"] = "Cylinder 11 Misfire Detected";
            // Cylinder-numbered keys use hex digits as well. "P0312" is raw 0x0312 (786), and raw
            // 0x030C (780) would give "P030C", which has no entry.
            _codeToText["P0312"] = "Cylinder 12 Misfire Detected";
            _codeToText["P0313"] = "Misfire Detected With Low Fuel";
            _codeToText["P0314"] = "Single Cylinder Misfire (Cylinder not Specified)";
            _codeToText["P0315"] = "Crankshaft Position System Variation Not Learned";
            _codeToText["P0316"] = "Engine Misfire Detected on Startup (First 1000 Revolutions)";
            _codeToText["P0317"] = "Rough Road Hardware Not Present";
            _codeToText["P0318"] = "Rough Road Sensor 'A' Signal Circuit";
            _codeToText["P0319"] = "Rough Road Sensor 'B' Signal Circuit";
            _codeToText["P0320"] = "Ignition/Distributor Engine Speed Input Circuit";
            _codeToText["P0321"] = "Ignition/Distributor Engine Speed Input Circuit Range/Performance";
            _codeToText["P0322"] = "Ignition/Distributor Engine Speed Input Circuit No Signal";
            _codeToText["P0323"] = "Ignition/Distributor Engine Speed Input Circuit Intermittent";
            _codeToText["P0324"] = "Knock Control System Error";
            _codeToText["P0325"] = "Knock Sensor 1 Circuit Bank 1 or Single Sensor";
            _codeToText["P0326"] = "Knock Sensor 1 Circuit Range/Performance Bank 1 or Single Sensor";
            _codeToText["P0327"] = "Knock Sensor 1 Circuit Low Bank 1 or Single Sensor";
            _codeToText["P0328"] = "Knock Sensor 1 Circuit High Bank 1 or Single Sensor";
            _codeToText["P0329"] = "Knock Sensor 1 Circuit Intermittent Bank 1 or Single Sensor";
            _codeToText["P0330"] = "Knock Sensor 2 Circuit Bank 2";
            _codeToText["P0331"] = "Knock Sensor 2 Circuit Range/Performance Bank 2";
            _codeToText["P0332"] = "Knock Sensor 2 Circuit Low Bank 2";
            _codeToText["P0333"] = "Knock Sensor 2 Circuit High Bank 2";
            _codeToText["P0334"] = "Knock Sensor 2 Circuit Intermittent Bank 2";
            _codeToText["P0335"] = "Crankshaft Position Sensor 'A' Circuit";
            _codeToText["P0336"] = "Crankshaft Position Sensor 'A' Circuit Range/Performance";
            _codeToText["P0337"] = "Crankshaft Position Sensor 'A' Circuit Low";
            _codeToText["P0338"] = "Crankshaft Position Sensor 'A' Circuit High";
            _codeToText["P0339"] = "Crankshaft Position Sensor 'A' Circuit Intermittent";
            _codeToText["P0340"] = "Camshaft Position Sensor 'A' Circuit Bank 1 or Single Sensor";
            _codeToText["P0341"] = "Camshaft Position Sensor 'A' Circuit Range/Performance Bank 1 or Single Sensor";
            _codeToText["P0342"] = "Camshaft Position Sensor 'A' Circuit Low Bank 1 or Single Sensor";
            _codeToText["P0343"] = "Camshaft Position Sensor 'A' Circuit High Bank 1 or Single Sensor";
            _codeToText["P0344"] = "Camshaft Position Sensor 'A' Circuit Intermittent Bank 1 or Single Sensor";
            _codeToText["P0345"] = "Camshaft Position Sensor 'A' Circuit Bank 2";
            _codeToText["P0346"] = "Camshaft Position Sensor 'A' Circuit Range/Performance Bank 2";
            _codeToText["P0347"] = "Camshaft Position Sensor 'A' Circuit Low Bank 2";
            _codeToText["P0348"] = "Camshaft Position Sensor 'A' Circuit High Bank 2";
            _codeToText["P0349"] = "Camshaft Position Sensor 'A' Circuit Intermittent Bank 2";
            _codeToText["P0350"] = "Ignition Coil Primary/Secondary Circuit";
            _codeToText["P0351"] = "Ignition Coil 'A' Primary/Secondary Circuit";
            _codeToText["P0352"] = "Ignition Coil 'B' Primary/Secondary Circuit";
            _codeToText["P0353"] = "Ignition Coil 'C' Primary/Secondary Circuit";
            _codeToText["P0354"] = "Ignition Coil 'D' Primary/Secondary Circuit";
            _codeToText["P0355"] = "Ignition Coil 'E' Primary/Secondary Circuit";
            _codeToText["P0356"] = "Ignition Coil 'F' Primary/Secondary Circuit";
            _codeToText["P0357"] = "Ignition Coil 'G' Primary/Secondary Circuit";
            _codeToText["P0358"] = "Ignition Coil 'H' Primary/Secondary Circuit";
            _codeToText["P0359"] = "Ignition Coil 'I' Primary/Secondary Circuit";
            _codeToText["P0360"] = "Ignition Coil 'J' Primary/Secondary Circuit";
            _codeToText["P0361"] = "Ignition Coil 'K' Primary/Secondary Circuit";
            _codeToText["P0362"] = "Ignition Coil 'L' Primary/Secondary Circuit";
            _codeToText["P0363"] = "Misfire Detected – Fueling Disabled";
            _codeToText["P0364"] = "ISO/SAE reserved";
            _codeToText["P0365"] = "Camshaft Position Sensor 'B' Circuit Bank 1";
            _codeToText["P0366"] = "Camshaft Position Sensor 'B' Circuit Range/Performance Bank 1";
            _codeToText["P0367"] = "Camshaft Position Sensor 'B' Circuit Low Bank 1";
            _codeToText["P0368"] = "Camshaft Position Sensor 'B' Circuit High Bank 1";
            _codeToText["P0369"] = "Camshaft Position Sensor 'B' Circuit Intermittent Bank 1";
            _codeToText["P0370"] = "Timing Reference High Resolution Signal 'A'";
            _codeToText["P0371"] = "Timing Reference High Resolution Signal 'A' Too Many Pulses";
            _codeToText["P0372"] = "Timing Reference High Resolution Signal 'A' Too Few Pulses";
            _codeToText["P0373"] = "Timing Reference High Resolution Signal 'A' Intermittent/Erratic Pulses";
            _codeToText["P0374"] = "Timing Reference High Resolution Signal 'A' No Pulse";
            _codeToText["P0375"] = "Timing Reference High Resolution Signal 'B'";
            _codeToText["P0376"] = "Timing Reference High Resolution Signal 'B' Too Many Pulses";
            _codeToText["P0377"] = "Timing Reference High Resolution Signal 'B' Too Few Pulses";
            _codeToText["P0378"] = "Timing Reference High Resolution Signal 'B' Intermittent/Erratic Pulses";
            _codeToText["P0379"] = "Timing Reference High Resolution Signal 'B' No Pulses";
            _codeToText["P0380"] = "Glow Plug/Heater Circuit 'A'";
            _codeToText["P0381"] = "Glow Plug/Heater Indicator Circuit";
            _codeToText["P0382"] = "Glow Plug/Heater Circuit 'B'";
            _codeToText["P0383"] = "Glow Plug Control Module Control Circuit Low";
            _codeToText["P0384"] = "Glow Plug Control Module Control Circuit High";
            _codeToText["P0385"] = "Crankshaft Position Sensor 'B' Circuit";
            _codeToText["P0386"] = "Crankshaft Position Sensor 'B' Circuit Range/Performance";
            _codeToText["P0387"] = "Crankshaft Position Sensor 'B' Circuit Low";
            _codeToText["P0388"] = "Crankshaft Position Sensor 'B' Circuit High";
            _codeToText["P0389"] = "Crankshaft Position Sensor 'B' Circuit Intermittent";
            _codeToText["P0390"] = "Camshaft Position Sensor 'B' Circuit Bank 2";
            _codeToText["P0391"] = "Camshaft Position Sensor 'B' Circuit Range/Performance Bank 2";
            _codeToText["P0392"] = "Camshaft Position Sensor 'B' Circuit Low Bank 2";
            _codeToText["P0393"] = "Camshaft Position Sensor 'B' Circuit High Bank 2";
            _codeToText["P0394"] = "Camshaft Position Sensor 'B' Circuit Intermittent Bank 2";
            // No keys exist from P0395 to P03FF, raw 917 to 1023. This key is reached from raw
            // 0x0400 (1024).
            _codeToText["P0400"] = "Exhaust Gas Recirculation Flow";
            _codeToText["P0401"] = "Exhaust Gas Recirculation Flow Insufficient Detected";
            _codeToText["P0402"] = "Exhaust Gas Recirculation Flow Excessive Detected";
            _codeToText["P0403"] = "Exhaust Gas Recirculation Control Circuit";
            _codeToText["P0404"] = "Exhaust Gas Recirculation Control Circuit Range/Performance";
            _codeToText["P0405"] = "Exhaust Gas Recirculation Sensor 'A' Circuit Low";
            _codeToText["P0406"] = "Exhaust Gas Recirculation Sensor 'A' Circuit High";
            _codeToText["P0407"] = "Exhaust Gas Recirculation Sensor 'B' Circuit Low";
            _codeToText["P0408"] = "Exhaust Gas Recirculation Sensor 'B' Circuit High";
            _codeToText["P0409"] = "Exhaust Gas Recirculation Sensor 'A' Circuit";
            _codeToText["P040A"] = "Exhaust Gas Recirculation Temperature Sensor 'A' Circuit";
            _codeToText["P040B"] = "Exhaust Gas Recirculation Temperature Sensor 'A' Circuit Range/Performance";
            _codeToText["P040C"] = "Exhaust Gas Recirculation Temperature Sensor 'A' Circuit Low";
            _codeToText["P040D"] = "Exhaust Gas Recirculation Temperature Sensor 'A' Circuit High";
            _codeToText["P040E"] = "Exhaust Gas Recirculation Temperature Sensor 'A' Circuit Intermittent/Erratic";
            _codeToText["P040F"] = "Exhaust Gas Recirculation Temperature Sensor 'A'/'B' Correlation";
            _codeToText["P0410"] = "Secondary Air Injection System";
            _codeToText["P0411"] = "Secondary Air Injection System Incorrect Flow Detected";
            _codeToText["P0412"] = "Secondary Air Injection System Switching Valve 'A' Circuit";
            _codeToText["P0413"] = "Secondary Air Injection System Switching Valve 'A' Circuit Open";
            _codeToText["P0414"] = "Secondary Air Injection System Switching Valve 'A' Circuit Shorted";
            _codeToText["P0415"] = "Secondary Air Injection System Switching Valve 'B' Circuit";
            _codeToText["P0416"] = "Secondary Air Injection System Switching Valve 'B' Circuit Open";
            _codeToText["P0417"] = "Secondary Air Injection System Switching Valve 'B' Circuit Shorted";
            _codeToText["P0418"] = "Secondary Air Injection System Control 'A' Circuit";
            _codeToText["P0419"] = "Secondary Air Injection System Control 'B' Circuit";
            _codeToText["P041A"] = "Exhaust Gas Recirculation Temperature Sensor 'B' Circuit";
            _codeToText["P041B"] = "Exhaust Gas Recirculation Temperature Sensor 'B' Circuit Range/Performance";
            _codeToText["P041C"] = "Exhaust Gas Recirculation Temperature Sensor 'B' Circuit Low";
            _codeToText["P041D"] = "Exhaust Gas Recirculation Temperature Sensor 'B' Circuit High";
            _codeToText["P041E"] = "Exhaust Gas Recirculation Temperature Sensor 'B' Circuit Intermittent/Erratic";
            _codeToText["P041F"] = "ISO/SAE reserved";
            // This key is reached from raw 0x0420 (1056).
            _codeToText["P0420"] = "Catalyst System Efficiency Below Threshold Bank 1";
            _codeToText["P0421"] = "Warm Up Catalyst Efficiency Below Threshold Bank 1";
            _codeToText["P0422"] = "Main Catalyst Efficiency Below Threshold Bank 1";
            _codeToText["P0423"] = "Heated Catalyst Efficiency Below Threshold Bank 1";
            _codeToText["P0424"] = "Heated Catalyst Temperature Below Threshold Bank 1";
            _codeToText["P0425"] = "Catalyst Temperature Sensor Circuit Bank 1 Sensor 1";
            _codeToText["P0426"] = "Catalyst Temperature Sensor Circuit Range/Performance Bank 1 Sensor 1";
            _codeToText["P0427"] = "Catalyst Temperature Sensor Circuit Low Bank 1 Sensor 1";
            _codeToText["P0428"] = "Catalyst Temperature Sensor Circuit High Bank 1 Sensor 1";
            _codeToText["P0429"] = "Catalyst Heater Control Circuit Bank 1";
            _codeToText["P042A"] = "Catalyst Temperature Sensor Circuit Bank 1 Sensor 2";
            _codeToText["P042B"] = "Catalyst Temperature Sensor Circuit Range/Performance Bank 1 Sensor 2";
            _codeToText["P042C"] = "Catalyst Temperature Sensor Circuit Low Bank 1 Sensor 2";
            _codeToText["P042D"] = "Catalyst Temperature Sensor Circuit High Bank 1 Sensor 2";
            _codeToText["P042E"] = "ISO/SAE reserved";
            _codeToText["P042F"] = "ISO/SAE reserved";
            _codeToText["P0430"] = "Catalyst System Efficiency Below Threshold Bank 2";
            _codeToText["P0431"] = "Warm Up Catalyst Efficiency Below Threshold Bank 2";
            _codeToText["P0432"] = "Main Catalyst Efficiency Below Threshold Bank 2";
            _codeToText["P0433"] = "Heated Catalyst Efficiency Below Threshold Bank 2";
            _codeToText["P0434"] = "Heated Catalyst Temperature Below Threshold Bank 2";
            _codeToText["P0435"] = "Catalyst Temperature Sensor Circuit Bank 2 Sensor 1";
            _codeToText["P0436"] = "Catalyst Temperature Sensor Circuit Range/Performance Bank 2 Sensor 1";
            _codeToText["P0437"] = "Catalyst Temperature Sensor Circuit Low Bank 2 Sensor 1";
            _codeToText["P0438"] = "Catalyst Temperature Sensor Circuit High Bank 2 Sensor 1";
            _codeToText["P0439"] = "Catalyst Heater Control Circuit Bank 2";
            _codeToText["P043A"] = "Catalyst Temperature Sensor Circuit Bank 2 Sensor 2";
            _codeToText["P043B"] = "Catalyst Temperature Sensor Circuit Range/Performance Bank 2 Sensor 2";
            _codeToText["P043C"] = "Catalyst Temperature Sensor Circuit Low Bank 2 Sensor 2";
            _codeToText["P043D"] = "Catalyst Temperature Sensor Circuit High Bank 2 Sensor 2";
            _codeToText["P043E"] = "Evaporative Emission System Leak Detection Reference Orifice Low Flow";
            _codeToText["P043F"] = "Evaporative Emission System Leak Detection Reference Orifice High Flow";
            _codeToText["P0440"] = "Evaporative Emission System";
            _codeToText["P0441"] = "Evaporative Emission System Incorrect Purge Flow";
            _codeToText["P0442"] = "Evaporative Emission System Leak Detected (small leak)";
            _codeToText["P0443"] = "Evaporative Emission System Purge Control Valve Circuit";
            _codeToText["P0444"] = "Evaporative Emission System Purge Control Valve Circuit Open";
            _codeToText["P0445"] = "Evaporative Emission System Purge Control Valve Circuit Shorted";
            _codeToText["P0446"] = "Evaporative Emission System Vent Control Circuit";
            _codeToText["P0447"] = "Evaporative Emission System Vent Control Circuit Open";
            _codeToText["P0448"] = "Evaporative Emission System Vent Control Circuit Shorted";
            _codeToText["P0449"] = "Evaporative Emission System Vent Valve/Solenoid Circuit";
            // P044A to P044F are absent between P0449 and this key.
            _codeToText["P0450"] = "Evaporative Emission System Pressure Sensor/Switch";
            _codeToText["P0451"] = "Evaporative Emission System Pressure Sensor/Switch Range/Performance";
            _codeToText["P0452"] = "Evaporative Emission System Pressure Sensor/Switch Low";
            _codeToText["P0453"] = "Evaporative Emission System Pressure Sensor/Switch High";
            _codeToText["P0454"] = "Evaporative Emission System Pressure Sensor/Switch Intermittent";
            _codeToText["P0455"] = "Evaporative Emission System Leak Detected (large leak)";
            _codeToText["P0456"] = "Evaporative Emission System Leak Detected (very small leak)";
            _codeToText["P0457"] = "Evaporative Emission System Leak Detected (fuel cap loose/off)";
            _codeToText["P0458"] = "Evaporative Emission System Purge Control Valve Circuit Low";
            _codeToText["P0459"] = "Evaporative Emission System Purge Control Valve Circuit High";
            _codeToText["P0460"] = "Fuel Level Sensor 'A' Circuit";
            _codeToText["P0461"] = "Fuel Level Sensor 'A' Circuit Range/Performance";
            _codeToText["P0462"] = "Fuel Level Sensor 'A' Circuit Low";
            _codeToText["P0463"] = "Fuel Level Sensor 'A' Circuit High";
            _codeToText["P0464"] = "Fuel Level Sensor 'A' Circuit Intermittent";
            _codeToText["P0465"] = "EVAP Purge Flow Sensor Circuit";
            _codeToText["P0466"] = "EVAP Purge Flow Sensor Circuit Range/Performance";
            _codeToText["P0467"] = "EVAP Purge Flow Sensor Circuit Low";
            _codeToText["P0468"] = "EVAP Purge Flow Sensor Circuit High";
            _codeToText["P0469"] = "EVAP Purge Flow Sensor Circuit Intermittent";
            _codeToText["P0470"] = "Exhaust Pressure Sensor 'A' Circuit";
            _codeToText["P0471"] = "Exhaust Pressure Sensor 'A' Circuit Range/Performance";
            _codeToText["P0472"] = "Exhaust Pressure Sensor 'A' Circuit Low";
            _codeToText["P0473"] = "Exhaust Pressure Sensor 'A' Circuit High";
            _codeToText["P0474"] = "Exhaust Pressure Sensor 'A' Circuit Intermittent/Erratic";
            _codeToText["P0475"] = "Exhaust Pressure Control Valve";
            _codeToText["P0476"] = "Exhaust Pressure Control Valve Range/Performance";
            _codeToText["P0477"] = "Exhaust Pressure Control Valve Low";
            _codeToText["P0478"] = "Exhaust Pressure Control Valve High";
            _codeToText["P0479"] = "Exhaust Pressure Control Valve Intermittent";
            _codeToText["P047A"] = "Exhaust Pressure Sensor 'B' Circuit";
            _codeToText["P047B"] = "Exhaust Pressure Sensor 'B' Circuit Range/Performance";
            _codeToText["P047C"] = "Exhaust Pressure Sensor 'B' Circuit Low";
            _codeToText["P047D"] = "Exhaust Pressure Sensor 'B' Circuit High";
            _codeToText["P047E"] = "Exhaust Pressure Sensor 'B' Circuit Intermittent/Erratic";
            _codeToText["P047F"] = "ISO/SAE reserved";
            _codeToText["P0480"] = "Fan 1 Control Circuit";
            _codeToText["P0481"] = "Fan 2 Control Circuit";
            _codeToText["P0482"] = "Fan 3 Control Circuit";
            _codeToText["P0483"] = "Fan Rationality Check";
            _codeToText["P0484"] = "Fan Circuit Over Current";
            _codeToText["P0485"] = "Fan Power/Ground Circuit";
            _codeToText["P0486"] = "Exhaust Gas Recirculation Sensor 'B' Circuit";
            _codeToText["P0487"] = "Exhaust Gas Recirculation Throttle Control Circuit 'A' /Open";
            _codeToText["P0488"] = "Exhaust Gas Recirculation Throttle Control Circuit 'A' Range/Performance";
            _codeToText["P0489"] = "Exhaust Gas Recirculation Control Circuit 'A' Low";
            _codeToText["P0490"] = "Exhaust Gas Recirculation Control Circuit 'A' High";
            _codeToText["P0491"] = "Secondary Air Injection System Insufficient Flow Bank 1";
            _codeToText["P0492"] = "Secondary Air Injection System Insufficient Flow Bank 2";
            _codeToText["P0493"] = "Fan Overspeed";
            _codeToText["P0494"] = "Fan Speed Low";
            _codeToText["P0495"] = "Fan Speed High";
            _codeToText["P0496"] = "Evaporative Emission System High Purge Flow";
            _codeToText["P0497"] = "Evaporative Emission System Low Purge Flow";
            _codeToText["P0498"] = "Evaporative Emission System Vent Valve Control Circuit Low";
            _codeToText["P0499"] = "Evaporative Emission System Vent Valve Control Circuit High";
            // No keys exist from P049A to P04FF. This key is reached from raw 0x0500 (1280).
            _codeToText["P0500"] = "Vehicle Speed Sensor 'A'";
            _codeToText["P0501"] = "Vehicle Speed Sensor 'A' Range/Performance";
            _codeToText["P0502"] = "Vehicle Speed Sensor 'A' Circuit Low";
            _codeToText["P0503"] = "Vehicle Speed Sensor 'A' Intermittent/Erratic/High";
            _codeToText["P0504"] = "Brake Switch 'A'/'B' Correlation";
            _codeToText["P0505"] = "Idle Air Control System";
            _codeToText["P0506"] = "Idle Air Control System RPM Lower Than Expected";
            _codeToText["P0507"] = "Idle Air Control System RPM Higher Than Expected";
            _codeToText["P0508"] = "Idle Air Control System Circuit Low";
            _codeToText["P0509"] = "Idle Air Control System Circuit High";
            _codeToText["P050A"] = "Cold Start Idle Air Control System Performance";
            _codeToText["P050B"] = "Cold Start Ignition Timing Performance";
            _codeToText["P050C"] = "Cold Start Engine Coolant Temperature Performance";
            _codeToText["P050D"] = "Cold Start Rough Idle";
            _codeToText["P050E"] = "ISO/SAE reserved";
            _codeToText["P050F"] = "ISO/SAE reserved";
            _codeToText["P0510"] = "Closed Throttle Position Switch";
            _codeToText["P0511"] = "Idle Air Control Circuit";
            _codeToText["P0512"] = "Starter Request Circuit";
            _codeToText["P0513"] = "Incorrect Immobilizer Key";
            _codeToText["P0514"] = "Battery Temperature Sensor Circuit Range/Performance";
            _codeToText["P0515"] = "Battery Temperature Sensor Circuit";
            _codeToText["P0516"] = "Battery Temperature Sensor Circuit Low";
            _codeToText["P0517"] = "Battery Temperature Sensor Circuit High";
            _codeToText["P0518"] = "Idle Air Control Circuit Intermittent";
            _codeToText["P0519"] = "Idle Air Control System Performance";
            _codeToText["P0520"] = "Engine Oil Pressure Sensor/Switch Circuit";
            _codeToText["P0521"] = "Engine Oil Pressure Sensor/Switch Range/Performance";
            _codeToText["P0522"] = "Engine Oil Pressure Sensor/Switch Low";
            _codeToText["P0523"] = "Engine Oil Pressure Sensor/Switch High";
            _codeToText["P0524"] = "Engine Oil Pressure Too Low";
            _codeToText["P0525"] = "Cruise Control Servo Control Circuit Range/Performance";
            _codeToText["P0526"] = "Fan Speed Sensor Circuit";
            _codeToText["P0527"] = "Fan Speed Sensor Circuit Range/Performance";
            _codeToText["P0528"] = "Fan Speed Sensor Circuit No Signal";
            _codeToText["P0529"] = "Fan Speed Sensor Circuit Intermittent";
            _codeToText["P0530"] = "A/C Refrigerant Pressure Sensor 'A' Circuit";
            _codeToText["P0531"] = "A/C Refrigerant Pressure Sensor 'A' Circuit Range/Performance";
            _codeToText["P0532"] = "A/C Refrigerant Pressure Sensor 'A' Circuit Low";
            _codeToText["P0533"] = "A/C Refrigerant Pressure Sensor 'A' Circuit High";
            _codeToText["P0534"] = "A/C Refrigerant Charge Loss";
            _codeToText["P0535"] = "A/C Evaporator Temperature Sensor Circuit";
            _codeToText["P0536"] = "A/C Evaporator Temperature Sensor Circuit Range/Performance";
            _codeToText["P0537"] = "A/C Evaporator Temperature Sensor Circuit Low";
            _codeToText["P0538"] = "A/C Evaporator Temperature Sensor Circuit High";
            _codeToText["P0539"] = "A/C Evaporator Temperature Sensor Circuit Intermittent";
            _codeToText["P053A"] = "Positive Crankcase Ventilation Heater Control Circuit /Open";
            _codeToText["P053B"] = "Positive Crankcase Ventilation Heater Control Circuit Low";
            _codeToText["P053C"] = "Positive Crankcase Ventilation Heater Control Circuit High";
            // This run ends at P053C, so P053D to P053F have no text before this key.
            _codeToText["P0540"] = "Intake Air Heater 'A' Circuit";
            _codeToText["P0541"] = "Intake Air Heater 'A' Circuit Low";
            _codeToText["P0542"] = "Intake Air Heater 'A' Circuit High";
            _codeToText["P0543"] = "Intake Air Heater 'A' Circuit Open";
            _codeToText["P0544"] = "Exhaust Gas Temperature Sensor Circuit Bank 1 Sensor 1";
            _codeToText["P0545"] = "Exhaust Gas Temperature Sensor Circuit Low Bank 1 Sensor 1";
            _codeToText["P0546"] = "Exhaust Gas Temperature Sensor Circuit High Bank 1 Sensor 1";
            _codeToText["P0547"] = "Exhaust Gas Temperature Sensor Circuit Bank 2 Sensor 1";
            _codeToText["P0548"] = "Exhaust Gas Temperature Sensor Circuit Low Bank 2 Sensor 1";
            _codeToText["P0549"] = "Exhaust Gas Temperature Sensor Circuit High Bank 2 Sensor 1";
            _codeToText["P0550"] = "Power Steering Pressure Sensor/Switch Circuit";
            _codeToText["P0551"] = "Power Steering Pressure Sensor/Switch Circuit Range/Performance";
            _codeToText["P0552"] = "Power Steering Pressure Sensor/Switch Circuit Low";
            _codeToText["P0553"] = "Power Steering Pressure Sensor/Switch Circuit High";
            _codeToText["P0554"] = "Power Steering Pressure Sensor/Switch Circuit Intermittent";
            _codeToText["P0555"] = "Brake Booster Pressure Sensor Circuit";
            _codeToText["P0556"] = "Brake Booster Pressure Sensor Circuit Range/Performance";
            _codeToText["P0557"] = "Brake Booster Pressure Sensor Circuit Low";
            _codeToText["P0558"] = "Brake Booster Pressure Sensor Circuit High";
            _codeToText["P0559"] = "Brake Booster Pressure Sensor Circuit Intermittent";
            _codeToText["P0560"] = "System Voltage";
            _codeToText["P0561"] = "System Voltage Unstable";
            _codeToText["P0562"] = "System Voltage Low";
            _codeToText["P0563"] = "System Voltage High";
            _codeToText["P0564"] = "Cruise Control Multi-Function Input 'A' Circuit";
            _codeToText["P0565"] = "Cruise Control 'On' Signal";
            _codeToText["P0566"] = "Cruise Control 'Off' Signal";
            _codeToText["P0567"] = "Cruise Control 'Resume' Signal";
            _codeToText["P0568"] = "Cruise Control 'Set' Signal";
            _codeToText["P0569"] = "Cruise Control 'Coast' Signal";
            _codeToText["P056A"] = "Cruise Control 'Increase Distance' Signal";
            _codeToText["P056B"] = "Cruise Control 'Decrease Distance' Signal";
            // The run after P0569 covers only P056A and P056B, so P056C to P056F have no text.
            _codeToText["P0570"] = "Cruise Control 'Accelerate' Signal";
            _codeToText["P0571"] = "Brake Switch 'A' Circuit";
            _codeToText["P0572"] = "Brake Switch 'A' Circuit Low";
            _codeToText["P0573"] = "Brake Switch 'A' Circuit High";
            _codeToText["P0574"] = "Cruise Control System – Vehicle Speed Too High";
            _codeToText["P0575"] = "Cruise Control Input Circuit";
            _codeToText["P0576"] = "Cruise Control Input Circuit Low";
            _codeToText["P0577"] = "Cruise Control Input Circuit High";
            _codeToText["P0578"] = "Cruise Control Multi-Function Input 'A' Circuit Stuck";
            _codeToText["P0579"] = "Cruise Control Multi-Function Input 'A' Circuit Range/Performance";
            _codeToText["P0580"] = "Cruise Control Multi-Function Input 'A' Circuit Low";
            _codeToText["P0581"] = "Cruise Control Multi-Function Input 'A' Circuit High";
            _codeToText["P0582"] = "Cruise Control Vacuum Control Circuit/Open";
            _codeToText["P0583"] = "Cruise Control Vacuum Control Circuit Low";
            _codeToText["P0584"] = "Cruise Control Vacuum Control Circuit High";
            _codeToText["P0585"] = "Cruise Control Multi-Function Input 'A'/'Bv Correlation";
            _codeToText["P0586"] = "Cruise Control Vent Control Circuit/Open";
            _codeToText["P0587"] = "Cruise Control Vent Control Circuit Low";
            _codeToText["P0588"] = "Cruise Control Vent Control Circuit High";
            _codeToText["P0589"] = "Cruise Control Multi-Function Input 'B' Circuit";
            _codeToText["P0590"] = "Cruise Control Multi-Function Input 'B' Circuit Stuck";
            _codeToText["P0591"] = "Cruise Control Multi-Function Input 'B' Circuit Range/Performance";
            _codeToText["P0592"] = "Cruise Control Multi-Function Input 'B' Circuit Low";
            _codeToText["P0593"] = "Cruise Control Multi-Function Input 'B' Circuit High";
            _codeToText["P0594"] = "Cruise Control Servo Control Circuit/Open";
            _codeToText["P0595"] = "Cruise Control Servo Control Circuit Low";
            _codeToText["P0596"] = "Cruise Control Servo Control Circuit High";
            _codeToText["P0597"] = "Thermostat Heater Control Circuit/Open";
            _codeToText["P0598"] = "Thermostat Heater Control Circuit Low";
            _codeToText["P0599"] = "Thermostat Heater Control Circuit High";
            // No keys exist from P059A to P05FF. This key is reached from raw 0x0600 (1536).
            _codeToText["P0600"] = "Serial Communication Link";
            _codeToText["P0601"] = "Internal Control Module Memory Check Sum Error";
            _codeToText["P0602"] = "Control Module Programming Error";
            _codeToText["P0603"] = "Internal Control Module Keep Alive Memory (KAM) Error";
            _codeToText["P0604"] = "Internal Control Module Random Access Memory (RAM) Error";
            _codeToText["P0605"] = "Internal Control Module Read Only Memory (ROM) Error";
            _codeToText["P0606"] = "ECM/PCM Processor";
            _codeToText["P0607"] = "Control Module Performance";
            _codeToText["P0608"] = "Control Module VSS Output 'A'";
            _codeToText["P0609"] = "Control Module VSS Output 'B'";
            _codeToText["P060A"] = "Internal Control Module Monitoring Processor Performance";
            _codeToText["P060B"] = "Internal Control Module A/D Processing Performance";
            _codeToText["P060C"] = "Internal Control Module Main Processor Performance";
            _codeToText["P060D"] = "Internal Control Module Accelerator Pedal Position Performance";
            _codeToText["P060E"] = "Internal Control Module Throttle Position Performance";
            _codeToText["P060F"] = "Internal Control Module Coolant Temperature Performance";
            _codeToText["P0610"] = "Control Module Vehicle Options Error";
            _codeToText["P0611"] = "Fuel Injector Control Module Performance";
            _codeToText["P0612"] = "Fuel Injector Control Module Relay Control";
            _codeToText["P0613"] = "TCM Processor";
            _codeToText["P0614"] = "ECM / TCM Incompatible";
            _codeToText["P0615"] = "Starter Relay Circuit";
            _codeToText["P0616"] = "Starter Relay Circuit Low";
            _codeToText["P0617"] = "Starter Relay Circuit High";
            _codeToText["P0618"] = "Alternative Fuel Control Module KAM Error";
            _codeToText["P0619"] = "Alternative Fuel Control Module RAM/ROM Error";
            _codeToText["P061A"] = "Internal Control Module Torque Performance";
            _codeToText["P061B"] = "Internal Control Module Torque Calculation Performance";
            _codeToText["P061C"] = "Internal Control Module Engine RPM Performance";
            _codeToText["P061D"] = "Internal Control Module Engine Air Mass Performance";
            _codeToText["P061E"] = "Internal Control Module Brake Signal Performance";
            _codeToText["P061F"] = "Internal Control Module Throttle Actuator Controller Performance";
            _codeToText["P0620"] = "Generator Control Circuit";
            _codeToText["P0621"] = "Generator Lamp/L Terminal Circuit";
            _codeToText["P0622"] = "Generator Field/F Terminal Circuit";
            _codeToText["P0623"] = "Generator Lamp Control Circuit";
            _codeToText["P0624"] = "Fuel Cap Lamp Control Circuit";
            _codeToText["P0625"] = "Generator Field/F Terminal Circuit Low";
            _codeToText["P0626"] = "Generator Field/F Terminal Circuit High";
            _codeToText["P0627"] = "Fuel Pump 'A' Control Circuit/Open";
            _codeToText["P0628"] = "Fuel Pump 'A' Control Circuit Low";
            _codeToText["P0629"] = "Fuel Pump 'A' Control Circuit High";
            _codeToText["P062A"] = "Fuel Pump 'A' Control Circuit Range/Performance";
            _codeToText["P062B"] = "Internal Control Module Fuel Injector Control Performance";
            _codeToText["P062C"] = "Internal Control Module Vehicle Speed Performance";
            _codeToText["P062D"] = "Fuel Injector Driver Circuit Performance Bank 1";
            _codeToText["P062E"] = "Fuel Injector Driver Circuit Performance Bank 2";
            _codeToText["P062F"] = "Internal Control Module EEPROM Error";
            _codeToText["P0630"] = "VIN Not Programmed or Incompatible – ECM/PCM";
            _codeToText["P0631"] = "VIN Not Programmed or Incompatible – TCM";
            _codeToText["P0632"] = "Odometer Not Programmed – ECM/PCM";
            _codeToText["P0633"] = "Immobilizer Key Not Programmed – ECM/PCM";
            _codeToText["P0634"] = "PCM/ECM/TCM Internal Temperature Too High";
            _codeToText["P0635"] = "Power Steering Control Circuit";
            _codeToText["P0636"] = "Power Steering Control Circuit Low";
            _codeToText["P0637"] = "Power Steering Control Circuit High";
            _codeToText["P0638"] = "Throttle Actuator Control Range/Performance Bank 1";
            _codeToText["P0639"] = "Throttle Actuator Control Range/Performance Bank 2";
            _codeToText["P063A"] = "Generator Voltage Sense Circuit";
            _codeToText["P063B"] = "Generator Voltage Sense Circuit Range/Performance";
            _codeToText["P063C"] = "Generator Voltage Sense Circuit Low";
            _codeToText["P063D"] = "Generator Voltage Sense Circuit High";
            _codeToText["P063E"] = "Auto Configuration Throttle Input Not Present";
            _codeToText["P063F"] = "Auto Configuration Engine Coolant Temperature Input Not Present";
            _codeToText["P0640"] = "Intake Air Heater Control Circuit";
            _codeToText["P0641"] = "Sensor Reference Voltage 'A' Circuit/Open";
            _codeToText["P0642"] = "Sensor Reference Voltage 'A' Circuit Low";
            _codeToText["P0643"] = "Sensor Reference Voltage 'A' Circuit High";
            _codeToText["P0644"] = "Driver Display Serial Communication Circuit";
            _codeToText["P0645"] = "A/C Clutch Relay Control Circuit";
            _codeToText["P0646"] = "A/C Clutch Relay Control Circuit Low";
            _codeToText["P0647"] = "A/C Clutch Relay Control Circuit High";
            _codeToText["P0648"] = "Immobilizer Lamp Control Circuit";
            _codeToText["P0649"] = "Speed Control Lamp Control Circuit";
            _codeToText["P0650"] = "Malfunction Indicator Lamp (MIL) Control Circuit";
            _codeToText["P0651"] = "Sensor Reference Voltage 'B' Circuit/Open";
            _codeToText["P0652"] = "Sensor Reference Voltage 'B' Circuit Low";
            _codeToText["P0653"] = "Sensor Reference Voltage 'B' Circuit High";
            _codeToText["P0654"] = "Engine RPM Output Circuit";
            _codeToText["P0655"] = "Engine Hot Lamp Output Control Circuit";
            _codeToText["P0656"] = "Fuel Level Output Circuit";
            _codeToText["P0657"] = "Actuator Supply Voltage 'A' Circuit/Open";
            _codeToText["P0658"] = "Actuator Supply Voltage 'A' Circuit Low";
            _codeToText["P0659"] = "Actuator Supply Voltage 'A' Circuit High";
            _codeToText["P065A"] = "Generator System Performance";
            _codeToText["P065B"] = "Generator Control Circuit Range/Performance";
            // P065C to P065F are absent, since the run after P0659 stops at P065B.
            _codeToText["P0660"] = "Intake Manifold Tuning Valve Control Circuit/Open Bank 1";
            _codeToText["P0661"] = "Intake Manifold Tuning Valve Control Circuit Low Bank 1";
            _codeToText["P0662"] = "Intake Manifold Tuning Valve Control Circuit High Bank 1";
            _codeToText["P0663"] = "Intake Manifold Tuning Valve Control Circuit/Open Bank 2";
            _codeToText["P0664"] = "Intake Manifold Tuning Valve Control Circuit Low Bank 2";
            _codeToText["P0665"] = "Intake Manifold Tuning Valve Control Circuit High Bank 2";
            _codeToText["P0666"] = "PCM/ECM/TCM Internal Temperature Sensor Circuit";
            _codeToText["P0667"] = "PCM/ECM/TCM Internal Temperature Sensor Range/Performance";
            _codeToText["P0668"] = "PCM/ECM/TCM Internal Temperature Sensor Circuit Low";
            _codeToText["P0669"] = "PCM/ECM/TCM Internal Temperature Sensor Circuit High";
            _codeToText["P066A"] = "Glow Plug 1 Control Circuit Low";
            _codeToText["P066B"] = "Glow Plug 1 Control Circuit High";
            _codeToText["P066C"] = "Glow Plug 2 Control Circuit Low";
            _codeToText["P066D"] = "Glow Plug 2 Control Circuit High";
            _codeToText["P066E"] = "Glow Plug 3 Control Circuit Low";
            _codeToText["P066F"] = "Glow Plug 3 Control Circuit High";
            _codeToText["P0670"] = "Glow Plug Control Module Control Circuit/Open";
            _codeToText["P0671"] = "Cylinder 1 Glow Plug Circuit/Open";
            _codeToText["P0672"] = "Cylinder 2 Glow Plug Circuit/Open";
            _codeToText["P0673"] = "Cylinder 3 Glow Plug Circuit/Open";
            _codeToText["P0674"] = "Cylinder 4 Glow Plug Circuit/Open";
            _codeToText["P0675"] = "Cylinder 5 Glow Plug Circuit/Open";
            _codeToText["P0676"] = "Cylinder 6 Glow Plug Circuit/Open";
            _codeToText["P0677"] = "Cylinder 7 Glow Plug Circuit/Open";
            _codeToText["P0678"] = "Cylinder 8 Glow Plug Circuit/Open";
            _codeToText["P0679"] = "Cylinder 9 Glow Plug Circuit/Open";
            _codeToText["P067A"] = "Glow Plug 4 Control Circuit Low";
            _codeToText["P067B"] = "Glow Plug 4 Control Circuit High";
            _codeToText["P067C"] = "Glow Plug 5 Control Circuit Low";
            _codeToText["P067D"] = "Glow Plug 5 Control Circuit High";
            _codeToText["P067E"] = "Glow Plug 6 Control Circuit Low";
            _codeToText["P067F"] = "Glow Plug 6 Control Circuit High";
            _codeToText["P0680"] = "Cylinder 10 Glow Plug Circuit/Open";
            _codeToText["P0681"] = "Cylinder 11 Glow Plug Circuit/Open";
            _codeToText["P0682"] = "Cylinder 12 Glow Plug Circuit/Open";
            _codeToText["P0683"] = "Glow Plug Control Module to PCM Communication Circuit";
            _codeToText["P0684"] = "Glow Plug Control Module to PCM Communication Circuit Range/Performance";
            _codeToText["P0685"] = "ECM/PCM Power Relay Control Circuit/Open";
            _codeToText["P0686"] = "ECM/PCM Power Relay Control Circuit Low";
            _codeToText["P0687"] = "ECM/PCM Power Relay Control Circuit High";
            _codeToText["P0688"] = "ECM/PCM Power Relay Sense Circuit/Open";
            _codeToText["P0689"] = "ECM/PCM Power Relay Sense Circuit Low";
            _codeToText["P068A"] = "ECM/PCM Power Relay De-Energized Performance – Too Early";
            _codeToText["P068B"] = "ECM/PCM Power Relay De-Energized Performance – Too Late";
            _codeToText["P068C"] = "Glow Plug 7 Control Circuit Low";
            _codeToText["P068D"] = "Glow Plug 7 Control Circuit High";
            _codeToText["P068E"] = "Glow Plug 8 Control Circuit Low";
            _codeToText["P068F"] = "Glow Plug 8 Control Circuit High";
            _codeToText["P0690"] = "ECM/PCM Power Relay Sense Circuit High";
            _codeToText["P0691"] = "Fan 1 Control Circuit Low";
            _codeToText["P0692"] = "Fan 1 Control Circuit High";
            _codeToText["P0693"] = "Fan 2 Control Circuit Low";
            _codeToText["P0694"] = "Fan 2 Control Circuit High";
            _codeToText["P0695"] = "Fan 3 Control Circuit Low";
            _codeToText["P0696"] = "Fan 3 Control Circuit High";
            _codeToText["P0697"] = "Sensor Reference Voltage 'C' Circuit/Open";
            _codeToText["P0698"] = "Sensor Reference Voltage 'C' Circuit Low";
            _codeToText["P0699"] = "Sensor Reference Voltage 'C' Circuit High";
            _codeToText["P069A"] = "Glow Plug 9 Control Circuit Low";
            _codeToText["P069B"] = "Glow Plug 9 Control Circuit High";
            _codeToText["P069C"] = "Glow Plug 10 Control Circuit Low";
            _codeToText["P069D"] = "Glow Plug 10 Control Circuit High";
            _codeToText["P069E"] = "ISO/SAE reserved";
            _codeToText["P069F"] = "ISO/SAE reserved";
            // This key is reached from raw 0x0700 (1792). The preceding keys P069A to P069F fill
            // that hex block up to this point.
            _codeToText["P0700"] = "Transmission Control System (MIL Request)";
            _codeToText["P0701"] = "Transmission Control System Range/Performance";
            _codeToText["P0702"] = "Transmission Control System Electrical";
            _codeToText["P0703"] = "Brake Switch 'B' Circuit";
            _codeToText["P0704"] = "Clutch Switch Input Circuit";
            _codeToText["P0705"] = "Transmission Range Sensor 'A' Circuit (PRNDL Input)";
            _codeToText["P0706"] = "Transmission Range Sensor 'A' Circuit Range/Performance";
            _codeToText["P0707"] = "Transmission Range Sensor 'A' Circuit Low";
            _codeToText["P0708"] = "Transmission Range Sensor 'A' Circuit High";
            _codeToText["P0709"] = "Transmission Range Sensor 'A' Circuit Intermittent";
            _codeToText["P070A"] = "Transmission Fluid Level Sensor Circuit";
            _codeToText["P070B"] = "Transmission Fluid Level Sensor Circuit Range/Performance";
            _codeToText["P070C"] = "Transmission Fluid Level Sensor Circuit Low";
            _codeToText["P070D"] = "Transmission Fluid Level Sensor Circuit High";
            _codeToText["P070E"] = "Transmission Fluid Level Sensor Circuit intermittent/Erratic";
            _codeToText["P070F"] = "Transmission Fluid Level Too Low";
            _codeToText["P0710"] = "Transmission Fluid Temperature Sensor 'A' Circuit";
            _codeToText["P0711"] = "Transmission Fluid Temperature Sensor 'A' Circuit Range/Performance";
            _codeToText["P0712"] = "Transmission Fluid Temperature Sensor 'A' Circuit Low";
            _codeToText["P0713"] = "Transmission Fluid Temperature Sensor 'A' Circuit High";
            _codeToText["P0714"] = "Transmission Fluid Temperature Sensor 'A' Circuit Intermittent";
            _codeToText["P0715"] = "Input/Turbine Speed Sensor 'A' Circuit";
            _codeToText["P0716"] = "Input/Turbine Speed Sensor 'A' Circuit Range/Performance";
            _codeToText["P0717"] = "Input/Turbine Speed Sensor 'A' Circuit No Signal";
            _codeToText["P0718"] = "Input/Turbine Speed Sensor 'A' Circuit Intermittent";
            _codeToText["P0719"] = "Brake Switch “B” Circuit Low";
            _codeToText["P071A"] = "Transmission Mode Switch 'A' Circuit";
            _codeToText["P071B"] = "Transmission Mode Switch 'A' Circuit Low";
            _codeToText["P071C"] = "Transmission Mode Switch 'A' Circuit High";
            _codeToText["P071D"] = "Transmission Mode Switch 'B' Circuit";
            _codeToText["P071E"] = "Transmission Mode Switch 'B' Circuit Low";
            _codeToText["P071F"] = "Transmission Mode Switch 'B' Circuit High";
            _codeToText["P0720"] = "Output Speed Sensor Circuit";
            _codeToText["P0721"] = "Output Speed Sensor Circuit Range/Performance";
            _codeToText["P0722"] = "Output Speed Sensor Circuit No Signal";
            _codeToText["P0723"] = "Output Speed Sensor Circuit Intermittent";
            _codeToText["P0724"] = "Brake Switch 'B' Circuit High";
            _codeToText["P0725"] = "Engine Speed Input Circuit";
            _codeToText["P0726"] = "Engine Speed Input Circuit Range/Performance";
            _codeToText["P0727"] = "Engine Speed Input Circuit No Signal";
            _codeToText["P0728"] = "Engine Speed Input Circuit Intermittent";
            _codeToText["P0729"] = "Gear 6 Incorrect Ratio";
            _codeToText["P0730"] = "Incorrect Gear Ratio";
            _codeToText["P0731"] = "Gear 1 Incorrect Ratio";
            _codeToText["P0732"] = "Gear 2 Incorrect Ratio";
            _codeToText["P0733"] = "Gear 3 Incorrect Ratio";
            _codeToText["P0734"] = "Gear 4 Incorrect Ratio";
            _codeToText["P0735"] = "Gear 5 Incorrect Ratio";
            _codeToText["P0736"] = "Reverse Incorrect Ratio";
            _codeToText["P0737"] = "TCM Engine Speed Output Circuit";
            _codeToText["P0738"] = "TCM Engine Speed Output Circuit Low";
            _codeToText["P0739"] = "TCM Engine Speed Output Circuit High";
            _codeToText["P0740"] = "Torque Converter Clutch Circuit/Open";
            _codeToText["P0741"] = "Torque Converter Clutch Circuit Performance/Stuck Off";
            _codeToText["P0742"] = "Torque Converter Clutch Circuit Stuck On";
            _codeToText["P0743"] = "Torque Converter Clutch Circuit Electrical";
            _codeToText["P0744"] = "Torque Converter Clutch Circuit Intermittent";
            _codeToText["P0745"] = "Pressure Control Solenoid 'A'";
            _codeToText["P0746"] = "Pressure Control Solenoid 'A' Performance/Stuck Off";
            _codeToText["P0747"] = "Pressure Control Solenoid 'A' Stuck On";
            _codeToText["P0748"] = "Pressure Control Solenoid 'A' Electrical";
            _codeToText["P0749"] = "Pressure Control Solenoid 'A' Intermittent";
            _codeToText["P0750"] = "Shift Solenoid 'A'";
            _codeToText["P0751"] = "Shift Solenoid 'A' Performance/Stuck Off";
            _codeToText["P0752"] = "Shift Solenoid 'A' Stuck On";
            _codeToText["P0753"] = "Shift Solenoid 'A' Electrical";
            _codeToText["P0754"] = "Shift Solenoid 'A' Intermittent";
            _codeToText["P0755"] = "Shift Solenoid 'B'";
            _codeToText["P0756"] = "Shift Solenoid 'B' Performance/Stuck Off";
            _codeToText["P0757"] = "Shift Solenoid 'B' Stuck On";
            _codeToText["P0758"] = "Shift Solenoid 'B' Electrical";
            _codeToText["P0759"] = "Shift Solenoid 'B' Intermittent";
            _codeToText["P075A"] = "Shift Solenoid 'G'";
            _codeToText["P075B"] = "Shift Solenoid 'G' Performance/Stuck Off";
            _codeToText["P075C"] = "SShift Solenoid 'G' Stuck On";
            _codeToText["P075D"] = "SShift Solenoid 'G' Electrical";
            _codeToText["P075E"] = "Shift Solenoid 'G' Intermittent";
            _codeToText["P075F"] = "ISO/SAE reserved";
            _codeToText["P0760"] = "Shift Solenoid 'C'";
            _codeToText["P0761"] = "Shift Solenoid 'C' Performance/Stuck Off";
            _codeToText["P0762"] = "Shift Solenoid 'C' Stuck On";
            _codeToText["P0763"] = "Shift Solenoid 'C' Electrical";
            _codeToText["P0764"] = "Shift Solenoid 'C' Intermittent";
            _codeToText["P0765"] = "Shift Solenoid 'D'";
            _codeToText["P0766"] = "Shift Solenoid 'D' Performance/Stuck Off";
            _codeToText["P0767"] = "Shift Solenoid 'D' Stuck On";
            _codeToText["P0768"] = "Shift Solenoid 'D' Electrical";
            _codeToText["P0769"] = "Shift Solenoid 'D' Intermittent";
            _codeToText["P076A"] = "Shift Solenoid 'H'";
            _codeToText["P076B"] = "Shift Solenoid 'H' Performance/Stuck Off";
            _codeToText["P076C"] = "Shift Solenoid 'H' Stuck On";
            _codeToText["P076D"] = "Shift Solenoid 'H' Electrical";
            _codeToText["P076E"] = "Shift Solenoid 'H' Intermittent";
            // Position in this list has no effect on lookups. Only the exact key string matters,
            // so a new entry can be placed anywhere in the constructor.
            _codeToText["P076F"] = "Gear 7 Incorrect Ratio";
            _codeToText["P0770"] = "Shift Solenoid 'E'";
            _codeToText["P0771"] = "Shift Solenoid 'E' Performance/Stuck Off";
            _codeToText["P0772"] = "Shift Solenoid 'E' Stuck On";
            _codeToText["P0773"] = "Shift Solenoid 'E' Electrical";
            _codeToText["P0774"] = "Shift Solenoid 'E' Intermittent";
            _codeToText["P0775"] = "Pressure Control Solenoid 'B'";
            _codeToText["P0776"] = "Pressure Control Solenoid 'B' Performance/Stuck Off";
            _codeToText["P0777"] = "Pressure Control Solenoid 'B' Stuck On";
            _codeToText["P0778"] = "Pressure Control Solenoid 'B' Electrical";
            _codeToText["P0779"] = "Pressure Control Solenoid 'B' Intermittent";
            _codeToText["P0780"] = "Shift Error";
            _codeToText["P0781"] = "1-2 Shift";
            _codeToText["P0782"] = "2-3 Shift";
            _codeToText["P0783"] = "3-4 Shift";
            _codeToText["P0784"] = "4-5 Shift";
            _codeToText["P0785"] = "Shift/Timing Solenoid";
            _codeToText["P0786"] = "Shift/Timing Solenoid Range/Performance";
            _codeToText["P0787"] = "Shift/Timing Solenoid Low";
            _codeToText["P0788"] = "Shift/Timing Solenoid High";
            _codeToText["P0789"] = "Shift/Timing Solenoid Intermittent";
            _codeToText["P0790"] = "Normal/Performance Switch Circuit";
            _codeToText["P0791"] = "Intermediate Shaft Speed Sensor 'A' Circuit";
            _codeToText["P0792"] = "Intermediate Shaft Speed Sensor 'A' Circuit Range/Performance";
            _codeToText["P0793"] = "Intermediate Shaft Speed Sensor 'A' Circuit No Signal";
            _codeToText["P0794"] = "Intermediate Shaft Speed Sensor 'A' Circuit Intermittent";
            _codeToText["P0795"] = "Pressure Control Solenoid 'C'";
            _codeToText["P0796"] = "Pressure Control Solenoid 'C' Performance/Stuck Off";
            _codeToText["P0797"] = "Pressure Control Solenoid 'C' Stuck On";
            _codeToText["P0798"] = "Pressure Control Solenoid 'C' Electrical";
            _codeToText["P0799"] = "Pressure Control Solenoid 'C' Intermittent";
            // This key is reached from raw 0x0800 (2048).
            _codeToText["P0800"] = "Transfer Case Control System (MIL Request)";
            _codeToText["P0801"] = "Reverse Inhibit Control Circuit";
            _codeToText["P0802"] = "Transmission Control System MIL Request Circuit/Open";
            _codeToText["P0803"] = "Upshift/Skip Shift Solenoid Control Circuit";
            _codeToText["P0804"] = "Upshift/Skip Shift Lamp Control Circuit";
            _codeToText["P0805"] = "Clutch Position Sensor Circuit";
            _codeToText["P0806"] = "Clutch Position Sensor Circuit Range/Performance";
            _codeToText["P0807"] = "Clutch Position Sensor Circuit Low";
            _codeToText["P0808"] = "Clutch Position Sensor Circuit High";
            _codeToText["P0809"] = "Clutch Position Sensor Circuit Intermittent";
            _codeToText["P080A"] = "Clutch Position Not Learned";
            _codeToText["P080B"] = "Upshift/Skip Shift Solenoid Control Circuit Range/Performance";
            _codeToText["P080C"] = "Upshift/Skip Shift Solenoid Control Circuit Low";
            _codeToText["P080D"] = "Upshift/Skip Shift Solenoid Control Circuit High";
            _codeToText["P080E"] = "ISO/SAE reserved";
            _codeToText["P080F"] = "ISO/SAE reserved";
            _codeToText["P0810"] = "Clutch Position Control Error";
            _codeToText["P0811"] = "Excessive Clutch “A” Slippage";
            _codeToText["P0812"] = "Reverse Input Circuit";
            _codeToText["P0813"] = "Reverse Output Circuit";
            _codeToText["P0814"] = "Transmission Range Display Circuit";
            _codeToText["P0815"] = "Upshift Switch Circuit";
            _codeToText["P0816"] = "Downshift Switch Circuit";
            _codeToText["P0817"] = "Starter Disable Circuit/Open";
            _codeToText["P0818"] = "Driveline Disconnect Switch Input Circuit";
            _codeToText["P0819"] = "Up and Down Shift Switch to Transmission Range Correlation";
            _codeToText["P081A"] = "Starter Disable Circuit Low";
            _codeToText["P081B"] = "Starter Disable Circuit High";
            _codeToText["P081C"] = "Park Input Circuit";
            _codeToText["P081D"] = "Neutral Input Circuit";
            _codeToText["P081E"] = "Excessive Clutch 'B' Slippage";
            // The run after P0819 stops at P081E, so P081F has no text before this key.
            _codeToText["P0820"] = "Gear Lever X-Y Position Sensor Circuit";
            _codeToText["P0821"] = "Gear Lever X Position Circuit";
            _codeToText["P0822"] = "Gear Lever Y Position Circuit";
            _codeToText["P0823"] = "Gear Lever X Position Circuit Intermittent";
            _codeToText["P0824"] = "Gear Lever Y Position Circuit Intermittent";
            _codeToText["P0825"] = " Gear Lever Push-Pull Switch (Shift Anticipate)";
            _codeToText["P0826"] = "Up and Down Shift Switch Circuit";
            _codeToText["P0827"] = "Up and Down Shift Switch Circuit Low";
            _codeToText["P0828"] = "Up and Down Shift Switch Circuit High";
            _codeToText["P0829"] = "5-6 Shift";
            _codeToText["P0830"] = "Clutch Pedal Switch 'A' Circuit";
            _codeToText["P0831"] = "Clutch Pedal Switch 'A' Circuit Low";
            _codeToText["P0832"] = "Clutch Pedal Switch 'A' Circuit High";
            _codeToText["P0833"] = "Clutch Pedal Switch 'B' Circuit";
            _codeToText["P0834"] = "Clutch Pedal Switch 'B' Circuit Low";
            _codeToText["P0835"] = "Clutch Pedal Switch 'B' Circuit High";
            _codeToText["P0836"] = "Four Wheel Drive (4WD) Switch Circuit";
            _codeToText["P0837"] = "Four Wheel Drive (4WD) Switch Circuit Range/Performance";
            _codeToText["P0838"] = "Four Wheel Drive (4WD) Switch Circuit Low";
            _codeToText["P0839"] = "Four Wheel Drive (4WD) Switch Circuit High";
            _codeToText["P083A"] = "Transmission Fluid Pressure Sensor/Switch 'G' Circuit";
            _codeToText["P083B"] = "Transmission Fluid Pressure Sensor/Switch 'G' Circuit Range/Performance";
            _codeToText["P083C"] = "Transmission Fluid Pressure Sensor/Switch 'G' Circuit Low";
            _codeToText["P083D"] = "Transmission Fluid Pressure Sensor/Switch 'G' Circuit High";
            _codeToText["P083E"] = "Transmission Fluid Pressure Sensor/Switch 'G' Circuit Intermittent";
            _codeToText["P083F"] = "Clutch Pedal Switch 'A'/'B' Correlation";
            _codeToText["P0840"] = "Transmission Fluid Pressure Sensor/Switch 'A' Circuit";
            _codeToText["P0841"] = "Transmission Fluid Pressure Sensor/Switch 'A' Circuit Range/Performance";
            _codeToText["P0842"] = "Transmission Fluid Pressure Sensor/Switch 'A' Circuit Low";
            _codeToText["P0843"] = "Transmission Fluid Pressure Sensor/Switch 'A' Circuit High";
            _codeToText["P0844"] = "Transmission Fluid Pressure Sensor/Switch 'A' Circuit Intermittent";
            _codeToText["P0845"] = "Transmission Fluid Pressure Sensor/Switch 'B' Circuit";
            _codeToText["P0846"] = "Transmission Fluid Pressure Sensor/Switch 'B' Circuit Range/Performance";
            _codeToText["P0847"] = "Transmission Fluid Pressure Sensor/Switch 'B' Circuit Low";
            _codeToText["P0848"] = "Transmission Fluid Pressure Sensor/Switch 'B' Circuit High";
            _codeToText["P0849"] = "Transmission Fluid Pressure Sensor/Switch 'B' Circuit Intermittent";
            _codeToText["P084A"] = "Transmission Fluid Pressure Sensor/Switch 'H' Circuit";
            _codeToText["P084B"] = "Transmission Fluid Pressure Sensor/Switch 'H' Circuit Range/Performance";
            _codeToText["P084C"] = "Transmission Fluid Pressure Sensor/Switch 'H' Circuit Low";
            _codeToText["P084D"] = "Transmission Fluid Pressure Sensor/Switch 'H' Circuit High";
            _codeToText["P084E"] = "Transmission Fluid Pressure Sensor/Switch 'H' Circuit Intermittent";
            _codeToText["P084F"] = "ISO/SAE reserved";
            _codeToText["P0850"] = "Park/Neutral Switch Input Circuit";
            _codeToText["P0851"] = "Park/Neutral Switch Input Circuit Low";
            _codeToText["P0852"] = "Park/Neutral Switch Input Circuit High";
            _codeToText["P0853"] = "Drive Switch Input Circuit";
            _codeToText["P0854"] = "Drive Switch Input Circuit Low";
            _codeToText["P0855"] = "Drive Switch Input Circuit High";
            _codeToText["P0856"] = "Traction Control Input Signal";
            _codeToText["P0857"] = "Traction Control Input Signal Range/Performance";
            _codeToText["P0858"] = "Traction Control Input Signal Low";
            _codeToText["P0859"] = "Traction Control Input Signal High";
            _codeToText["P085A"] = "Gear Shift Module 'B' Communication Circuit";
            _codeToText["P085B"] = "Gear Shift Module 'B' Communication Circuit Low";
            _codeToText["P085C"] = "Gear Shift Module 'B' Communication Circuit High";
            // The run after P0859 stops at P085C, so P085D to P085F have no text.
            _codeToText["P0860"] = "Gear Shift Module 'A' Communication Circuit";
            _codeToText["P0861"] = "Gear Shift Module 'A' Communication Circuit Low";
            _codeToText["P0862"] = "Gear Shift Module 'A' Communication Circuit High";
            _codeToText["P0863"] = "TCM Communication Circuit";
            _codeToText["P0864"] = "TCM Communication Circuit Range/Performance";
            _codeToText["P0865"] = "TCM Communication Circuit Low";
            _codeToText["P0866"] = "TCM Communication Circuit High";
            _codeToText["P0867"] = "Transmission Fluid Pressure";
            _codeToText["P0868"] = "Transmission Fluid Pressure Low";
            _codeToText["P0869"] = "Transmission Fluid Pressure High";
            _codeToText["P0870"] = "Transmission Fluid Pressure Sensor/Switch 'C' Circuit";
            _codeToText["P0871"] = "Transmission Fluid Pressure Sensor/Switch 'C' Circuit Range/Performance";
            _codeToText["P0872"] = "Transmission Fluid Pressure Sensor/Switch 'C' Circuit Low";
            _codeToText["P0873"] = "Transmission Fluid Pressure Sensor/Switch 'C' Circuit High";
            _codeToText["P0874"] = "Transmission Fluid Pressure Sensor/Switch 'C'Circuit Intermittent";
            _codeToText["P0875"] = "Transmission Fluid Pressure Sensor/Switch 'D' Circuit";
            _codeToText["P0876"] = "Transmission Fluid Pressure Sensor/Switch 'D' Circuit Range/Performance";
            _codeToText["P0877"] = "Transmission Fluid Pressure Sensor/Switch 'D' Circuit Low";
            _codeToText["P0878"] = "Transmission Fluid Pressure Sensor/Switch 'D' Circuit High";
            _codeToText["P0879"] = "Transmission Fluid Pressure Sensor/Switch 'D' Circuit Intermittent";
            _codeToText["P0880"] = "TCM Power Input Signal";
            _codeToText["P0881"] = "TCM Power Input Signal Range/Performance";
            _codeToText["P0882"] = "TCM Power Input Signal Low";
            _codeToText["P0883"] = "TCM Power Input Signal High";
            _codeToText["P0884"] = "TCM Power Input Signal Intermittent";
            _codeToText["P0885"] = "TCM Power Relay Control Circuit/Open";
            _codeToText["P0886"] = "TCM Power Relay Control Circuit Low";
            _codeToText["P0887"] = "TCM Power Relay Control Circuit High";
            _codeToText["P0888"] = "TCM Power Relay Sense Circuit";
            _codeToText["P0889"] = "TCM Power Relay Sense Circuit Range/Performance";
            _codeToText["P0890"] = "TCM Power Relay Sense Circuit Low";
            _codeToText["P0891"] = "TCM Power Relay Sense Circuit High";
            _codeToText["P0892"] = "TCM Power Relay Sense Circuit Intermittent";
            _codeToText["P0893"] = "Multiple Gears Engaged";
            _codeToText["P0894"] = "Transmission Component Slipping";
            _codeToText["P0895"] = "Shift Time Too Short";
            _codeToText["P0896"] = "Shift Time Too Long";
            _codeToText["P0897"] = "Transmission Fluid Deteriorated";
            _codeToText["P0898"] = "Transmission Control System MIL Request Circuit Low";
            _codeToText["P0899"] = "Transmission Control System MIL Request Circuit High";
            // This key is reached from raw 0x0900 (2304).
            _codeToText["P0900"] = "Clutch Actuator Circuit/Open";
            _codeToText["P0901"] = "Clutch Actuator Circuit Range/Performance";
            _codeToText["P0902"] = "Clutch Actuator Circuit Low";
            _codeToText["P0903"] = "Clutch Actuator Circuit High";
            _codeToText["P0904"] = "Gate Select Position Circuit";
            _codeToText["P0905"] = "Gate Select Position Circuit Range/Performance";
            _codeToText["P0906"] = "Gate Select Position Circuit Low";
            _codeToText["P0907"] = "Gate Select Position Circuit High";
            _codeToText["P0908"] = "Gate Select Position Circuit Intermittent";
            _codeToText["P0909"] = "Gate Select Control Error";
            // P090A to P090F are absent between P0909 and this key.
            _codeToText["P0910"] = "Gate Select Actuator Circuit/Open";
            _codeToText["P0911"] = "Gate Select Actuator Circuit Range/Performance";
            _codeToText["P0912"] = "Gate Select Actuator Circuit Low";
            _codeToText["P0913"] = "Gate Select Actuator Circuit High";
            _codeToText["P0914"] = "Gear Shift Position Circuit";
            _codeToText["P0915"] = "Gear Shift Position Circuit Range/Performance";
            _codeToText["P0916"] = "Gear Shift Position Circuit Low";
            _codeToText["P0917"] = "Gear Shift Position Circuit High";
            _codeToText["P0918"] = "Gear Shift Position Circuit Intermittent";
            _codeToText["P0919"] = "Gear Shift Position Control Error";
            _codeToText["P0920"] = "Gear Shift Forward Actuator Circuit/Open";
            _codeToText["P0921"] = "Gear Shift Forward Actuator Circuit Range/Performance";
            _codeToText["P0922"] = "Gear Shift Forward Actuator Circuit Low";
            _codeToText["P0923"] = "Gear Shift Forward Actuator Circuit High";
            _codeToText["P0924"] = "Gear Shift Reverse Actuator Circuit/Open";
            _codeToText["P0925"] = "Gear Shift Reverse Actuator Circuit Range/Performance";
            _codeToText["P0926"] = "Gear Shift Reverse Actuator Circuit Low";
            _codeToText["P0927"] = "Gear Shift Reverse Actuator Circuit High";
            _codeToText["P0928"] = "Gear Shift Lock Solenoid Control Circuit/Open";
            _codeToText["P0929"] = "Gear Shift Lock Solenoid Control Circuit Range/Performance";
            _codeToText["P0930"] = "Gear Shift Lock Solenoid Control Circuit Low";
            _codeToText["P0931"] = "Gear Shift Lock Solenoid Control Circuit High";
            _codeToText["P0932"] = "Hydraulic Pressure Sensor Circuit";
            _codeToText["P0933"] = "Hydraulic Pressure Sensor Range/Performance";
            _codeToText["P0934"] = "Hydraulic Pressure Sensor Circuit Low";
            _codeToText["P0935"] = "Hydraulic Pressure Sensor Circuit High";
            _codeToText["P0936"] = "Hydraulic Pressure Sensor Circuit Intermittent";
            _codeToText["P0937"] = "Hydraulic Oil Temperature Sensor Circuit";
            _codeToText["P0938"] = "Hydraulic Oil Temperature Sensor Range/Performance";
            _codeToText["P0939"] = "Hydraulic Oil Temperature Sensor Circuit Low";
            _codeToText["P0940"] = "Hydraulic Oil Temperature Sensor Circuit High";
            _codeToText["P0941"] = "Hydraulic Oil Temperature Sensor Circuit Intermittent";
            _codeToText["P0942"] = "Hydraulic Pressure Unit";
            _codeToText["P0943"] = "Hydraulic Pressure Unit Cycling Period Too Short";
            _codeToText["P0944"] = "Hydraulic Pressure Unit Loss of Pressure";
            _codeToText["P0945"] = "Hydraulic Pump Relay Circuit/Open";
            _codeToText["P0946"] = "Hydraulic Pump Relay Circuit Range/Performance";
            _codeToText["P0947"] = "Hydraulic Pump Relay Circuit Low";
            _codeToText["P0948"] = "Hydraulic Pump Relay Circuit High";
            _codeToText["P0949"] = "Auto Shift Manual Adaptive Learning Not Complete";
            _codeToText["P0950"] = "Auto Shift Manual Control Circuit";
            _codeToText["P0951"] = "Auto Shift Manual Control Circuit Range/Performance";
            _codeToText["P0952"] = "Auto Shift Manual Control Circuit Low";
            _codeToText["P0953"] = "Auto Shift Manual Control Circuit High";
            _codeToText["P0954"] = "Auto Shift Manual Control Circuit Intermittent";
            _codeToText["P0955"] = "Auto Shift Manual Mode Circuit";
            _codeToText["P0956"] = "Auto Shift Manual Mode Circuit Range/Performance";
            _codeToText["P0957"] = "Auto Shift Manual Mode Circuit Low";
            _codeToText["P0958"] = "Auto Shift Manual Mode Circuit High";
            _codeToText["P0959"] = "Auto Shift Manual Mode Circuit Intermittent";
            _codeToText["P0960"] = "Pressure Control Solenoid 'A' Control Circuit/Open";
            _codeToText["P0961"] = "Pressure Control Solenoid 'A' Control Circuit Range/Performance";
            _codeToText["P0962"] = "Pressure Control Solenoid 'A' Control Circuit Low";
            _codeToText["P0963"] = "Pressure Control Solenoid 'A' Control Circuit High";
            _codeToText["P0964"] = "Pressure Control Solenoid 'B' Control Circuit/Open";
            _codeToText["P0965"] = "Pressure Control Solenoid 'B' Control Circuit Range/Performance";
            _codeToText["P0966"] = "Pressure Control Solenoid 'B' Control Circuit Low";
            _codeToText["P0967"] = "Pressure Control Solenoid 'B' Control Circuit High";
            _codeToText["P0968"] = "Pressure Control Solenoid 'C' Control Circuit/Open";
            _codeToText["P0969"] = "Pressure Control Solenoid 'C' Control Circuit Range/Performance";
            _codeToText["P0970"] = "Pressure Control Solenoid 'C' Control Circuit Low";
            _codeToText["P0971"] = "Pressure Control Solenoid 'C' Control Circuit High";
            _codeToText["P0972"] = "Shift Solenoid 'A' Control Circuit Range/Performance";
            _codeToText["P0973"] = "Shift Solenoid 'A' Control Circuit Low";
            _codeToText["P0974"] = "Shift Solenoid 'A' Control Circuit High";
            _codeToText["P0975"] = "Shift Solenoid 'B' Control Circuit Range/Performance";
            _codeToText["P0976"] = "Shift Solenoid 'B' Control Circuit Low";
            _codeToText["P0977"] = "Shift Solenoid 'B' Control Circuit High";
            _codeToText["P0978"] = "Shift Solenoid 'C' Control Circuit Range/Performance";
            _codeToText["P0979"] = "Shift Solenoid 'C' Control Circuit Low";
            _codeToText["P0980"] = "Shift Solenoid 'C' Control Circuit High";
            _codeToText["P0981"] = "Shift Solenoid 'D' Control Circuit Range/Performance";
            _codeToText["P0982"] = "Shift Solenoid 'D' Control Circuit Low";
            _codeToText["P0983"] = "Shift Solenoid 'D' Control Circuit High";
            _codeToText["P0984"] = "Shift Solenoid 'E' Control Circuit Range/Performance";
            _codeToText["P0985"] = "Shift Solenoid 'E' Control Circuit Low";
            _codeToText["P0986"] = "Shift Solenoid 'E' Control Circuit High";
            _codeToText["P0987"] = "Transmission Fluid Pressure Sensor/Switch 'E' Circuit";
            _codeToText["P0988"] = "Transmission Fluid Pressure Sensor/Switch 'E' Circuit Range/Performance";
            _codeToText["P0989"] = "Transmission Fluid Pressure Sensor/Switch 'E' Circuit Low";
            _codeToText["P0990"] = "Transmission Fluid Pressure Sensor/Switch 'E' Circuit High";
            _codeToText["P0991"] = "Transmission Fluid Pressure Sensor/Switch 'E' Circuit Intermittent";
            _codeToText["P0992"] = "Transmission Fluid Pressure Sensor/Switch 'F' Circuit";
            _codeToText["P0993"] = "Transmission Fluid Pressure Sensor/Switch 'F' Circuit Range/Performance";
            _codeToText["P0994"] = "Transmission Fluid Pressure Sensor/Switch 'F' Circuit Low";
            _codeToText["P0995"] = "Transmission Fluid Pressure Sensor/Switch 'F' Circuit High";
            _codeToText["P0996"] = "Transmission Fluid Pressure Sensor/Switch 'F' Circuit Intermittent";
            _codeToText["P0997"] = "Shift Solenoid 'F' Control Circuit Range/Performance";
            _codeToText["P0998"] = "Shift Solenoid 'F' Control Circuit Low";
            _codeToText["P0999"] = "Shift Solenoid 'F' Control Circuit High";
            // This key is reached from raw 0x099A (2458). The run through P099F leads straight
            // into P0A00.
            _codeToText["P099A"] = "Shift Solenoid 'G' Control Circuit Range/Performance";
            _codeToText["P099B"] = "Shift Solenoid 'G' Control Circuit Low";
            _codeToText["P099C"] = "Shift Solenoid 'G' Control Circuit High";
            _codeToText["P099D"] = "Shift Solenoid 'H' Control Circuit Range/Performance";
            _codeToText["P099E"] = "Shift Solenoid 'H' Control Circuit Low";
            _codeToText["P099F"] = "Shift Solenoid 'H' Control Circuit High";
            // The hex letter here is in the second digit: raw 0x0A00 (2560) formats as "P0A00".
            _codeToText["P0A00"] = "Motor Electronics Coolant Temperature Sensor Circuit";
            _codeToText["P0A01"] = "Motor Electronics Coolant Temperature Sensor Circuit Range/Performance";
            _codeToText["P0A02"] = "Motor Electronics Coolant Temperature Sensor Circuit Low";
            _codeToText["P0A03"] = "Motor Electronics Coolant Temperature Sensor Circuit High";
            _codeToText["P0A04"] = "Motor Electronics Coolant Temperature Sensor Circuit Intermittent";
            _codeToText["P0A05"] = "Motor Electronics Coolant Pump Control Circuit/Open";
            _codeToText["P0A06"] = "Motor Electronics Coolant Pump Control Circuit Low";
            _codeToText["P0A07"] = "Motor Electronics Coolant Pump Control Circuit High";
            _codeToText["P0A08"] = "DC/DC Converter Status Circuit";
            _codeToText["P0A09"] = "DC/DC Converter Status Circuit Low";
            // Both of the last two digits are hex letters here. Raw 0x0A0A (2570) gives "P0A0A".
            _codeToText["P0A0A"] = "High Voltage System Inter-Lock Circuit";
            _codeToText["P0A0B"] = "High Voltage System Inter-Lock Circuit Performance";
            _codeToText["P0A0C"] = "High Voltage System Inter-Lock Circuit Low";
            _codeToText["P0A0D"] = "High Voltage System Inter-Lock Circuit High";
            _codeToText["P0A0E"] = "High Voltage System Inter-Lock Circuit Intermittent";
            _codeToText["P0A0F"] = "Engine Failed to Start";
            _codeToText["P0A10"] = "DC/DC Converter Status Circuit High";
            _codeToText["P0A11"] = "DC/DC Converter Enable Circuit/Open";
            _codeToText["P0A12"] = "DC/DC Converter Enable Circuit Low";
            _codeToText["P0A13"] = "DC/DC Converter Enable Circuit High";
            _codeToText["P0A14"] = "Engine Mount 'A' Control Circuit/Open";
            _codeToText["P0A15"] = "Engine Mount 'A' Control Circuit Low";
            _codeToText["P0A16"] = "Engine Mount 'A' Control Circuit High";
            _codeToText["P0A17"] = "Motor Torque Sensor Circuit";
            _codeToText["P0A18"] = "Motor Torque Sensor Circuit Range/Performance";
            _codeToText["P0A19"] = "Motor Torque Sensor Circuit Low";
            _codeToText["P0A1A"] = "Generator Control Module";
            _codeToText["P0A1B"] = "Drive Motor 'A' Control Module";
            _codeToText["P0A1C"] = "Drive Motor 'B' Control Module";
            _codeToText["P0A1D"] = "Hybrid Powertrain Control Module";
            _codeToText["P0A1E"] = "Starter/Generator Control Module";
            _codeToText["P0A1F"] = "Battery Energy Control Module";
            _codeToText["P0A20"] = "Motor Torque Sensor Circuit High";
            _codeToText["P0A21"] = "Motor Torque Sensor Circuit Intermittent";
            _codeToText["P0A22"] = "Generator Torque Sensor Circuit";
            _codeToText["P0A23"] = "Generator Torque Sensor Circuit Range/Performance";
            // Keys P0A24 to P0A49 are not in the table, so codes in that range show an empty
            // description.
            _codeToText["P0A4A"] = "Drive Motor 'B' Position Sensor Circuit Overspeed";
            _codeToText["P0A4B"] = "Generator Position Sensor Circuit";
            _codeToText["P0A4C"] = "Generator Position Sensor Circuit Range/Performance";
            _codeToText["P0A4D"] = "Generator Position Sensor Circuit Low";
            _codeToText["P0A4E"] = "Generator Position Sensor Circuit High";
            _codeToText["P0A4F"] = "Generator Position Sensor Circuit Intermittent";
            _codeToText["P0A50"] = "Generator Position Sensor Circuit Overspeed";
            _codeToText["P0A51"] = "Drive Motor 'A' Current Sensor Circuit";
            _codeToText["P0A52"] = "Drive Motor 'A' Current Sensor Circuit Range/Performance";
            _codeToText["P0A53"] = "Drive Motor 'A' Current Sensor Circuit Low";
            _codeToText["P0A54"] = "Drive Motor 'A' Current Sensor Circuit High";
            _codeToText["P0A55"] = "Drive Motor 'B' Current Sensor Circuit";
            _codeToText["P0A56"] = "Drive Motor 'B' Current Sensor Circuit Range/Performance";
            _codeToText["P0A57"] = "Drive Motor 'B' Current Sensor Circuit Low";
            _codeToText["P0A58"] = "Drive Motor 'B' Current Sensor Circuit High";
            _codeToText["P0A59"] = "Generator Current Sensor Circuit";
            _codeToText["P0A5A"] = "Generator Current Sensor Circuit Range/Performance";
            _codeToText["P0A5B"] = "Generator Current Sensor Circuit Low";
            _codeToText["P0A5C"] = "Generator Current Sensor Circuit High";
            _codeToText["P0A5D"] = "Drive Motor 'A' Phase U Current";
            _codeToText["P0A5E"] = "Drive Motor 'A' Phase U Current Low";
            _codeToText["P0A5F"] = "Drive Motor 'A' Phase U Current High";
            _codeToText["P0A60"] = "Drive Motor 'A' Phase V Current";
            _codeToText["P0A61"] = "Drive Motor 'A' Phase V Current Low";
            _codeToText["P0A62"] = "Drive Motor 'A' Phase V Current High";
            _codeToText["P0A63"] = "Drive Motor 'A' Phase W Current";
            _codeToText["P0A64"] = "Drive Motor 'A' Phase W Current Low";
            _codeToText["P0A65"] = "Drive Motor 'A' Phase W Current High";
            _codeToText["P0A66"] = "Drive Motor 'B' Phase U Current";
            _codeToText["P0A67"] = "Drive Motor 'B' Phase U Current Low";
            _codeToText["P0A68"] = "Drive Motor 'B' Phase U Current High";
            _codeToText["P0A69"] = "Drive Motor 'B' Phase V Current";
            _codeToText["P0A6A"] = "Drive Motor 'B' Phase V Current Low";
            _codeToText["P0A6B"] = "Drive Motor 'B' Phase V Current High";
            _codeToText["P0A6C"] = "Drive Motor 'B' Phase W Current";
            _codeToText["P0A6D"] = "Drive Motor 'B' Phase W Current Low";
            _codeToText["P0A6E"] = "Drive Motor 'B' Phase W Current High";
            _codeToText["P0A6F"] = "Generator Phase U Current";
            _codeToText["P0A70"] = "Generator Phase U Current Low";
            _codeToText["P0A71"] = "Generator Phase U Current High";
            _codeToText["P0A72"] = "Generator Phase V Current";
            _codeToText["P0A73"] = "Generator Phase V Current Low";
            _codeToText["P0A74"] = "Generator Phase V Current High";
            _codeToText["P0A75"] = "Generator Phase W Current";
            _codeToText["P0A76"] = "Generator Phase W Current Low";
            _codeToText["P0A77"] = "Generator Phase W Current High";
            _codeToText["P0A78"] = "Drive Motor 'A' Inverter Performance";
            _codeToText["P0A79"] = "Drive Motor 'B' Inverter Performance";
            _codeToText["P0A7A"] = "Generator Inverter Performance";
            _codeToText["P0A7B"] = "Battery Energy Control Module Requested MIL Illumination";
            _codeToText["P0A7C"] = "Motor Electronics Over Temperature";
            _codeToText["P0A7D"] = "Hybrid Battery Pack State of Charge Low";
            _codeToText["P0A7E"] = "Hybrid Battery Pack Over Temperature";
            _codeToText["P0A7F"] = "Hybrid Battery Pack Deterioration";
            _codeToText["P0A80"] = "Replace Hybrid Battery Pack";
            _codeToText["P0A81"] = "Hybrid Battery Pack Cooling Fan 1 Control Circuit/Open";
            _codeToText["P0A82"] = "Hybrid Battery Pack Cooling Fan 1 Performance/Stuck Off";
            _codeToText["P0A83"] = "Hybrid Battery Pack Cooling Fan 1 Stuck On";
            _codeToText["P0A84"] = "Hybrid Battery Pack Cooling Fan 1 Control Circuit Low";
            _codeToText["P0A85"] = "Hybrid Battery Pack Cooling Fan 1 Control Circuit High";
            _codeToText["P0A86"] = "14 Volt Power Module Current Sensor Circuit";
            _codeToText["P0A87"] = "14 Volt Power Module Current Sensor Circuit Range/Performance";
            _codeToText["P0A88"] = "14 Volt Power Module Current Sensor Circuit Low";
            _codeToText["P0A89"] = "14 Volt Power Module Current Sensor Circuit High";
            _codeToText["P0A8A"] = "14 Volt Power Module Current Sensor Circuit Intermittent";
            _codeToText["P0A8B"] = "14 Volt Power Module System Voltage";
            _codeToText["P0A8C"] = "14 Volt Power Module System Voltage Unstable";
            _codeToText["P0A8D"] = "14 Volt Power Module System Voltage Low";
            _codeToText["P0A8E"] = "14 Volt Power Module System Voltage High";
            _codeToText["P0A8F"] = "14 Volt Power Module System Performance";
            _codeToText["P0A90"] = "Drive Motor 'A' Performance";
            _codeToText["P0A91"] = "Drive Motor 'B' Performance";
            _codeToText["P0A92"] = "Hybrid Generator Performance";
            _codeToText["P0A93"] = "Inverter Cooling System Performance";
            _codeToText["P0A94"] = "DC/DC Converter Performance";
            _codeToText["P0A95"] = "High Voltage Fuse";
            _codeToText["P0A96"] = "Hybrid Battery Pack Cooling Fan 2 Control Circuit";
            _codeToText["P0A97"] = "Hybrid Battery Pack Cooling Fan 2 Performance/Stuck Off";
            _codeToText["P0A98"] = "Hybrid Battery Pack Cooling Fan 2 Stuck On";
            _codeToText["P0A99"] = "Hybrid Battery Pack Cooling Fan 2 Control Circuit Low";
            _codeToText["P0A9A"] = "Hybrid Battery Pack Cooling Fan 2 Control Circuit High";
            _codeToText["P0A9B"] = "Hybrid Battery Temperature Sensor 'A' Circuit";
            _codeToText["P0A9C"] = "Hybrid Battery Temperature Sensor 'A' Range/Performance";
            _codeToText["P0A9D"] = "Hybrid Battery Temperature Sensor 'A' Circuit Low";
            _codeToText["P0A9E"] = "Hybrid Battery Temperature Sensor 'A' Circuit High";
            _codeToText["P0A9F"] = "Hybrid Battery Temperature Sensor 'A' Circuit Intermittent/Erratic";
            _codeToText["P0AA0"] = "Hybrid Battery Positive Contactor Circuit";
            _codeToText["P0AA1"] = "Hybrid Battery Positive Contactor Circuit Stuck Closed";
            _codeToText["P0AA2"] = "Hybrid Battery Positive Contactor Circuit Stuck Open";
            _codeToText["P0AA3"] = "Hybrid Battery Negative Contactor Circuit";
            _codeToText["P0AA4"] = "Hybrid Battery Negative Contactor Circuit Stuck Closed";
            _codeToText["P0AA5"] = "Hybrid Battery Negative Contactor Circuit Stuck Open";
            _codeToText["P0AA6"] = "Hybrid Battery Voltage System Isolation Fault";
            _codeToText["P0AA7"] = "Hybrid Battery Voltage Isolation Sensor Circuit";
            _codeToText["P0AA8"] = "Hybrid Battery Voltage Isolation Sensor Circuit Range/Performance";
            _codeToText["P0AA9"] = "Hybrid Battery Voltage Isolation Sensor Circuit Low";
            // All three low digits are letters in this key, which raw 0x0AAA (2730) produces.
            _codeToText["P0AAA"] = "Hybrid Battery Voltage Isolation Sensor Circuit High";
            _codeToText["P0AAB"] = "Hybrid Battery Voltage Isolation Sensor Circuit Intermittent/Erratic";
            _codeToText["P0AAC"] = "Hybrid Battery Pack Air Temperature Sensor 'A' Circuit";
            _codeToText["P0AAD"] = "Hybrid Battery Pack Air Temperature Sensor 'A' Circuit Range/Performance";
            _codeToText["P0AAE"] = "Hybrid Battery Pack Air Temperature Sensor 'A' Circuit Low";
            _codeToText["P0AAF"] = "Hybrid Battery Pack Air Temperature Sensor 'A' Circuit High";
            _codeToText["P0AB0"] = "Hybrid Battery Pack Air Temperature Sensor 'A' Circuit Intermittent/Erratic";
            _codeToText["P0AB1"] = "Hybrid Battery Pack Air Temperature Sensor 'B' Circuit";
            _codeToText["P0AB2"] = "Hybrid Battery Pack Air Temperature Sensor 'B' Circuit Range/Performance";
            _codeToText["P0AB3"] = "Hybrid Battery Pack Air Temperature Sensor 'B' Circuit Low";
            _codeToText["P0AB4"] = "Hybrid Battery Pack Air Temperature Sensor 'B' Circuit High";
            _codeToText["P0AB5"] = "Hybrid Battery Pack Air Temperature Sensor 'B' Circuit Intermittent/Erratic";
            _codeToText["P0AB6"] = "Engine Mount 'B' Control Circuit/Open";
            _codeToText["P0AB7"] = "Engine Mount 'B' Control Circuit Low";
            _codeToText["P0AB8"] = "Engine Mount 'B' Control Circuit High";
            _codeToText["P0AB9"] = "Hybrid System Performance";
            _codeToText["P0ABA"] = "Hybrid Battery Pack Voltage Sense Circuit";
            _codeToText["P0ABB"] = "Hybrid Battery Pack Voltage Sense Circuit Range/Performance";
            _codeToText["P0ABC"] = "Hybrid Battery Pack Voltage Sense Circuit Low";
            _codeToText["P0ABD"] = "Hybrid Battery Pack Voltage Sense Circuit High";
            _codeToText["P0ABE"] = "Hybrid Battery Pack Voltage Sense Circuit Intermittent/Erratic";
            _codeToText["P0ABF"] = "Hybrid Battery Pack Current Sensor Circuit";
            _codeToText["P0AC0"] = "Hybrid Battery Pack Current Sensor Circuit Range/Performance";
            _codeToText["P0AC1"] = "Hybrid Battery Pack Current Sensor Circuit Low";
            _codeToText["P0AC2"] = "Hybrid Battery Pack Current Sensor Circuit High";
            _codeToText["P0AC3"] = "Hybrid Battery Pack Current Sensor Circuit Intermittent/Erratic";
            _codeToText["P0AC4"] = "Hybrid Powertrain Control Module Requested MIL Illumination";
            _codeToText["P0AC5"] = "Hybrid Battery Temperature Sensor 'B' Circuit";
            _codeToText["P0AC6"] = "Hybrid Battery Temperature Sensor 'B' Range/Performance";
            _codeToText["P0AC7"] = "Hybrid Battery Temperature Sensor 'B' Circuit Low";
            _codeToText["P0AC8"] = "Hybrid Battery Temperature Sensor 'B' Circuit High";
            _codeToText["P0AC9"] = "Hybrid Battery Temperature Sensor 'B' Circuit Intermittent/Erratic";
            _codeToText["P0ACA"] = "Hybrid Battery Temperature Sensor 'C' Circuit";
            _codeToText["P0ACB"] = "Hybrid Battery Temperature Sensor 'C' Range/Performance";
            _codeToText["P0ACC"] = "Hybrid Battery Temperature Sensor 'C' Circuit Low";
            _codeToText["P0ACD"] = "Hybrid Battery Temperature Sensor 'C' Circuit High";
            _codeToText["P0ACE"] = "Hybrid Battery Temperature Sensor 'C' Circuit Intermittent/Erratic";
            _codeToText["P0ACF"] = "Hybrid Battery Pack Cooling Fan 3 Control Circuit";
            _codeToText["P0AD0"] = "Hybrid Battery Pack Cooling Fan 3 Performance/Stuck Off";
            _codeToText["P0AD1"] = "Hybrid Battery Pack Cooling Fan 3 Stuck On";
            _codeToText["P0AD2"] = "Hybrid Battery Pack Cooling Fan 3 Control Circuit Low";
            _codeToText["P0AD3"] = "Hybrid Battery Pack Cooling Fan 3 Control Circuit High";
            _codeToText["P0AD4"] = "Hybrid Battery Pack Air Flow System Insufficient Air Flow";
            _codeToText["P0AD5"] = "Hybrid Battery Pack Air Flow Valve 'A' Control Circuit/Open";
            _codeToText["P0AD6"] = "Hybrid Battery Pack Air Flow Valve 'A' Control Circuit Range/Performance";
            _codeToText["P0AD7"] = "Hybrid Battery Pack Air Flow Valve 'A' Control Circuit Low";
            _codeToText["P0AD8"] = "Hybrid Battery Pack Air Flow Valve 'A' Control Circuit High";
            _codeToText["P0AD9"] = "Hybrid Battery Positive Contactor Control Circuit/Open";
            _codeToText["P0ADA"] = "Hybrid Battery Positive Contactor Control Circuit Range/Performance";
            _codeToText["P0ADB"] = "Hybrid Battery Positive Contactor Control Circuit Low";
            _codeToText["P0ADC"] = "Hybrid Battery Positive Contactor Control Circuit High";
            _codeToText["P0ADD"] = "Hybrid Battery Negative Contactor Control Circuit/Open";
            _codeToText["P0ADE"] = "Hybrid Battery Negative Contactor Control Circuit Range/Performance";
            _codeToText["P0ADF"] = "Hybrid Battery Negative Contactor Control Circuit Low";
            _codeToText["P0AE0"] = "Hybrid Battery Negative Contactor Control Circuit High";
            _codeToText["P0AE1"] = "Hybrid Battery Precharge Contactor Circuit";
            _codeToText["P0AE2"] = "Hybrid Battery Precharge Contactor Circuit Stuck Closed";
            _codeToText["P0AE3"] = "Hybrid Battery Precharge Contactor Circuit Stuck Open";
            _codeToText["P0AE4"] = "Hybrid Battery Precharge Contactor Control Circuit";
            _codeToText["P0AE5"] = "Hybrid Battery Precharge Contactor Control Circuit Range/Performance";
            _codeToText["P0AE6"] = "Hybrid Battery Precharge Contactor Control Circuit Low";
            _codeToText["P0AE7"] = "Hybrid Battery Precharge Contactor Control Circuit High";
            _codeToText["P0AE8"] = "Hybrid Battery Temperature Sensor 'D' Circuit";
            _codeToText["P0AE9"] = "Hybrid Battery Temperature Sensor 'D' Range/Performance";
            _codeToText["P0AEA"] = "Hybrid Battery Temperature Sensor 'D' Circuit Low";
            _codeToText["P0AEB"] = "Hybrid Battery Temperature Sensor 'D' Circuit High";
            _codeToText["P0AEC"] = "Hybrid Battery Temperature Sensor 'D' Circuit Intermittent/Erratic";
            _codeToText["P0AED"] = "Drive Motor Inverter Temperature Sensor 'A' Circuit";
            _codeToText["P0AEE"] = "Drive Motor Inverter Temperature Sensor 'A' Circuit Range/Performance";
            _codeToText["P0AEF"] = "Drive Motor Inverter Temperature Sensor 'A' Circuit Low";
            _codeToText["P0AF0"] = "Drive Motor Inverter Temperature Sensor 'A' Circuit High";
            _codeToText["P0AF1"] = "Drive Motor Inverter Temperature Sensor 'A' Circuit Intermittent/Erratic";
            _codeToText["P0AF2"] = "Drive Motor Inverter Temperature Sensor 'B' Circuit";
            _codeToText["P0AF3"] = "Drive Motor Inverter Temperature Sensor 'B' Circuit Range/Performance";
            _codeToText["P0AF4"] = "Drive Motor Inverter Temperature Sensor 'B' Circuit Low";
            _codeToText["P0AF5"] = "Drive Motor Inverter Temperature Sensor 'B' Circuit High";
            _codeToText["P0AF6"] = "Drive Motor Inverter Temperature Sensor 'B' Circuit Intermittent/Erratic";
            _codeToText["P0AF7"] = "14 Volt Power Module Internal Temperature Too High";
            _codeToText["P0AF8"] = "Hybrid Battery System Voltage";
            _codeToText["P0AF9"] = "Hybrid Battery System Voltage Unstable";
            _codeToText["P0AFA"] = "Hybrid Battery System Voltage Low";
            _codeToText["P0AFB"] = "Hybrid Battery System Voltage High";
            // The run after P0AF9 stops at P0AFB, so P0AFC to P0AFF, raw 2812 to 2815, have no
            // text. This key is raw 0x0B00 (2816).
            _codeToText["P0B00"] = "Auxiliary Transmission Fluid Pump Motor Phase U Current";
            _codeToText["P0B01"] = "Auxiliary Transmission Fluid Pump Motor Phase U Current Low";
            _codeToText["P0B02"] = "Auxiliary Transmission Fluid Pump Motor Phase U Current High";
            _codeToText["P0B03"] = "Auxiliary Transmission Fluid Pump Motor Phase V Current";
            _codeToText["P0B04"] = "Auxiliary Transmission Fluid Pump Motor Phase V Current Low";
            _codeToText["P0B05"] = "Auxiliary Transmission Fluid Pump Motor Phase V Current High";
            _codeToText["P0B06"] = "Auxiliary Transmission Fluid Pump Motor Phase W Current";
            _codeToText["P0B07"] = "Auxiliary Transmission Fluid Pump Motor Phase W Current Low";
            _codeToText["P0B08"] = "Auxiliary Transmission Fluid Pump Motor Phase W Current High";
            _codeToText["P0B09"] = "Auxiliary Transmission Fluid Pump Motor Supply Voltage Circuit/Open";
            _codeToText["P0B0A"] = "Auxiliary Transmission Fluid Pump Motor Supply Voltage Circuit Low";
            _codeToText["P0B0B"] = "Auxiliary Transmission Fluid Pump Motor Supply Voltage Circuit High";
            _codeToText["P0B0C"] = "Auxiliary Transmission Fluid Pump Hydraulic Leakage";
            _codeToText["P0B0D"] = "Auxiliary Transmission Fluid Pump Motor Control Module";
            _codeToText["P0B0E"] = "ISO/SAE reserved";
            _codeToText["P0B0F"] = "ISO/SAE reserved";
            // The table has no keys between P0B0F and P2000, and none after P2058. Codes in those
            // ranges show an empty description. This block is reached when bits 13-12 of the raw
            // code are 2, for example 0x2000 (8192) gives "P2000".
            _codeToText["P2000"] = "NOx Trap Efficiency Below Threshold Bank 1";
            _codeToText["P2001"] = "NOx Trap Efficiency Below Threshold Bank 2";
            _codeToText["P2002"] = "Diesel Particulate Filter Efficiency Below Threshold Bank 1";
            _codeToText["P2003"] = "Diesel Particulate Filter Efficiency Below Threshold Bank 2";
            _codeToText["P2004"] = "Intake Manifold Runner Control Stuck Open Bank 1";
            _codeToText["P2005"] = "Intake Manifold Runner Control Stuck Open Bank 2";
            _codeToText["P2006"] = "Intake Manifold Runner Control Stuck Closed Bank 1";
            _codeToText["P2007"] = "Intake Manifold Runner Control Stuck Closed Bank 2";
            _codeToText["P2008"] = "Intake Manifold Runner Control Circuit/Open Bank 1";
            _codeToText["P2009"] = "Intake Manifold Runner Control Circuit Low Bank 1";
            // P200A to P200F are absent between P2009 and this key, so raw 8202 to 8207 get an
            // empty description.
            _codeToText["P2010"] = "Intake Manifold Runner Control Circuit High Bank 1";
            _codeToText["P2011"] = "Intake Manifold Runner Control Circuit/Open Bank 2";
            _codeToText["P2012"] = "Intake Manifold Runner Control Circuit Low Bank 2";
            _codeToText["P2013"] = "Intake Manifold Runner Control Circuit High Bank 2";
            _codeToText["P2014"] = "Intake Manifold Runner Position Sensor/Switch Circuit Bank 1";
            _codeToText["P2015"] = "Intake Manifold Runner Position Sensor/Switch Circuit Range/Performance Bank 1";
            _codeToText["P2016"] = "Intake Manifold Runner Position Sensor/Switch Circuit Low Bank 1";
            _codeToText["P2017"] = "Intake Manifold Runner Position Sensor/Switch Circuit High Bank 1";
            _codeToText["P2018"] = "Intake Manifold Runner Position Sensor/Switch Circuit Intermittent Bank 1";
            _codeToText["P2019"] = "Intake Manifold Runner Position Sensor/Switch Circuit Bank 2";
            // P201A to P201F are absent between P2019 and this key.
            _codeToText["P2020"] = "Intake Manifold Runner Position Sensor/Switch Circuit Range/Performance Bank 2";
            _codeToText["P2021"] = "Intake Manifold Runner Position Sensor/Switch Circuit Low Bank 2";
            _codeToText["P2022"] = "Intake Manifold Runner Position Sensor/Switch Circuit High Bank 2";
            _codeToText["P2023"] = "Intake Manifold Runner Position Sensor/Switch Circuit Intermittent Bank 2";
            _codeToText["P2024"] = "Evaporative Emissions (EVAP) Fuel Vapor Temperature Sensor Circuit";
            _codeToText["P2025"] = "Evaporative Emissions (EVAP) Fuel Vapor Temperature Sensor Performance";
            _codeToText["P2026"] = "Evaporative Emissions (EVAP) Fuel Vapor Temperature Sensor Circuit Low Voltage";
            _codeToText["P2027"] = "Evaporative Emissions (EVAP) Fuel Vapor Temperature Sensor Circuit High Voltage";
            _codeToText["P2028"] = "Evaporative Emissions (EVAP) Fuel Vapor Temperature Sensor Circuit Intermittent";
            _codeToText["P2029"] = "Fuel Fired Heater Disabled";
            // P202A to P202F are absent between P2029 and this key.
            _codeToText["P2030"] = "Fuel Fired Heater Performance";
            _codeToText["P2031"] = "Exhaust Gas Temperature Sensor Circuit Bank 1 Sensor 2";
            _codeToText["P2032"] = "Exhaust Gas Temperature Sensor Circuit Low Bank 1 Sensor 2";
            _codeToText["P2033"] = "Exhaust Gas Temperature Sensor Circuit High Bank 1 Sensor 2";
            _codeToText["P2034"] = "Exhaust Gas Temperature Sensor Circuit Bank 2 Sensor 2";
            _codeToText["P2035"] = "Exhaust Gas Temperature Sensor Circuit Low Bank 2 Sensor 2";
            _codeToText["P2036"] = "Exhaust Gas Temperature Sensor Circuit High Bank 2 Sensor 2";
            _codeToText["P2037"] = "Reductant Injection Air Pressure Sensor Circuit";
            _codeToText["P2038"] = "Reductant Injection Air Pressure Sensor Circuit Range/Performance";
            _codeToText["P2039"] = "Reductant Injection Air Pressure Sensor Circuit Low";
            // This key is reached from raw 0x203A (8250).
            _codeToText["P203A"] = "Reductant Level Sensor Circuit";
            _codeToText["P203B"] = "Reductant Level Sensor Circuit Range/Performance";
            _codeToText["P203C"] = "Reductant Level Sensor Circuit Low";
            _codeToText["P203D"] = "Reductant Level Sensor Circuit High";
            _codeToText["P203E"] = "Reductant Level Sensor Circuit Intermittent/Erratic";
            _codeToText["P203F"] = "Reductant Level Low";
            _codeToText["P2040"] = "Reductant Injection Air Pressure Sensor Circuit High";
            _codeToText["P2041"] = "Reductant Injection Air Pressure Sensor Circuit Intermittent";
            _codeToText["P2042"] = "Reductant Temperature Sensor Circuit";
            _codeToText["P2043"] = "Reductant Temperature Sensor Circuit Range/Performance";
            _codeToText["P2044"] = "Reductant Temperature Sensor Circuit Low";
            _codeToText["P2045"] = "Reductant Temperature Sensor Circuit High";
            _codeToText["P2046"] = "Reductant Temperature Sensor Circuit Intermittent";
            _codeToText["P2047"] = "Reductant Injector Circuit/Open Bank 1 Unit 1";
            _codeToText["P2048"] = "Reductant Injector Circuit Low Bank 1 Unit 1";
            _codeToText["P2049"] = "Reductant Injector Circuit High Bank 1 Unit 1";
            _codeToText["P204A"] = "Reductant Pressure Sensor Circuit";
            _codeToText["P204B"] = "Reductant Pressure Sensor Circuit Range/Performance";
            _codeToText["P204C"] = "Reductant Pressure Sensor Circuit Low";
            _codeToText["P204D"] = "Reductant Pressure Sensor Circuit High";
            _codeToText["P204E"] = "Reductant Pressure Sensor Circuit Intermittent/Erratic";
            _codeToText["P204F"] = "ISO/SAE reserved";
            _codeToText["P2050"] = "Reductant Injector Circuit/Open Bank 2 Unit 1";
            _codeToText["P2051"] = "Reductant Injector Circuit Low Bank 2 Unit 1";
            _codeToText["P2052"] = "Reductant Injector Circuit High Bank 2 Unit 1";
            _codeToText["P2053"] = "Reductant Injector Circuit/Open Bank 1 Unit 2";
            _codeToText["P2054"] = "Reductant Injector Circuit Low Bank 1 Unit 2";
            _codeToText["P2055"] = "Reductant Injector Circuit High Bank 1 Unit 2";
            _codeToText["P2056"] = "Reductant Injector Circuit/Open Bank 2 Unit 2";
            _codeToText["P2057"] = "Reductant Injector Circuit Low Bank 2 Unit 2";
            // This is raw 0x2058 (8280), the highest raw value with an entry. Raw 0x2059 (8281)
            // and every value above it below 0x4000 format as P codes with no text.
            _codeToText["P2058"] = "Reductant Injector Circuit High Bank 2 Unit 2";
        }

        /// <summary>
        /// Each instance gets its own image list, code list and queue. Only the description table
        /// is shared among instances.
        /// </summary>
        public OBD2DTCView()
        {
            // InitializeComponent creates view and the context menu, so it must run before view is
            // used on the next lines.
            InitializeComponent();
            // The single image lands at index 0. Every row built in AddValue refers to that index.
            _imageList.Images.Add(Resource.Error);
            // Each row carries image index 0, which is resolved against this list, so the list
            // must be assigned before rows appear.
            this.view.SmallImageList = _imageList;
        }

        /// <summary>
        /// Menu clicks arrive on the control's own thread, and Clear must run there because it
        /// touches the list directly.
        /// </summary>
        private void OKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler is attached only to the "OK" sub-item under the Clear menu entry.
            // Clicking the parent entry just opens the sub-menu, so all rows are removed only
            // after this second click.
            Clear();
        }

        /// <summary>
        /// This runs on the thread that owns the list. It is reached only through the BeginInvoke
        /// call at the end of AddValue, in the order the rows were queued.
        /// </summary>
        private void AddItem(ListViewItem item)
        {
            // The lock is needed because AddValue may be adding to _pendingItems on another thread
            // at the same moment. List<T> does not support a write and a read from two threads at
            // once.
            lock (_codesInView)
            {
                // Remove returns false when Clear has emptied the queue after this row was posted.
                // That Clear also dropped the row's code from _codesInView. Adding the row now
                // would show a code the list no longer tracks, and the same code could later be
                // added a second time.
                if (!_pendingItems.Remove(item))
                {
                    return;
                }
                // Removing the row from the queue and adding it to view.Items both happen under
                // one lock. The selection-removal handler walks view.Items followed by
                // _pendingItems, so it counts each row exactly once.
                this.view.Items.Add(item);
            }
            // Invalidate asks for a repaint so the new row and its background colour are drawn.
            this.view.Invalidate();
        }

        /// <summary>
        /// The method adds one row for a fault code read as a number, tagged with the signal it
        /// came from. Zero and codes already shown are dropped without a row and without an error.
        /// Everything except the final insertion runs on the caller's thread.
        /// </summary>
        public void AddValue(Double value, string signal)
        {
            // The cast drops any fraction toward zero, so 768.9 becomes 768, which is shown as
            // "P0300". A double outside 0 to 65535, or NaN, does not raise an error in the default
            // unchecked context; it gives an unspecified ushort, so the row can show an unrelated
            // code. Callers must pass values that are already in range. If the project compiles
            // with overflow checking, the same input throws OverflowException here instead.
            ushort code = (ushort)value;
            
            // Zero counts as "no code" and adds nothing. Any value from 0 up to but not including
            // 1, and any value above -1, truncates to 0 and is dropped the same way. The "P0000"
            // entry in the table is therefore never shown by this method.
            if (code == 0)
            {
                // Nothing is queued and _pos is unchanged, so a dropped value does not shift the
                // stripe pattern.
                return;
            }

            // The duplicate check, the insertion into both lists and the colour choice from _pos
            // all happen inside one lock. Without it, two threads sending the same code at once
            // could both pass the check and both add a row.
            lock (_codesInView)
            {
                // Each code is shown at most once. A code already in the list is ignored, and the
                // first row keeps its signal and time. Matching uses the raw 16-bit code, not the
                // signal, so the same code reported under two signals still gives one row. The scan is
                // linear in the number of rows shown.
                foreach (ushort codeView in _codesInView)
                {
                    if (codeView == code)
                    {
                        // A repeat leaves _pos untouched, so it does not shift the stripes of
                        // later rows.
                        return;
                    }
                }

                // The time is taken when the value arrives here, not when the row is painted. It is
                // local time. ToString() uses the current culture's short date and long time format,
                // so the copied text differs between machines with different regional settings.
                DateTime time = DateTime.Now;
                // The text is fixed when the row is built, so later changes to the culture do not
                // alter rows already created.
                string timeStr = time.ToString();

                // The four strings fill the columns in this order: signal, bracketed time, formatted
                // code, description. Both copy handlers read SubItems 0 to 3 by position. Adding or
                // reordering a column here means changing those handlers too, or they copy the wrong
                // fields.
                string[] row = new string[] { signal, "[" + timeStr + "]", FormatCode(code), GetDescription(FormatCode(code))};
                // Image index 0 refers to the single image the constructor put into _imageList.
                ListViewItem itemAdded = new ListViewItem(row, 0);
                // The tag holds the code boxed as a ushort. The selection-removal handler unboxes it
                // with a (ushort) cast, and that cast throws InvalidCastException if any other type is
                // stored here, even an int with the same value.
                itemAdded.Tag = code;
                // The code is recorded here, before the row is queued to the UI thread. A repeat that
                // arrives before the row has actually been added is therefore already rejected by the
                // scan above.
                _codesInView.Add(code);
                // The row joins the queue before its colour is set below. Nothing reads that
                // colour until the lock is released, so the order inside this block does not
                // matter.
                _pendingItems.Add(itemAdded);

                // The colour is fixed here, when the row is built, not when it reaches the list. An
                // even _pos gives Beige and an odd one gives White, so the first row after Clear is
                // Beige. The selection-removal handler applies the same rule when it recolours, and
                // the two must stay in step or the stripes break after a removal.
                if (_pos % 2 != 0)
                {
                    itemAdded.BackColor = Color.White;
                }
                else
                {
                    itemAdded.BackColor = Color.Beige;
                }
                // _pos is a UInt64, so it has room for far more rows than a list can show, and
                // only its lowest bit affects colour. The increment happens under the lock, so two
                // concurrent calls cannot pick the same parity.
                _pos++;

                // BeginInvoke hands the insertion to the thread that owns the list, so AddValue may be
                // called from another thread. It returns at once, and the row appears later when that
                // thread handles the message. Even on the owning thread the row is added
                // asynchronously, not before this method returns. If neither the list nor any parent
                // has a window handle yet, BeginInvoke throws InvalidOperationException. Values must
                // therefore not arrive before the control has been created on screen.
                this.view.BeginInvoke(new AddItemDelegate(AddItem), new object[]{itemAdded});
            }
        }

        /// <summary>
        /// Clear is called by the Clear menu's OK item and is also public. All four reset steps run
        /// under one lock, so an AddValue on another thread sees the state from either before or
        /// after the whole reset, never a mix.
        /// </summary>
        public void Clear()
        {
            // Resetting _pos makes the next row Beige. Clearing _codesInView lets every code be
            // shown again when it next arrives. Unlike AddValue, this method touches the list
            // directly, so it must be called on the thread that owns the control.
            lock (_codesInView)
            {
                _pos = 0;
                this.view.Items.Clear();
                _codesInView.Clear();
                _pendingItems.Clear();
            }
        }

        /// <summary>
        /// The result is always a letter (P, C, B or U) followed by four uppercase hex digits.
        /// Every ushort value produces a string, and no input causes an exception.
        /// </summary>
        private string FormatCode(ushort code)
        {
            // The result is built by appending one character per field, starting from empty so the
            // letter chosen below comes first.
            string formattedCode = "";

            // The raw code is a 16-bit word read as five fields. Bits 15-14 pick the letter and
            // bits 13-12 give the first digit (0 to 3). The low twelve bits give three hex digits,
            // one per four bits. For example, 0x0300 (768) has letter bits 0, so it gives "P"
            // followed by 0, 3, 0, 0, which is "P0300". 0x4123 (16675) has letter bits 1 and gives
            // "C0123".
            ushort letterBits = (ushort)((code & 0xC000) >> 14);

            // A two-bit field can only be 0 to 3, so exactly one case always matches and every
            // result starts with a letter.
            switch (letterBits)
            {
                // Bits 15-14 are zero for every value below 0x4000 (16384). Those values give P
                // codes, the only letter with table entries.
                case 0:
                    formattedCode = formattedCode + "P";
                    break;
                // Values 0x4000 to 0x7FFF (16384 to 32767) land here.
                case 1:
                    formattedCode = formattedCode + "C";
                    break;
                // Values 0x8000 to 0xBFFF (32768 to 49151) land here. For example, 0x8123 (33059)
                // gives "B0123".
                case 2:
                    formattedCode = formattedCode + "B";
                    break;
                // Values from 0xC000 (49152) up land here. The largest ushort, 0xFFFF (65535),
                // gives "U3FFF".
                case 3:
                    formattedCode = formattedCode + "U";
                    break;
            }

            // These two bits can only hold 0 to 3, so the digit after the letter is never above 3.
            // The table's "P2..." keys are reached when these bits are 2, for example 0x2000
            // (8192) gives "P2000".
            ushort firstDigit = (ushort)((code & 0x3000) >> 12);
            // "X1" writes one uppercase hex digit. The table keys use the same form, for example
            // "P0A7D" for 0x0A7D (2685). The table compares keys by exact string value, so a
            // lowercase digit would miss every key that contains A to F.
            formattedCode = formattedCode + firstDigit.ToString("X1");

            // Bits 11-8 can hold 0 to 15, so this digit can be 0-9 or A-F. For 0x0A7D it is 0xA,
            // written "A".
            ushort secondDigit = (ushort)((code & 0x0F00) >> 8);
            formattedCode = formattedCode + secondDigit.ToString("X1");

            // Bits 7-4 give the third digit. For 0x0A7D (2685) it is 7.
            ushort digit = (ushort)((code & 0x00F0) >> 4);
            formattedCode = formattedCode + digit.ToString("X1");

            // digit is reused for the last four bits. The previous digit has already been appended by
            // this point, so overwriting the variable changes nothing already written.
            digit = (ushort)(code & 0x000f);
            // The mask keeps the last four bits, so for 0x0A7D the final digit is D and the whole
            // result is "P0A7D".
            formattedCode = formattedCode + digit.ToString("X1");

            // Each of the four digit steps masks to a value from 0 to 15 and appends exactly one
            // character, so the string is always five characters long.
            return formattedCode;
        }

        /// <summary>
        /// A code with no entry gets an empty string, never null, so the description column always
        /// holds text. Every key in the table starts with "P", so all C, B and U codes get an empty
        /// description. So do P codes that fall in the gaps between listed entries.
        /// </summary>
        private string GetDescription(String code)
        {
            // The table was created without a custom comparer, so keys match by ordinary,
            // case-sensitive string equality. The argument comes from FormatCode, which never
            // returns null, so Contains, which rejects a null key, does not throw here.
            if (!_codeToText.Contains(code))
            {
                return "";
            }
            // Every value the static constructor stores is a string, so this cast always succeeds
            // for a key that passed the Contains check.
            return (string)_codeToText[code];
        }

        /// <summary>
        /// This handler is attached to the "OK" sub-item under the Clear Selection menu entry. It
        /// removes the selected rows, forgets their codes, and then restores the stripes.
        /// </summary>
        private void oKToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // This handler takes the lock because it removes codes from _codesInView and reassigns
            // _pos and the colours of queued rows, all of which AddValue may touch from another
            // thread.
            lock (_codesInView)
            {
                // The recolouring below runs even when nothing is selected. Rows that remain keep
                // their text and their original time.
                foreach (ListViewItem item in this.view.SelectedItems)
                {
                    this.view.Items.Remove(item);
                    // Dropping the code from the list lets it be shown again when it next arrives.
                    // Remove takes the first match, and AddValue keeps one entry per code, so this
                    // removes the only entry.
                    _codesInView.Remove((ushort)item.Tag);
                }

                // Removing rows breaks the alternation, so every remaining row, then every row still
                // queued, is recoloured from zero with the same rule AddValue uses. The loop leaves
                // _pos equal to the number of those rows, so the next added row continues the
                // pattern. For example, with five rows and the second removed, four rows stay and
                // are coloured Beige, White, Beige, White. _pos ends at 4, and the next row added is
                // Beige.
                _pos = 0;
                // view.Items is a non-generic collection, so Cast<ListViewItem> is needed before
                // Concat. Queued rows are placed after the displayed ones, in the order AddItem
                // will append them, so their colours already fit the stripes when they appear.
                foreach (ListViewItem item in this.view.Items.Cast<ListViewItem>().Concat(_pendingItems))
                {
                    if (_pos % 2 != 0)
                    {
                        item.BackColor = Color.White;
                    }
                    else
                    {
                        item.BackColor = Color.Beige;
                    }
                    _pos++;
                }
            }
            // Invalidate asks for a repaint so the new background colours show at once.
            this.view.Invalidate();
        }

        /// <summary>
        /// This handler copies every row, selected or not, in the same format as the Copy Selection
        /// handler.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rows still waiting in _pendingItems are not yet in view.Items and are left out of
            // the copy. An empty string here also marks "no rows" for the check before the
            // clipboard write.
            string str = "";
            // Each row becomes its four fields separated by tabs and ended with CR LF, the last
            // row included. Rows are written in display order.
            foreach (ListViewItem item in this.view.Items)
            {
                // SubItems[0] is the item's own text, which holds the signal from the first
                // element of the row array built in AddValue.
                str += item.SubItems[0].Text + "\t";
                str += item.SubItems[1].Text + "\t";
                str += item.SubItems[2].Text + "\t";
                str += item.SubItems[3].Text + "\r\n"; 
            }
            // Clipboard.SetText throws ArgumentNullException for an empty string. This check
            // leaves the clipboard unchanged when the list has no rows.
            if (str != "")
            {
                // This replaces whatever text the clipboard held. The call runs on the UI thread
                // because it comes from a menu click.
                Clipboard.SetText(str);
            }
        }

        /// <summary>
        /// This handler copies only the selected rows, in the same tab-separated format as the
        /// copy-all handler.
        /// </summary>
        private void copySelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "";
            // Only rows in view.SelectedItems are copied. A row still waiting in _pendingItems
            // cannot be selected, so it is never included.
            foreach (ListViewItem item in this.view.SelectedItems)
            {
                // Each selected row becomes one line with the same column order as the copy-all
                // handler, so both outputs paste into the same layout.
                str += item.SubItems[0].Text + "\t";
                str += item.SubItems[1].Text + "\t";
                str += item.SubItems[2].Text + "\t";
                str += item.SubItems[3].Text + "\r\n";
            }
            // Clipboard.SetText throws for an empty string, so with nothing selected the clipboard
            // keeps its previous content.
            if (str != "")
            {
                Clipboard.SetText(str);
            }
        }

        private void view_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void view_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }    
}
