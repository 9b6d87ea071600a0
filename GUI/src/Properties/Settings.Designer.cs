using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace GUI.Properties {
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase {
        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("http://www.toolsite.example/webservices/ErrorLogService.asmx")]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        public string Cuttermaran_RemoteExceptionLog_ErrorLogService {
            get {
                return (string)this["Cuttermaran_RemoteExceptionLog_ErrorLogService"];
            }
        }
    }
}
