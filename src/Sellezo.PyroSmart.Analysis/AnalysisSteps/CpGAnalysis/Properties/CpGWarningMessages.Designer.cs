namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CpGWarningMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal CpGWarningMessages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties.CpGWarningMessages", typeof(CpGWarningMessages).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bisulfite conversion failed: the bisulfite treatment control shows too high a signal.
        /// </summary>
        internal static string FailedBisulfiteConversion {
            get {
                return ResourceManager.GetString("FailedBisulfiteConversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not enough information in the terminal peaks to accurately analyze the variable position.
        /// </summary>
        internal static string LackOfTerminalInfoInVarPosConstraintError {
            get {
                return ResourceManager.GetString("LackOfTerminalInfoInVarPosConstraintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The CpG sites of the sequence to analyze are not all read in one direction.
        /// </summary>
        internal static string MixedCpGDirections {
            get {
                return ResourceManager.GetString("MixedCpGDirections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sequence to analyze holds no CpG site.
        /// </summary>
        internal static string NoCpGSite {
            get {
                return ResourceManager.GetString("NoCpGSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The analysis is in dephasing state at the end of the dispensation order.
        /// </summary>
        internal static string NotInPhaseAtEndConstraintError {
            get {
                return ResourceManager.GetString("NotInPhaseAtEndConstraintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The only variable positions supported are SNPs and CpG sites.
        /// </summary>
        internal static string NotSupportedPolymorphism {
            get {
                return ResourceManager.GetString("NotSupportedPolymorphism", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The variable position is read together with another one and cannot be analyzed.
        /// </summary>
        internal static string SeveralVariablePositionsInRegion {
            get {
                return ResourceManager.GetString("SeveralVariablePositionsInRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncertain bisulfite conversion: the bisulfite treatment control shows some signal.
        /// </summary>
        internal static string UncertainBisulfiteConversion {
            get {
                return ResourceManager.GetString("UncertainBisulfiteConversion", resourceCulture);
            }
        }
    }
}
