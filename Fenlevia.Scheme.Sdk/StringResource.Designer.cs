namespace Fenlevia.Scheme.Sdk {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal StringResource() {
        }

        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenlevia.Scheme.Sdk.StringResource", typeof(StringResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string SampleRate {
            get {
                return ResourceManager.GetString("SampleRate", resourceCulture);
            }
        }
        
        internal static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        internal static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }
        
        internal static string AddSig {
            get {
                return ResourceManager.GetString("AddSig", resourceCulture);
            }
        }
        
        internal static string ChangeSig {
            get {
                return ResourceManager.GetString("ChangeSig", resourceCulture);
            }
        }
        
        internal static string AddInputPortMenu {
            get {
                return ResourceManager.GetString("AddInputPortMenu", resourceCulture);
            }
        }
        
        internal static string AddOutputPortMenu {
            get {
                return ResourceManager.GetString("AddOutputPortMenu", resourceCulture);
            }
        }
        
        internal static string Altitude {
            get {
                return ResourceManager.GetString("Altitude", resourceCulture);
            }
        }
        
        internal static string Calculation {
            get {
                return ResourceManager.GetString("Calculation", resourceCulture);
            }
        }
        
        internal static string CommandPropNotDef {
            get {
                return ResourceManager.GetString("CommandPropNotDef", resourceCulture);
            }
        }
        
        internal static string Constant {
            get {
                return ResourceManager.GetString("Constant", resourceCulture);
            }
        }
        
        internal static string DataFileExpected {
            get {
                return ResourceManager.GetString("DataFileExpected", resourceCulture);
            }
        }
        
        internal static string DataFileForPsExpected {
            get {
                return ResourceManager.GetString("DataFileForPsExpected", resourceCulture);
            }
        }
        
        internal static string DataInPortNotConnectedErr {
            get {
                return ResourceManager.GetString("DataInPortNotConnectedErr", resourceCulture);
            }
        }
        
        internal static string DataOutPortConError {
            get {
                return ResourceManager.GetString("DataOutPortConError", resourceCulture);
            }
        }
        
        internal static string DataOutPortSigError {
            get {
                return ResourceManager.GetString("DataOutPortSigError", resourceCulture);
            }
        }
        
        internal static string DataStorageFileErr {
            get {
                return ResourceManager.GetString("DataStorageFileErr", resourceCulture);
            }
        }
        
        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        internal static string DefSigMinMaxErr {
            get {
                return ResourceManager.GetString("DefSigMinMaxErr", resourceCulture);
            }
        }
        
        internal static string EmptySchemeErr {
            get {
                return ResourceManager.GetString("EmptySchemeErr", resourceCulture);
            }
        }
        
        internal static string EvenFreqErr {
            get {
                return ResourceManager.GetString("EvenFreqErr", resourceCulture);
            }
        }
        
        internal static string ExpMinus {
            get {
                return ResourceManager.GetString("ExpMinus", resourceCulture);
            }
        }
        
        internal static string ExpPlus {
            get {
                return ResourceManager.GetString("ExpPlus", resourceCulture);
            }
        }
        
        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        internal static string Generator {
            get {
                return ResourceManager.GetString("Generator", resourceCulture);
            }
        }
        
        internal static string GeneratorPsDescription {
            get {
                return ResourceManager.GetString("GeneratorPsDescription", resourceCulture);
            }
        }
        
        internal static string GPSPsDescription {
            get {
                return ResourceManager.GetString("GPSPsDescription", resourceCulture);
            }
        }
        
        internal static string HalfRoundMinus {
            get {
                return ResourceManager.GetString("HalfRoundMinus", resourceCulture);
            }
        }
        
        internal static string HalfRoundPlus {
            get {
                return ResourceManager.GetString("HalfRoundPlus", resourceCulture);
            }
        }
        
        internal static string HelpFileName {
            get {
                return ResourceManager.GetString("HelpFileName", resourceCulture);
            }
        }
        
        internal static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        internal static string InPortINotCon {
            get {
                return ResourceManager.GetString("InPortINotCon", resourceCulture);
            }
        }
        
        internal static string InvalidIP {
            get {
                return ResourceManager.GetString("InvalidIP", resourceCulture);
            }
        }
        
        internal static string InvalidPassword {
            get {
                return ResourceManager.GetString("InvalidPassword", resourceCulture);
            }
        }
        
        internal static string Latitude {
            get {
                return ResourceManager.GetString("Latitude", resourceCulture);
            }
        }
        
        internal static string Longitude {
            get {
                return ResourceManager.GetString("Longitude", resourceCulture);
            }
        }
        
        internal static string MeaCommentNotDef {
            get {
                return ResourceManager.GetString("MeaCommentNotDef", resourceCulture);
            }
        }
        
        internal static string MenuProperties {
            get {
                return ResourceManager.GetString("MenuProperties", resourceCulture);
            }
        }
        
        internal static string Millisecond {
            get {
                return ResourceManager.GetString("Millisecond", resourceCulture);
            }
        }
        
        internal static string MinOnePortErr {
            get {
                return ResourceManager.GetString("MinOnePortErr", resourceCulture);
            }
        }
        
        internal static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        internal static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        internal static string MPALMemSizeErr {
            get {
                return ResourceManager.GetString("MPALMemSizeErr", resourceCulture);
            }
        }

        internal static string Noise {
            get {
                return ResourceManager.GetString("Noise", resourceCulture);
            }
        }
        
        internal static string NoProgLoadErr {
            get {
                return ResourceManager.GetString("NoProgLoadErr", resourceCulture);
            }
        }
        
        internal static string NoPropMapped {
            get {
                return ResourceManager.GetString("NoPropMapped", resourceCulture);
            }
        }
        
        internal static string NumVarTypeErr {
            get {
                return ResourceManager.GetString("NumVarTypeErr", resourceCulture);
            }
        }
        
        internal static string OutPortINoSigErr {
            get {
                return ResourceManager.GetString("OutPortINoSigErr", resourceCulture);
            }
        }
        
        internal static string OutPortINotCon {
            get {
                return ResourceManager.GetString("OutPortINotCon", resourceCulture);
            }
        }
        
        internal static string PeriodeErr {
            get {
                return ResourceManager.GetString("PeriodeErr", resourceCulture);
            }
        }
        
        internal static string PostTriggerErr {
            get {
                return ResourceManager.GetString("PostTriggerErr", resourceCulture);
            }
        }
        
        internal static string PreTriggerErr {
            get {
                return ResourceManager.GetString("PreTriggerErr", resourceCulture);
            }
        }
        
        internal static string ProgLoadErr {
            get {
                return ResourceManager.GetString("ProgLoadErr", resourceCulture);
            }
        }
        
        internal static string Program {
            get {
                return ResourceManager.GetString("Program", resourceCulture);
            }
        }
        
        internal static string ProgramPsDescription {
            get {
                return ResourceManager.GetString("ProgramPsDescription", resourceCulture);
            }
        }
        
        internal static string PropNotAvail {
            get {
                return ResourceManager.GetString("PropNotAvail", resourceCulture);
            }
        }
        
        internal static string PropNotAvailErr {
            get {
                return ResourceManager.GetString("PropNotAvailErr", resourceCulture);
            }
        }
        
        internal static string PropPsDescription {
            get {
                return ResourceManager.GetString("PropPsDescription", resourceCulture);
            }
        }
        
        internal static string PsInstanceIsAviable {
            get {
                return ResourceManager.GetString("PsInstanceIsAviable", resourceCulture);
            }
        }
        
        internal static string PsLoadErr {
            get {
                return ResourceManager.GetString("PsLoadErr", resourceCulture);
            }
        }
        
        internal static string PsUndefined {
            get {
                return ResourceManager.GetString("PsUndefined", resourceCulture);
            }
        }
        
        internal static string Quality {
            get {
                return ResourceManager.GetString("Quality", resourceCulture);
            }
        }
        
        internal static string RampDown {
            get {
                return ResourceManager.GetString("RampDown", resourceCulture);
            }
        }
        
        internal static string RampUp {
            get {
                return ResourceManager.GetString("RampUp", resourceCulture);
            }
        }
        
        internal static string Random {
            get {
                return ResourceManager.GetString("Random", resourceCulture);
            }
        }
        
        internal static string ReadData {
            get {
                return ResourceManager.GetString("ReadData", resourceCulture);
            }
        }
        
        internal static string ReadDataPsDescription {
            get {
                return ResourceManager.GetString("ReadDataPsDescription", resourceCulture);
            }
        }
        
        internal static string ReadProp {
            get {
                return ResourceManager.GetString("ReadProp", resourceCulture);
            }
        }
        
        internal static string ReadPropDesc {
            get {
                return ResourceManager.GetString("ReadPropDesc", resourceCulture);
            }
        }
        
        internal static string Rectangle {
            get {
                return ResourceManager.GetString("Rectangle", resourceCulture);
            }
        }
        
        internal static string RemoveSig {
            get {
                return ResourceManager.GetString("RemoveSig", resourceCulture);
            }
        }
        
        internal static string RemoveUnusedPortsMenu {
            get {
                return ResourceManager.GetString("RemoveUnusedPortsMenu", resourceCulture);
            }
        }
        
        internal static string RtTypeUnknown {
            get {
                return ResourceManager.GetString("RtTypeUnknown", resourceCulture);
            }
        }
        
        internal static string SampleRatePerErr {
            get {
                return ResourceManager.GetString("SampleRatePerErr", resourceCulture);
            }
        }
        
        internal static string Satellites {
            get {
                return ResourceManager.GetString("Satellites", resourceCulture);
            }
        }
        
        internal static string Second {
            get {
                return ResourceManager.GetString("Second", resourceCulture);
            }
        }
        
        internal static string SigDupInInput {
            get {
                return ResourceManager.GetString("SigDupInInput", resourceCulture);
            }
        }
        
        internal static string SigMinMaxErr {
            get {
                return ResourceManager.GetString("SigMinMaxErr", resourceCulture);
            }
        }
        
        internal static string Signal {
            get {
                return ResourceManager.GetString("Signal", resourceCulture);
            }
        }
        
        internal static string SignalNameErr {
            get {
                return ResourceManager.GetString("SignalNameErr", resourceCulture);
            }
        }
        
        internal static string Signals {
            get {
                return ResourceManager.GetString("Signals", resourceCulture);
            }
        }
        
        internal static string SigNameDup {
            get {
                return ResourceManager.GetString("SigNameDup", resourceCulture);
            }
        }
        
        internal static string SigNameErr {
            get {
                return ResourceManager.GetString("SigNameErr", resourceCulture);
            }
        }
        
        internal static string SigObjetErr {
            get {
                return ResourceManager.GetString("SigObjetErr", resourceCulture);
            }
        }
        
        internal static string SigVarDataTypeErr {
            get {
                return ResourceManager.GetString("SigVarDataTypeErr", resourceCulture);
            }
        }
        
        internal static string Sinc {
            get {
                return ResourceManager.GetString("Sinc", resourceCulture);
            }
        }
        
        internal static string SincMinus {
            get {
                return ResourceManager.GetString("SincMinus", resourceCulture);
            }
        }
        
        internal static string Sine {
            get {
                return ResourceManager.GetString("Sine", resourceCulture);
            }
        }
        
        internal static string SineMinus {
            get {
                return ResourceManager.GetString("SineMinus", resourceCulture);
            }
        }
        
        internal static string SinePlus {
            get {
                return ResourceManager.GetString("SinePlus", resourceCulture);
            }
        }
        
        internal static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        internal static string Splitter {
            get {
                return ResourceManager.GetString("Splitter", resourceCulture);
            }
        }
        
        internal static string SplitterPsDescription {
            get {
                return ResourceManager.GetString("SplitterPsDescription", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string StopPsDescription {
            get {
                return ResourceManager.GetString("StopPsDescription", resourceCulture);
            }
        }
        
        internal static string StopWatch {
            get {
                return ResourceManager.GetString("StopWatch", resourceCulture);
            }
        }
        
        internal static string StopWatchPsDescription {
            get {
                return ResourceManager.GetString("StopWatchPsDescription", resourceCulture);
            }
        }
        
        internal static string Storage {
            get {
                return ResourceManager.GetString("Storage", resourceCulture);
            }
        }
        
        internal static string StorageFileNotDef {
            get {
                return ResourceManager.GetString("StorageFileNotDef", resourceCulture);
            }
        }
        
        internal static string SubScheme {
            get {
                return ResourceManager.GetString("SubScheme", resourceCulture);
            }
        }
        
        internal static string SubschemePsDescription {
            get {
                return ResourceManager.GetString("SubschemePsDescription", resourceCulture);
            }
        }
        
        internal static string TimerRes10Err {
            get {
                return ResourceManager.GetString("TimerRes10Err", resourceCulture);
            }
        }
        
        internal static string TrackAngle {
            get {
                return ResourceManager.GetString("TrackAngle", resourceCulture);
            }
        }
        
        internal static string TriggerForProgErr {
            get {
                return ResourceManager.GetString("TriggerForProgErr", resourceCulture);
            }
        }
        
        internal static string TriggerOneSigErr {
            get {
                return ResourceManager.GetString("TriggerOneSigErr", resourceCulture);
            }
        }
        
        internal static string TriggerPortNeed2SigErr {
            get {
                return ResourceManager.GetString("TriggerPortNeed2SigErr", resourceCulture);
            }
        }
        
        internal static string TriggerPortNotConErr {
            get {
                return ResourceManager.GetString("TriggerPortNotConErr", resourceCulture);
            }
        }
        
        internal static string TriggerPortSigError {
            get {
                return ResourceManager.GetString("TriggerPortSigError", resourceCulture);
            }
        }
        
        internal static string TriggerSigExpectedErr {
            get {
                return ResourceManager.GetString("TriggerSigExpectedErr", resourceCulture);
            }
        }
        
        internal static string TriggerTimePerErr {
            get {
                return ResourceManager.GetString("TriggerTimePerErr", resourceCulture);
            }
        }
        
        internal static string TriggerTwoSigErr {
            get {
                return ResourceManager.GetString("TriggerTwoSigErr", resourceCulture);
            }
        }
        
        internal static string UnknownDocType {
            get {
                return ResourceManager.GetString("UnknownDocType", resourceCulture);
            }
        }
        
        internal static string WriteData {
            get {
                return ResourceManager.GetString("WriteData", resourceCulture);
            }
        }
        
        internal static string WriteDataPsDescription {
            get {
                return ResourceManager.GetString("WriteDataPsDescription", resourceCulture);
            }
        }
        
        internal static string WriteProp {
            get {
                return ResourceManager.GetString("WriteProp", resourceCulture);
            }
        }
        
        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        internal static string ZeroGenRateErr {
            get {
                return ResourceManager.GetString("ZeroGenRateErr", resourceCulture);
            }
        }
    }
}
