/*
 * Holds the parameter objects of the four SQA steps. It also holds the values the method passes to
 * steps itself: the A-peak reduction factor, the peak statistics switch, and the run name and well
 * number for the statistics. The constructor builds every step parameter object from the same
 * default provider. The write-only properties then change single values on those objects, so they
 * work only after construction. Replacing a step parameter object through its setter discards
 * values set earlier through the write-only properties.
 */
using System;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// The parameters of every step of the SQA analysis, filled from one default provider; the
    /// setters of ISetSQAAnalysisMethodParameters change the step parameters in place.
    /// </summary>
    public class SQAAnalysisParameters : ISetSQAAnalysisMethodParameters, IPyrogramCharacterisationMethodParameters
    {
        public SQAAnalysisParameters(ISQADefaultParameterProvider defaultParameters)
        {
            MeasureBaseLineParameters = new MeasureBaseLineParameters(defaultParameters);
            PeakCharacterisationParameters = new PeakCharacterisationParameters(defaultParameters);
            SQACompensateAndClassifyParameters = new SQACompensateAndClassifyParameters(defaultParameters);
            SQACalculateQualityParameters = new SQACalculateQualityParameters(defaultParameters);
            // Copied once at construction. A later change in the settings behind the provider does
            // not reach a parameters object that already exists.
            APeakReductionFactor = defaultParameters.APeakReductionFactor;
            PeakStatistics = defaultParameters.PeakStatistics;
            // RunName starts empty and WellNr keeps the int default 0 until the caller sets them
            // for the statistics.
            RunName = String.Empty;
        }

        public MeasureBaseLineParameters MeasureBaseLineParameters { get; set; }

        public PeakCharacterisationParameters PeakCharacterisationParameters { get; set; }

        public SQACompensateAndClassifyParameters SQACompensateAndClassifyParameters { get; set; }

        public SQACalculateQualityParameters SQACalculateQualityParameters { get; set; }

        /// <summary>
        /// Gets whether the peak statistics are written.
        /// </summary>
        public bool PeakStatistics { get; set; }

        public string RunName { get; set; }

        public int WellNr { get; set; }

        /// <summary>
        /// Gets/sets the factor the A peaks are reduced by before the base calling.
        /// </summary>
        public double APeakReductionFactor { get; set; }

        #region ISetSQAAnalysisMethodParameters Members

        /// <summary>
        /// Each write-only setter writes through to the step parameter object currently held. If
        /// that object has been set to null, the write throws NullReferenceException.
        /// </summary>
        public bool StrictHomopolymerScoring
        {
            set { SQACalculateQualityParameters.StrictHomopolymerScoring = value; }
        }

        public bool MinusShiftCompensationOn
        {
            set { SQACompensateAndClassifyParameters.MinusShiftCompensation = value; }
        }

        public bool PlusShiftCompensationOn
        {
            set { SQACompensateAndClassifyParameters.PlusShiftCompensation = value; }
        }

        public int QualityWindowSize
        {
            set { SQACalculateQualityParameters.QualityWindowSize = value; }
        }

        /// <summary>
        /// Goes to the compensation step's parameters, not to the quality step's.
        /// </summary>
        public int[] KnownDispensations
        {
            set { SQACompensateAndClassifyParameters.KnownDispensations = value; }
        }

        /// <summary>
        /// Overrides the pair that the quality step parameters took from the provider, which reads
        /// it from the user's settings.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            set { SQACalculateQualityParameters.RluCutoffLimits = value; }
        }

        #endregion
    }
}
