namespace DiversityWorkbench.Forms {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class FormTemplateEditorSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static FormTemplateEditorSettings defaultInstance = ((FormTemplateEditorSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new FormTemplateEditorSettings())));
        
        public static FormTemplateEditorSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection Template {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["Template"]));
            }
            set {
                this["Template"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OnlyEmpty")]
        public string FillingOption {
            get {
                return ((string)(this["FillingOption"]));
            }
            set {
                this["FillingOption"] = value;
            }
        }
    }
}
