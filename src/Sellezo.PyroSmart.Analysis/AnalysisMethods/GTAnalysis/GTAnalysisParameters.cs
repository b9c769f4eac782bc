/*
 * Holds one parameter object per analysis step of the GT analysis, plus a few run-level settings,
 * and exposes them through two interfaces. The read side gives each step its own parameter object.
 * The write-only side has setters that forward single values into those step objects. Each
 * forwarding setter writes into whichever object the matching property holds at that moment.
 * Replacing a step object later discards values forwarded earlier, and setting it to null makes
 * its forwarding setters throw.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis {
    using System.Xml.Serialization;
    using Sellezo.PyroSmart.Utils;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;

    public class GTAnalysisParameters:ISetGTAnalysisMethodParameters, IGTAnalysisMethodParameters {
        /// <summary>
        /// Every step object except the sequence-parsing one is built from the same default
        /// provider. ParseSequenceParameters uses its parameterless constructor instead. A null
        /// provider fails at the latest when PeakStatistics is read from it.
        /// </summary>
        public GTAnalysisParameters(IGTDefaultParameterProvider defaultParameters) {
            MeasureBaseLineParameters =
                new MeasureBaseLineParameters(defaultParameters);
            PeakCharacterisationParameters =
                new PeakCharacterisationParameters(defaultParameters);
            ParseSequenceParameters =
                new ParseSequenceParameters();
            DetermineUseOfPeaksParameters =
                new DetermineUseOfPeaksParameters(defaultParameters);
            ComputeScaleAndDropOffParameters =
                new ComputeScaleAndDropOffParameters(defaultParameters);
            CompensateTheoreticalHistogramParameters =
                new CompensateTheoreticalHistogramParameters(defaultParameters);
            GTCalculateQualityParameters =
                new GTCalculateQualityParameters(defaultParameters);
            GenotypeCalculationParameters =
                new GenotypeCalculationParameters(defaultParameters);
            // PeakStatistics is copied as a bool value at construction, so later changes to the
            // provider do not reach this object.
            PeakStatistics = defaultParameters.PeakStatistics;
        }


        #region IGTAnalysisMethodParameters Members

        public MeasureBaseLineParameters MeasureBaseLineParameters {
            get;
            set;
        }

        public PeakCharacterisationParameters PeakCharacterisationParameters {
            get;
            set;
        }

        public ParseSequenceParameters ParseSequenceParameters {
            get;
            set;
        }

        public DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters {
            get;
            set;
        }

        /// <summary>
        /// Unlike the other step parameters, this one is not built by the constructor, so it holds
        /// null until a caller assigns it.
        /// </summary>
        public CreateTheoreticalHistogramParameters
            CreateTheoreticalHistogramParameters {
            get;
            set;
        }

        public ComputeScaleAndDropOffParameters
            ComputeScaleAndDropOffParameters {
            get;
            set;
        }

        public CompensateTheoreticalHistogramParameters
            CompensateTheoreticalHistogramParameters {
            get;
            set;
        }

        public GenotypeCalculationParameters
            GenotypeCalculationParameters {
            get;
            set;
        }

        public GTCalculateQualityParameters
            GTCalculateQualityParameters {
            get;
            set;
        }
        /// <summary>
        /// A flag indication whether peak statistics should be done.
        /// </summary>
        public bool PeakStatistics {
            get;
            set;
        }

        /// <summary>
        /// RunName and WellNr are not set by the constructor and keep their defaults, null and 0,
        /// until assigned.
        /// </summary>
        public string RunName {
            get;
            set;
        } 

        public int WellNr {
            get;
            set;
        }
        #endregion

        #region ISetGTAnalysisMethodParameters Members
        /// <summary>
        /// Sets the polymorphism indices that should be analysed. Setting the 
        /// indices to a null value, analyses all the polymorphisms.
        /// </summary>
        public int[] AnalyzePolymorphismIndices {
            // Write-only: the value goes straight into the sequence-parsing step's parameters.
            // This class keeps no copy, so it cannot be read back here.
            set {
                this.ParseSequenceParameters.AnalyzePolymorphismIndexes = value;
            }
        }

        /// <summary>
        /// Sets the reduction factors inferred from dispensing "A" nucleotidses.
        /// </summary>
        public double APeakReductionFactor {
            // Named a reduction factor on this side, but stored in the compensation step as
            // APeakAdjustmentFactor. Both names refer to the same setting.
            set {
                CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor =
                    value;
            }
        }

        /// <summary>
        /// The peaks used for quality calculation.
        /// </summary>
        public bool[] UserDefinedQualityPeaks {
            // Both peak masks go to the peak-selection step. This class does not check their
            // lengths against the number of dispensations.
            set { 
                DetermineUseOfPeaksParameters.UserDefinedQualityPeaks = value; 
            }
        }

        /// <summary>
        /// The peaks used for scaling (calibration).
        /// </summary>
        public bool[] UserDefinedScalePeaks {
            set {
                DetermineUseOfPeaksParameters.UserDefinedScalePeaks = value;
            }

        }

        /// <summary>
        /// This flag, the ignore flags, the RLU cutoff limits and the two stringency levels below
        /// all land in GTCalculateQualityParameters. They therefore depend on that object having
        /// been created first.
        /// </summary>
        public bool SaveIgnoredWarnings {
            set {
                GTCalculateQualityParameters.SaveIgnoredWarnings = value;
            }
        }

        public bool IgnoreHighPreSequencingSignal {
            set {
                GTCalculateQualityParameters.IgnoreHighPreSequencingSignal = 
                    value;
            }
        }

        public bool IgnoreInitialBaselineDrift {
            set {
                GTCalculateQualityParameters.IgnoreInitialBaselineDrift =
                    value;
            }
        }

        public bool IgnoreLowSignalToNoiseRatio {
            set {
                GTCalculateQualityParameters.IgnoreLowSignalToNoiseRatio =
                    value;
            }
        }

        public bool IgnorePossibleDispensationErrors {
            set {
                GTCalculateQualityParameters.IgnorePossibleDispensationErrors =
                    value;
            }
        }

        public bool IgnoreWidePeaks {
            set {
                GTCalculateQualityParameters.IgnoreWidePeaks = value;
            }
        }

        /// <summary>
        /// The pair is forwarded as a whole. Which member is the lower or upper limit is decided by
        /// the quality step, not here.
        /// </summary>
        public ValuePair<double, double>RluCutoffLimits {
            set {
                GTCalculateQualityParameters.RluCutoffLimits = value;
            }
        }

        public StringencyValue NormalizationDeviationStringencyLevel {
            set {
                GTCalculateQualityParameters.NormalizationDeviationStringencyLevel
                    = value;
            }
        }

        public StringencyValue GenotypeQualityStringencyLevel {
            set {
                GTCalculateQualityParameters.GenotypeQualityStringencyLevel =
                    value;
            }
        }

        /// <summary>
        /// Set spesific A nucleotide subtraction for each dispensation
        /// </summary>
        public double[] NonSpecificSignalSubstraction {
            // The property name here is spelled differently from the compensation-step property it
            // fills, NonspecificSignalSubtraction.
            set {
                CompensateTheoreticalHistogramParameters.NonspecificSignalSubtraction = value;
            }
        }
        #endregion
    }

}
