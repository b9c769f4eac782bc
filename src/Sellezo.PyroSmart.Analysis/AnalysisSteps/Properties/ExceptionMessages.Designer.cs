namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ExceptionMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ExceptionMessages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties.ExceptionMessages", typeof(ExceptionMessages).Assembly);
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
        ///   Looks up a localized string similar to The data for computing scale and drop-off do not fit together.
        /// </summary>
        internal static string InconsistantDataInCompScaleAndDropoff {
            get {
                return ResourceManager.GetString("InconsistantDataInCompScaleAndDropoff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Computing scale and drop-off failed.
        /// </summary>
        internal static string MatlabExceptionInCompScaleAndDropoff {
            get {
                return ResourceManager.GetString("MatlabExceptionInCompScaleAndDropoff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are fewer scale peak flags than measured peaks.
        /// </summary>
        internal static string ScalePeakLengthNotMatching {
            get {
                return ResourceManager.GetString("ScalePeakLengthNotMatching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sequence has too many alleles out of phase at once to generate a dispensation order.
        /// </summary>
        internal static string TooManyOutOfPhaseAlleles {
            get {
                return ResourceManager.GetString("TooManyOutOfPhaseAlleles", resourceCulture);
            }
        }
    }
}
