namespace DiversityScientificTerms {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class FormDiversityScientificTermsSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static FormDiversityScientificTermsSettings defaultInstance = ((FormDiversityScientificTermsSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FormDiversityScientificTermsSettings())));
        
        public static FormDiversityScientificTermsSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QueryConditionVisibility {
            get {
                return ((string)(this["QueryConditionVisibility"]));
            }
            set {
                this["QueryConditionVisibility"] = value;
            }
        }
    }
}
