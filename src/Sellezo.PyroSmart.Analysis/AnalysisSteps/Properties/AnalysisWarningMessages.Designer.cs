namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AnalysisWarningMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal AnalysisWarningMessages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties.AnalysisWarningMessages", typeof(AnalysisWarningMessages).Assembly);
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
        ///   Looks up a localized string similar to Baseline drift failed.
        /// </summary>
        internal static string FailedBaselineDrift {
            get {
                return ResourceManager.GetString("FailedBaselineDrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normalization failed. The variable position could not be analyzed reliably.
        /// </summary>
        internal static string FailedNormalization {
            get {
                return ResourceManager.GetString("FailedNormalization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Possible dispensation error before the variable position.
        /// </summary>
        internal static string FailedPrecedingPeaks {
            get {
                return ResourceManager.GetString("FailedPrecedingPeaks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many peaks deviate in the quality window.
        /// </summary>
        internal static string FailedQualityWindow {
            get {
                return ResourceManager.GetString("FailedQualityWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The reference peaks do not fit the scale.
        /// </summary>
        internal static string FailedReferencePeakPattern {
            get {
                return ResourceManager.GetString("FailedReferencePeakPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too few reference peaks.
        /// </summary>
        internal static string FailedReferencePeaks {
            get {
                return ResourceManager.GetString("FailedReferencePeaks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too low peak heights.
        /// </summary>
        internal static string FailedRlu {
            get {
                return ResourceManager.GetString("FailedRlu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal to noise failed. The variable position could not be analyzed reliably.
        /// </summary>
        internal static string FailedSignalToNoise {
            get {
                return ResourceManager.GetString("FailedSignalToNoise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High signal at a dispensation where no base is expected.
        /// </summary>
        internal static string FailedSpf {
            get {
                return ResourceManager.GetString("FailedSpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High signal before sequencing.
        /// </summary>
        internal static string FailedSubstratePeak {
            get {
                return ResourceManager.GetString("FailedSubstratePeak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wide peaks.
        /// </summary>
        internal static string FailedWidePeaks {
            get {
                return ResourceManager.GetString("FailedWidePeaks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Homopolymer (longer than {0} bp) in InDel.
        /// </summary>
        internal static string HomopolymerInInDel {
            get {
                return ResourceManager.GetString("HomopolymerInInDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An InDel can read as a long homopolymer.
        /// </summary>
        internal static string HomopolymerinInDelContraintError {
            get {
                return ResourceManager.GetString("HomopolymerinInDelContraintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long dispensation order.
        /// </summary>
        internal static string LongDispensationOrder {
            get {
                return ResourceManager.GetString("LongDispensationOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long InDel out of phase stretch.
        /// </summary>
        internal static string LongInDelOutOfPhaseStretch {
            get {
                return ResourceManager.GetString("LongInDelOutOfPhaseStretch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long out of phase stretch.
        /// </summary>
        internal static string LongOutOfPhaseStretch {
            get {
                return ResourceManager.GetString("LongOutOfPhaseStretch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too few reference peaks.
        /// </summary>
        internal static string RefPeaksConstraintError {
            get {
                return ResourceManager.GetString("RefPeaksConstraintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncertain baseline drift.
        /// </summary>
        internal static string UncertainBaselineDrift {
            get {
                return ResourceManager.GetString("UncertainBaselineDrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncertain normalization. Variation might be present.
        /// </summary>
        internal static string UncertainNormalization {
            get {
                return ResourceManager.GetString("UncertainNormalization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncertain peaks before the variable position.
        /// </summary>
        internal static string UncertainPrecedingPeaks {
            get {
                return ResourceManager.GetString("UncertainPrecedingPeaks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some peaks deviate in the quality window.
        /// </summary>
        internal static string UncertainQualityWindow {
            get {
                return ResourceManager.GetString("UncertainQualityWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The reference peaks deviate from the scale.
        /// </summary>
        internal static string UncertainReferencePeakPattern {
            get {
                return ResourceManager.GetString("UncertainReferencePeakPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Few reference peaks.
        /// </summary>
        internal static string UncertainReferencePeaks {
            get {
                return ResourceManager.GetString("UncertainReferencePeaks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low peak heights.
        /// </summary>
        internal static string UncertainRlu {
            get {
                return ResourceManager.GetString("UncertainRlu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncertain signal to noise. Variation might be present.
        /// </summary>
        internal static string UncertainSignalToNoise {
            get {
                return ResourceManager.GetString("UncertainSignalToNoise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signal at a dispensation where no base is expected.
        /// </summary>
        internal static string UncertainSpf {
            get {
                return ResourceManager.GetString("UncertainSpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncertain signal before sequencing.
        /// </summary>
        internal static string UncertainSubstratePeak {
            get {
                return ResourceManager.GetString("UncertainSubstratePeak", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncertain peak widths.
        /// </summary>
        internal static string UncertainWidePeaks {
            get {
                return ResourceManager.GetString("UncertainWidePeaks", resourceCulture);
            }
        }
    }
}
