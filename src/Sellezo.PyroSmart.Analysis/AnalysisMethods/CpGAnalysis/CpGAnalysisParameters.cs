/*
 * Gathers the parameters of every CpG analysis step into one object, which the analysis reads and
 * the caller adjusts. The constructor builds most step objects from a single
 * ICpGDefaultParameterProvider and copies its PeakStatistics flag once. The sequence-parsing and
 * theoretical-histogram objects are built without the provider. Each step object can be swapped
 * through its read-write property, and each write-only member forwards one value into whichever
 * step object is held at that moment. Swapping a step object after such a write drops the
 * forwarded value, so replace step objects first and set the write-only values after.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    /// <summary>
    /// The parameters of a CpG analysis: one object per step, built from one default provider.
    /// The write-only members set values in the step objects held at the time of the set.
    /// </summary>
    public class CpGAnalysisParameters : ISetCpGAnalysisMethodParameters, ICpGAnalysisMethodParameters
    {
        /// <summary>
        /// Backs ParseSequenceParameters and is also written directly by
        /// AnalyzePolymorphismIndices. Unlike most other step objects, it is created here without
        /// the default provider.
        /// </summary>
        private ParseSequenceParameters m_parseSequenceParameters = new ParseSequenceParameters();

        /// <summary>
        /// defaultParameters must not be null, because its PeakStatistics flag is read directly at
        /// the end of the constructor.
        /// </summary>
        public CpGAnalysisParameters(ICpGDefaultParameterProvider defaultParameters)
        {
            // RunName starts as an empty string rather than null, and WellNr stays 0 until the
            // caller sets it.
            RunName = string.Empty;
            MeasureBaseLineParameters = new MeasureBaseLineParameters(defaultParameters);
            PeakCharacterisationParameters = new PeakCharacterisationParameters(defaultParameters);
            DetermineUseOfPeaksParameters = new CpGDetermineUseOfPeaksParameters(defaultParameters);
            // Built without the provider, so it starts from its own constructor defaults.
            CreateTheoreticalHistogramParameters = new CreateTheoreticalHistogramParameters();
            ComputeScaleAndDropOffParameters = new ComputeScaleAndDropOffParameters(defaultParameters);
            CompensateTheoreticalHistogramParameters = new CompensateTheoreticalHistogramParameters(defaultParameters);
            MethylationCalculationParameters = new MethylationCalculationParameters(defaultParameters);
            CalculateQualityParameters = new CpGCalculateQualityParameters(defaultParameters);
            // Read only once, here, so a later change in the provider's setting does not reach an
            // existing parameters object.
            PeakStatistics = defaultParameters.PeakStatistics;
        }

        public MeasureBaseLineParameters MeasureBaseLineParameters { get; set; }

        public PeakCharacterisationParameters PeakCharacterisationParameters { get; set; }

        public ParseSequenceParameters ParseSequenceParameters
        {
            get { return m_parseSequenceParameters; }
            set { m_parseSequenceParameters = value; }
        }

        public CpGDetermineUseOfPeaksParameters DetermineUseOfPeaksParameters { get; set; }

        public CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters { get; set; }

        public ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters { get; set; }

        public CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters { get; set; }

        public MethylationCalculationParameters MethylationCalculationParameters { get; set; }

        public CpGCalculateQualityParameters CalculateQualityParameters { get; set; }

        public bool PeakStatistics { get; set; }

        public string RunName { get; set; }

        public int WellNr { get; set; }

        #region ISetCpGAnalysisMethodParameters Members

        public ValuePair<double, double> BisulfiteConversionControlLimits
        {
            set { CalculateQualityParameters.BisulfiteConversionControlLimits = value; }
        }

        /// <summary>
        /// The three user-defined peak arrays all go into the same DetermineUseOfPeaks object, so
        /// replacing DetermineUseOfPeaksParameters afterwards discards all three.
        /// </summary>
        public bool[] UserDefinedBisulfiteControls
        {
            set { DetermineUseOfPeaksParameters.UserDefinedBisulfiteControls = value; }
        }

        public bool[] UserDefinedQualityPeaks
        {
            set { DetermineUseOfPeaksParameters.UserDefinedQualityPeaks = value; }
        }

        public bool[] UserDefinedScalePeaks
        {
            set { DetermineUseOfPeaksParameters.UserDefinedScalePeaks = value; }
        }

        public int[] AnalyzePolymorphismIndices
        {
            // Writes through the backing field, so the value lands in the same object that the
            // ParseSequenceParameters property returns.
            set { m_parseSequenceParameters.AnalyzePolymorphismIndexes = value; }
        }

        /// <summary>
        /// Feeds both the compensation and the quality step, so that they use the same factor.
        /// </summary>
        public double APeakReductionFactor
        {
            set
            {
                // The compensation step keeps this value under the name APeakAdjustmentFactor.
                CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor = value;
                CalculateQualityParameters.APeakReductionFactor = value;
            }
        }

        /// <summary>
        /// This and the members below are write-only here; the values they forward can only be read
        /// back through CalculateQualityParameters or CompensateTheoreticalHistogramParameters.
        /// </summary>
        public bool SaveIgnoredWarnings
        {
            set { CalculateQualityParameters.SaveIgnoredWarnings = value; }
        }

        public bool IgnoreHighPreSequencingSignal
        {
            set { CalculateQualityParameters.IgnoreHighPreSequencingSignal = value; }
        }

        public bool IgnoreInitialBaselineDrift
        {
            set { CalculateQualityParameters.IgnoreInitialBaselineDrift = value; }
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            set { CalculateQualityParameters.IgnoreLowSignalToNoiseRatio = value; }
        }

        public bool IgnorePossibleDispensationErrors
        {
            set { CalculateQualityParameters.IgnorePossibleDispensationErrors = value; }
        }

        public bool IgnoreWidePeaks
        {
            set { CalculateQualityParameters.IgnoreWidePeaks = value; }
        }

        public ValuePair<double, double> RLUCutOffLimits
        {
            set { CalculateQualityParameters.RluCutoffLimits = value; }
        }

        public StringencyValue PatternDeviationStringencyLevel
        {
            set { CalculateQualityParameters.PatternDeviationStringencyLevel = value; }
        }

        public StringencyValue NormalizationDeviationStringencyLevel
        {
            set { CalculateQualityParameters.NormalizationDeviationStringencyLevel = value; }
        }

        public double[] NonSpecificSignalSubstraction
        {
            set { CompensateTheoreticalHistogramParameters.NonspecificSignalSubtraction = value; }
        }

        #endregion
    }
}
