using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.Properties;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
   /// <summary>
   /// Container class of the various limits used in SQA.
   /// </summary>
   public class SQACalculateQualityParameters : CalculateQualityParameters
   {
      /// <summary>
      /// Constructs an instance of <see cref="SQACalculateQualityParameters"/>
      /// from two instances of <see cref="ISQACalculateQualityDefaultParameterProvider"/>.
      /// </summary>
      /// <param name="defaultValues">The instance of <see cref="ISQACalculateQualityDefaultParameterProvider"/> which will be stored</param>
      public
         SQACalculateQualityParameters(ISQACalculateQualityDefaultParameterProvider defaultValues) 
         :
         base(defaultValues)
      {
         HomopolymerWarningOn = defaultValues.HomopolymerWarningOn;
         WidePeaksWarningOn = defaultValues.WidePeaksWarningOn;
         SpuriousPeaksWarningOn = defaultValues.SpuriousPeaksWarningOn;
         DispErrorWarningOn = defaultValues.DispErrorWarningOn;
         RPHWarningOn = defaultValues.RPHWarningOn;
         InitialBaselineWarningOn = defaultValues.InitialBaselineWarningOn;
         PeakHeightVarWarningOn = defaultValues.PeakHeightVarWarningOn;
         SPFWarningOn = defaultValues.SPFWarningOn;
         SNWarningOn = defaultValues.SNWarningOn;
         BackgroundWarningOn = defaultValues.BackgroundWarningOn;
         WarningDetectionOn = defaultValues.WarningDetectionOn;
         MinNoOfPeaksAllowed = defaultValues.MinNoOfPeaksAllowed;
         QualityWindowSize = defaultValues.QualityWindowSize;
         // These limits are not declared in this class, so they belong to the base type. They are
         // filled here from the same provider.
         RluCutoffLimits = defaultValues.RluCutoffLimits;
         OverallBaselineDriftLimits = defaultValues.OverallBaselineDriftLimits;
         StrictHomopolymerScoring = defaultValues.StringentHomopolymerScoringOn;
         // The four SFP lists have private setters, and in this class only this constructor
         // assigns them. A null list passed in here surfaces later, in the lookup, as a
         // NullReferenceException.
         DefaultUpperSFPLimits = defaultValues.DefaultUpperSFPLimits;
         DefaultLowerSFPLimits = defaultValues.DefaultLowerSFPLimits;
         AdjustedUpperSFPLimits = defaultValues.AdjustedUpperSFPLimits;
         AdjustedLowerSFPLimits = defaultValues.AdjustedLowerSFPLimits;
         MissingPeaksInCycleLimits = defaultValues.MissingPeaksInCycleLimits;
         MeanPeakWidthLimits = defaultValues.MeanPeakWidthLimits;
         MissingPeaksInCycleDetectionLimit = defaultValues.MissingPeaksInCycleDetectionLimit;
      }

      /// <summary>
      /// The homopolymer warning flag in SQA.
      /// </summary>
      public bool HomopolymerWarningOn { get; set; }

      /// <summary>
      /// The wide peaks warning flag in SQA.
      /// </summary>
      public bool WidePeaksWarningOn { get; set; }

      /// <summary>
      /// The spurious peaks warning flag in SQA.
      /// </summary>
      public bool SpuriousPeaksWarningOn { get; set; }

      /// <summary>
      /// The dispensation error warning flag in SQA.
      /// </summary>
      public bool DispErrorWarningOn { get; set; }

      /// <summary>
      /// The residual phase height warning flag in SQA.
      /// </summary>
      public bool RPHWarningOn { get; private set; }

      /// <summary>
      /// The initial baseline warning flag in SQA.
      /// </summary>
      public bool InitialBaselineWarningOn { get; set; }

      /// <summary>
      /// The peak height variation warning flag in SQA
      /// </summary>
      public bool PeakHeightVarWarningOn { get; set; }

      /// <summary>
      /// The SPF warning flag in SQA.
      /// </summary>
      public bool SPFWarningOn { get; set; }

      /// <summary>
      /// The signal to noise warning flag in SQA
      /// </summary>
      public bool SNWarningOn { get; set; }

      /// <summary>
      /// A flag indicating whether background warnings are on or off.
      /// </summary>
      public bool BackgroundWarningOn { get; set; }

      /// <summary>
      /// A flag for whether warning detection is turned on.
      /// </summary>
      public bool WarningDetectionOn { get; set; }

      /// <summary>
      /// A value for the minimum number of peaks allowed in the analysis
      /// </summary>
      public int MinNoOfPeaksAllowed { get; set; }

      /// <summary>
      /// The size of the window used for signal polish adjustment and other quality indicators within the window.
      /// </summary>
      public int QualityWindowSize { get; set; }

      /// <summary>
      /// A flag for indicating the Homopolymer Scoring level.  
      /// </summary>
      public bool StrictHomopolymerScoring { get; set; }
      
      #region SQAUpperSFPLimits
      private List<double> AdjustedUpperSFPLimits { get; set; }
      #endregion

      #region SQALowerSFPLimits
      private List<double> AdjustedLowerSFPLimits { get; set; }
      #endregion

      #region SQADefaultUpperSFPLimits
      private List<double> DefaultUpperSFPLimits { get; set; }
      #endregion SQADefaultUpperSFPLimits

      #region SQADefaultLowerSFPLimits
      private List<double> DefaultLowerSFPLimits { get; set; }
      #endregion SQADefaultLowerSFPLimits

      /// <summary>
      /// Rerieves the adjusted upper SFP limit depending on the multiplicity of a nucleotide.
      /// </summary>
      /// <param name="multiplicity">The multiplicity of the nucleotide.</param>
      /// <returns>The SFP upper limit.</returns>
      public double 
      GetAdjustedUpperSFPLimit(int multiplicity)
      {
         // All four public lookups share one helper, which also serves the upper and adjusted
         // lists despite its name. Only the list passed in decides the result.
         return GetDefaultLowerSFPLimit(multiplicity, AdjustedUpperSFPLimits);
      }

      /// <summary>
      /// Rerieves the adjusted lower SFP limit depending on the multiplicity of a nucleotide.
      /// </summary>
      /// <param name="multiplicity">The multiplicity of the nucleotide.</param>
      /// <returns>The SFP low limit.</returns>
      public double 
      GetAdjustedLowerSFPLimit(int multiplicity)
      {
         return GetDefaultLowerSFPLimit(multiplicity, AdjustedLowerSFPLimits);
      }

      /// <summary>
      /// Rerieves the default upper SFP limit depending on the multiplicity of a nucleotide.
      /// </summary>
      /// <param name="multiplicity">The multiplicity of the nucleotide.</param>
      /// <returns>The SFP upper limit.</returns>
      public double
      GetDefaultUpperSFPLimit(int multiplicity)
      {
         return GetDefaultLowerSFPLimit(multiplicity, DefaultUpperSFPLimits);
      }

      /// <summary>
      /// Rerieves the default lower SFP limit limit depending on the multiplicity of a nucleotide.
      /// </summary>
      /// <param name="multiplicity">The multiplicity of the nucleotide.</param>
      /// <returns>The SFP lower limit.</returns>
      public double 
      GetDefaultLowerSFPLimit(int multiplicity) 
      {
         return GetDefaultLowerSFPLimit(multiplicity, DefaultLowerSFPLimits);
      }

      /// <summary>
      /// The index equals the multiplicity, with no offset: multiplicity 2 reads element 2, the
      /// third entry.
      /// </summary>
      private static double
      GetDefaultLowerSFPLimit(int multiplicity, List<double> spfLimits)
      {
         // A negative multiplicity passes this test, and the indexer then throws
         // ArgumentOutOfRangeException.
         if (multiplicity < spfLimits.Count)
         {
            return spfLimits[multiplicity];
         }
         // Past the end, the last entry serves every higher multiplicity. With seven entries,
         // multiplicity 7 and multiplicity 50 both read index 6.
         if (spfLimits.Count > 0)
         {
            return spfLimits[spfLimits.Count - 1];
         }
         // This is reached only for an empty list, since a null list fails earlier, at Count.
         throw new PyroSmartAnalysisException(ExceptionMessages.MissingSPFLimits);
      }
   }
}
