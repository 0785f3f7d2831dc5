namespace Briderex.DesktopSearchAssistant.Service.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Briderex.DesktopSearchAssistant.Service.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string EventLogDeletedMessage {
            get {
                return ResourceManager.GetString("EventLogDeletedMessage", resourceCulture);
            }
        }
        
        internal static string EventLogModifiedMessage {
            get {
                return ResourceManager.GetString("EventLogModifiedMessage", resourceCulture);
            }
        }
        
        internal static string EventLogOnContinueMessage {
            get {
                return ResourceManager.GetString("EventLogOnContinueMessage", resourceCulture);
            }
        }
        
        internal static string EventLogOnPauseMessage {
            get {
                return ResourceManager.GetString("EventLogOnPauseMessage", resourceCulture);
            }
        }
        
        internal static string EventLogOnStartMessage {
            get {
                return ResourceManager.GetString("EventLogOnStartMessage", resourceCulture);
            }
        }
        
        internal static string EventLogOnStopMessage {
            get {
                return ResourceManager.GetString("EventLogOnStopMessage", resourceCulture);
            }
        }
    }
}
