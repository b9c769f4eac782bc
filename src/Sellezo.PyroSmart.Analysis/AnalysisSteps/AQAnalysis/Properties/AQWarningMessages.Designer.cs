namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties {
    /// <summary>
    ///   En strongly-typed resursklass för att söka efter lokaliserade strängar osv.
    /// </summary>
    // Den här klassen har skapats automatiskt av StronglyTypedResourceBuilder
    // -klassen via ett verktyg som t.ex. ResGen eller Visual Studio.
    // Om du vill lägga till eller ta bort medlemmar så redigerar du .ResX-filen
    // och kör sedan ResGen igen med alternativet /str, eller så skapar du om
    // ditt VS-projekt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AQWarningMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AQWarningMessages() {
        }
        
        /// <summary>
        ///   Returnerar den cachade ResourceManager-instans som används av den här klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties.AQWarningMessages", typeof(AQWarningMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Åsidosätter den aktuella trådens CurrentUICulture-egenskap för alla
        ///   resursuppslagningar som använder denna strongly typed-klass.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar Deselected by user..
        /// </summary>
        internal static string DeselectedByUser {
            get {
                return ResourceManager.GetString("DeselectedByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar The polymorphism has a pattern that has significantly deviates..
        /// </summary>
        internal static string FailedPatternQuality {
            get {
                return ResourceManager.GetString("FailedPatternQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar The frequency has not been calculated due to too low quality of the polymorphism..
        /// </summary>
        internal static string InsufficientData {
            get {
                return ResourceManager.GetString("InsufficientData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar Not possible to calculate frequency..
        /// </summary>
        internal static string InsufficientDataGeneral {
            get {
                return ResourceManager.GetString("InsufficientDataGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar Not enough information in the terminal peaks to perform analysis..
        /// </summary>
        internal static string LackOfTerminalInfoConstraintError {
            get {
                return ResourceManager.GetString("LackOfTerminalInfoConstraintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar Not enough information in the terminal peaks to accurately analyze the polymorphism..
        /// </summary>
        internal static string LackOfTerminalInfoInVarPosConstraintError {
            get {
                return ResourceManager.GetString("LackOfTerminalInfoInVarPosConstraintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar The analysis is in dephasing state at the end f-phase of the polymorphism..
        /// </summary>
        internal static string NotInPhaseAtEndfPhaseConstraintError {
            get {
                return ResourceManager.GetString("NotInPhaseAtEndfPhaseConstraintError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar Not supported..
        /// </summary>
        internal static string NotSupportedGeneral {
            get {
                return ResourceManager.GetString("NotSupportedGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar Unsupported number of dispensations following the polymorphism..
        /// </summary>
        internal static string NotSupportedToManyPolys {
            get {
                return ResourceManager.GetString("NotSupportedToManyPolys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Söker efter en lokaliserad sträng som liknar The polymorphism has a pattern that has some deviation. This can result in to inaccurate results..
        /// </summary>
        internal static string UncertainPatternQuality {
            get {
                return ResourceManager.GetString("UncertainPatternQuality", resourceCulture);
            }
        }
    }
}
