// The project's settings class, as the settings designer writes it: the address of the document
// store's service that a new Service1 starts with (an application setting, overridden by the
// applicationSettings section of the host's configuration). By default it is the stand-in of the
// document store on this machine.
namespace CyvaVik.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/DocumentStore/Service1.asmx")]
        public string CyvaVik_danen2_Service1 {
            get {
                return ((string)(this["CyvaVik_danen2_Service1"]));
            }
        }
    }
}
