namespace DataExporter.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class LocalizedUserMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal LocalizedUserMessages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DataExporter.Properties.LocalizedUserMessages", typeof(LocalizedUserMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file {0} could not be written..
        /// </summary>
        internal static string FA_CannotWriteAfterSave {
            get {
                return ResourceManager.GetString("FA_CannotWriteAfterSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File {0} had length 0 after save..
        /// </summary>
        internal static string FA_EmptyStreamAfterSave {
            get {
                return ResourceManager.GetString("FA_EmptyStreamAfterSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The path {0} cannot be written..
        /// </summary>
        internal static string FA_PathDoesntExistAfterSave {
            get {
                return ResourceManager.GetString("FA_PathDoesntExistAfterSave", resourceCulture);
            }
        }
    }
}
