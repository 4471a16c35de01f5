namespace Fenlevia.Mod.Audio {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringResource {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringResource() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new System.Resources.ResourceManager("Fenlevia.Mod.Audio.StringResource", typeof(StringResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Audio {
            get {
                return ResourceManager.GetString("Audio", resourceCulture);
            }
        }
        
        internal static string AudioInPsDescription {
            get {
                return ResourceManager.GetString("AudioInPsDescription", resourceCulture);
            }
        }
        
        internal static string AudioInput {
            get {
                return ResourceManager.GetString("AudioInput", resourceCulture);
            }
        }
        
        internal static string AudioOutPsDescription {
            get {
                return ResourceManager.GetString("AudioOutPsDescription", resourceCulture);
            }
        }
        
        internal static string AudioOutput {
            get {
                return ResourceManager.GetString("AudioOutput", resourceCulture);
            }
        }
        
        internal static string AudioSignalErr {
            get {
                return ResourceManager.GetString("AudioSignalErr", resourceCulture);
            }
        }
        
        internal static string ChannelAllReadySetErr {
            get {
                return ResourceManager.GetString("ChannelAllReadySetErr", resourceCulture);
            }
        }
        
        internal static string DataOutPortConErr {
            get {
                return ResourceManager.GetString("DataOutPortConErr", resourceCulture);
            }
        }
        
        internal static string DataOutPortSigErr {
            get {
                return ResourceManager.GetString("DataOutPortSigErr", resourceCulture);
            }
        }
        
        internal static string MenuProperties {
            get {
                return ResourceManager.GetString("MenuProperties", resourceCulture);
            }
        }
        
        internal static string MinMaxSigErr {
            get {
                return ResourceManager.GetString("MinMaxSigErr", resourceCulture);
            }
        }
        
        internal static string MinMaxSimpleErr {
            get {
                return ResourceManager.GetString("MinMaxSimpleErr", resourceCulture);
            }
        }
        
        internal static string NotSupSampleRateErr {
            get {
                return ResourceManager.GetString("NotSupSampleRateErr", resourceCulture);
            }
        }
        
        internal static string OutPSSignalMapErr {
            get {
                return ResourceManager.GetString("OutPSSignalMapErr", resourceCulture);
            }
        }
        
        internal static string ToManySignals {
            get {
                return ResourceManager.GetString("ToManySignals", resourceCulture);
            }
        }
        
        internal static string WrongDeviceFormat {
            get {
                return ResourceManager.GetString("WrongDeviceFormat", resourceCulture);
            }
        }
        
        internal static string WrongDeviceRate {
            get {
                return ResourceManager.GetString("WrongDeviceRate", resourceCulture);
            }
        }
    }
}
