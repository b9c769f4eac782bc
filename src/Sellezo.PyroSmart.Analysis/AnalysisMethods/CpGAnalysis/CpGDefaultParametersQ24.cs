using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    /// <summary>
    /// Provides default analysis-specific parameters from the application settings file
    /// </summary>
    public class CpGDefaultParametersQ24 : ICpGDefaultParameterProvider
    {

        #region "Interface implementation - IMeasureBaseLineDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the default interval length parameter value
        /// </summary>
        public int DefaultIntervalLength
        {
            get
            {
                // Every getter reads through the settings holder's Value each time it is called.
                // This class keeps no cached copy of any setting.
                return InitialStepsApplicationScopedParametersQ24.Value.DefaultIntervalLength;
            }
        }

        /// <summary>
        /// Attribute to return the start moment parameter value
        /// </summary>
        public int StartMoment
        {
            get
            {
                // StartMoment and StopMoment are passed through as stored. Their order is not
                // checked here.
                return InitialStepsApplicationScopedParametersQ24.Value.StartMoment;
            }
        }

        /// <summary>
        /// Attribute to return the stop moment parameter value
        /// </summary>
        public int StopMoment
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.Value.StopMoment;
            }
        }

        /// <summary>
        /// Attribute to return the baseline drift interpolation range parameter value
        /// </summary>
        public int BaselineDriftInterpolationRange
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.Value.BaselineDriftInterpolationRange;
            }
        }

        #endregion

        #region "Interface implementation - IPeakCharacterisationDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the integration interval parameter value
        /// </summary>
        public int IntegrationInterval
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.Value.IntegrationInterval;
            }
        }

        /// <summary>
        /// Attribute to return the signal to noise limit parameter value
        /// </summary>
        public double SignalToNoiseLimit
        {
            get
            {
                // This is the peak-characterisation signal-to-noise limit from the initial-step
                // parameters. It is separate from the CpG and polymorphism signal-to-noise limits
                // further down.
                return InitialStepsApplicationScopedParametersQ24.Value.SignalToNoiseLimit;
            }
        }

        /// <summary>
        /// Attribute to return the end factor parameter value
        /// </summary>
        public double EndFactor
        {
            get
            {
                return InitialStepsApplicationScopedParametersQ24.Value.EndFactor;
            }
        }
        #endregion

        #region "Interface implementation - IComputeScaleAndDropOffDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the A-peak reduction factor parameter value
        /// </summary>
        public double APeakReductionFactor
        {
            get
            {
                // Unlike the baseline and peak values above, this factor comes from the
                // user-scoped CpG parameters. It can therefore differ between users on the same
                // installation.
                return CpGUserScopedAnalysisSpecificParametersQ24.Value.APeakReductionFactor;
            }
        }

        /// <summary>
        /// Attribute to return the compression curves parameter values
        /// </summary>
        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get
            {
                // The curve is stored in the settings as a flat list of doubles. Its keys are not
                // stored, so they are fixed by position in the code below.
                List<Double> dblValue = VarPosApplicationScopedParametersQ24.Value.CompressionCurves;
                if (dblValue is  null)
                {
                    return null;
                }
                // Exactly seven values are required: six for keys 0 to 5 and one more for key
                // 1000. A list of six or eight values returns null instead of a partial or trimmed
                // curve, so callers must handle null as "no curve configured".
                if (dblValue.Count != 7)
                {
                    return null;
                }

                // A new list is built on every read. Changing the returned list does not alter the
                // stored settings, and two reads never share the same list instance.
                List<KeyValuePair<int, double>> liRetVal = new List<KeyValuePair<int, double>>();
                liRetVal.Add((new KeyValuePair<int, double>(0, dblValue[0])));
                liRetVal.Add((new KeyValuePair<int, double>(1, dblValue[1])));
                liRetVal.Add((new KeyValuePair<int, double>(2, dblValue[2])));
                liRetVal.Add((new KeyValuePair<int, double>(3, dblValue[3])));
                liRetVal.Add((new KeyValuePair<int, double>(4, dblValue[4])));
                liRetVal.Add((new KeyValuePair<int, double>(5, dblValue[5])));
                // The seventh value is keyed 1000, not 6. For stored values [a, b, c, d, e, f, g]
                // the result is (0,a) (1,b) (2,c) (3,d) (4,e) (5,f) (1000,g). Keys stay in
                // ascending order, and keys 6 to 999 have no entry of their own.
                liRetVal.Add((new KeyValuePair<int, double>(1000, dblValue[6])));

                return liRetVal;
            }
        }

        /// <summary>
        /// Attribute to return the max peak height parameter value
        /// </summary>
        public double MaxPeakHeight
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.MaxPeakHeight;
            }
        }
        #endregion

        #region "Interface implementation - ICreateTheoreticalHistogramDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the forward bisulfite control parameter value
        /// </summary>
        public char ForwardBisulfiteControl
        {
            get
            {
                // The bisulfite control values are typed as char and returned without validation.
                return CpGApplicationScopedParametersQ24.Value.ForwardBisulfiteControl;
            }
        }

        /// <summary>
        /// Attribute to return the reverse bisulfite control parameter value
        /// </summary>
        public char ReverseBisulfiteControl
        {
            get
            {
                return CpGApplicationScopedParametersQ24.Value.ReverseBisulfiteControl;
            }
        }

        /// <summary>
        /// Attribute to return the forward bisulfite control position parameter value
        /// </summary>
        public char ForwardBisulfiteControlPosition
        {
            get
            {
                // The position values are also returned as char, not as an int index, exactly as
                // stored.
                return CpGApplicationScopedParametersQ24.Value.ForwardBisulfiteControlPosition;
            }
        }

        /// <summary>
        /// Attribute to return the reverse bisulfite control position parameter value
        /// </summary>
        public char ReverseBisulfiteControlPosition
        {
            get
            {
                return CpGApplicationScopedParametersQ24.Value.ReverseBisulfiteControlPosition;
            }
        }
        #endregion

        #region "Interface implementation - ICpGCalculateQualityDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the shortest disance between blanks parameter value
        /// </summary>
        public int ShortestDistanceBetweenBlanks
        {
            get
            {
                // The dispensation-specific values come from the user-scoped
                // CpGUserScopedDispensationSpecificParameters, which has no Q24 suffix.
                // NrOfReferencePeaksLimits also derives from this same source.
                return CpGUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks;
            }
        }

        /// <summary>
        /// Attribute to return the preferred forward blank order parameter value
        /// </summary>
        public string PreferredForwardBlankOrder
        {
            get
            {
                return CpGUserScopedDispensationSpecificParameters.Value.PreferredForwardBlankOrder;
            }
        }

        /// <summary>
        /// Attribute to return the preferred reverse blank order parameter value
        /// </summary>
        public string PreferredReverseBlankOrder
        {
            get
            {
                return CpGUserScopedDispensationSpecificParameters.Value.PreferredReverseBlankOrder;
            }
        }

        /// <summary>
        /// Attribute to return the minimal number of constant peaks parameter value
        /// </summary>
        public int MinimalNumberOfConstantPeaks
        {
            get
            {
                // NrOfReferencePeaksLimits is computed from this value. Changing where it is read
                // from changes both properties.
                return CpGUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks;
            }
        }

        /// <summary>
        /// Attribute to return the maximal number of trailing constant peaks parameter value
        /// </summary>
        public int MaximalNumberOfTrailingConstantPeaks
        {
            get
            {
                return CpGUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks;
            }
        }

        /// <summary>
        /// Attribute to return the maximum reference peak multiplicity parameter value
        /// </summary>
        public int MaxReferencePeakMultiplicity
        {
            get
            {
                return CpGApplicationScopedParametersQ24.Value.MaxReferencePeakMultiplicity;
            }
        }

        /// <summary>
        /// Attribute to return the minimum peak multiplicity for double dispensation parameter value
        /// </summary>
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                // This value is read from application scope, while the constant-peak counts above
                // are read from user scope.
                return CpGApplicationScopedParametersQ24.Value.MinPeakMultiplicityForDoubleDispensation;
            }
        }

        /// <summary>
        /// Attribute to return the maximum number of out of phase alleles parameter value
        /// </summary>
        public int MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return CpGApplicationScopedParametersQ24.Value.MaxNrOfOutOfPhaseAlleles;
            }
        }

        /// <summary>
        /// Attribute to return the dispensation order length warning limit
        /// </summary>
        public int DispensationOrderLengthWarningLimit
        {
            get
            {
                return CpGApplicationScopedParametersQ24.Value.DispensationOrderLengthWarningLimit;
            }
        }

        /// <summary>
        /// Attribute to return the long out of phase stretch limit
        /// </summary>
        public int LongOutOfPhaseStretchLimit
        {
            get
            {
                return CpGApplicationScopedParametersQ24.Value.LongOutOfPhaseStretchLimit;
            }
        }

        /// <summary>
        /// Attribute to return the the number of unique dispensation in long in/dels
        /// </summary>
        public int NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return CpGApplicationScopedParametersQ24.Value.NrOfUniqueDispensationInLongInDels;
            }
        }

        /// <summary>
        /// Attribute to return the in/del homopolymer warning limit
        /// </summary>
        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return CpGApplicationScopedParametersQ24.Value.InDelHomopolymerWarningLimit;
            }
        }
        #endregion

        #region "Interface implementation - IDispensationOrderGenerationDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the lower peak error tollerance curve parameter value
        /// </summary>
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get
            {
                // The lower and higher tolerance curves come from separate application-scoped
                // lists. Each is validated on its own, so one of them can be null while the other
                // is not.
                List<Double> dblValue = CpGApplicationScopedParametersQ24.Value.LowerPeakErrorToleranceCurves;
                if (dblValue is  null)
                {
                    return null;
                }
                // This uses the same seven-value rule and key layout as CompressionCurves. Any
                // other count returns null.
                if (dblValue.Count != 7)
                {
                    return null;
                }

                List<KeyValuePair<int, double>> liRetVal = new List<KeyValuePair<int, double>>();
                liRetVal.Add((new KeyValuePair<int, double>(0, dblValue[0])));
                liRetVal.Add((new KeyValuePair<int, double>(1, dblValue[1])));
                liRetVal.Add((new KeyValuePair<int, double>(2, dblValue[2])));
                liRetVal.Add((new KeyValuePair<int, double>(3, dblValue[3])));
                liRetVal.Add((new KeyValuePair<int, double>(4, dblValue[4])));
                liRetVal.Add((new KeyValuePair<int, double>(5, dblValue[5])));
                // As with CompressionCurves, the last stored value is keyed 1000. Keys 0 to 5 map
                // one to one onto the first six values.
                liRetVal.Add((new KeyValuePair<int, double>(1000, dblValue[6])));

                return liRetVal;
            }
        }

        /// <summary>
        /// Attribute to return the higher peak error tollerance curve parameter value
        /// </summary>
        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get
            {
                List<Double> dblValue = CpGApplicationScopedParametersQ24.Value.HigherPeakErrorToleranceCurves;
                if (dblValue is  null)
                {
                    return null;
                }
                // The seven-value rule applies to the higher curve independently of the lower one.
                if (dblValue.Count != 7)
                {
                    return null;
                }

                List<KeyValuePair<int, double>> liRetVal = new List<KeyValuePair<int, double>>();
                liRetVal.Add((new KeyValuePair<int, double>(0, dblValue[0])));
                liRetVal.Add((new KeyValuePair<int, double>(1, dblValue[1])));
                liRetVal.Add((new KeyValuePair<int, double>(2, dblValue[2])));
                liRetVal.Add((new KeyValuePair<int, double>(3, dblValue[3])));
                liRetVal.Add((new KeyValuePair<int, double>(4, dblValue[4])));
                liRetVal.Add((new KeyValuePair<int, double>(5, dblValue[5])));
                // The key layout here must match LowerPeakErrorToleranceCurves, so the lower and
                // higher curves can be paired key by key.
                liRetVal.Add((new KeyValuePair<int, double>(1000, dblValue[6])));

                return liRetVal;
            }
        }
        #endregion

        #region "Interface implementation - IDetermineUseOfPeaksDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the polymorphism signal to noise limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> PolymorphismSignalToNoiseLimits
        {
            get
            {
                // In every pair built in this class, the first element is the check or uncertain
                // limit and the second is the fail limit. Swapping the arguments would swap the
                // meaning of the two thresholds for every consumer.
                return new ValuePair<double, double>(CpGApplicationScopedParametersQ24.Value.CpGSignalToNoiseUncertainLimit,
                                                     CpGApplicationScopedParametersQ24.Value.CpGSignalToNoiseFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the pattern deviation limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> PatternDeviationLimits
        {
            get
            {
                return new ValuePair<double, double>(CpGApplicationScopedParametersQ24.Value.PatternDeviationCheckLimit,
                                                     CpGApplicationScopedParametersQ24.Value.PatternDeviationFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the normalization deviation limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> NormalizationDeviationLimits
        {
            get
            {
                return new ValuePair<double, double>(CpGApplicationScopedParametersQ24.Value.NormalizationDeviationCheckLimit,
                                                     CpGApplicationScopedParametersQ24.Value.NormalizationDeviationFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the template S/N deviation limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> TemplateSNDeviationLimits
        {
            get
            {
                // These template S/N deviation limits are taken from the variable-position
                // parameters, not from the CpG ones.
                return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.TemplateSNDeviationCheckLimit,
                                                     VarPosApplicationScopedParametersQ24.Value.TemplateSNDeviationFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the RLU cutoff limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            get
            {
                // The RLU cutoff limits are user-scoped, while most other limits in this region
                // are application-scoped.
                return new ValuePair<double, double>(CpGUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit,
                                                     CpGUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the polymorphism spf limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> PolymorphismSpfLimits
        {
            get
            {
                return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfCheckLimit,
                                                     VarPosApplicationScopedParametersQ24.Value.PolymorphismSpfFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the surrounding spf in/del factor parameter value
        /// </summary>
        public double SurroundingSpfInDelFactor
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.SurroundingSpfInDelFactor;
            }
        }

        /// <summary>
        /// Attribute to return the surrounding spf limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> SurroundingSpfLimits
        {
            get
            {
                return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.SurroundingSpfCheckLimit,
                                                     VarPosApplicationScopedParametersQ24.Value.SurroundingSpfFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the surrounding score in/del factor parameter value
        /// </summary>
        public double SurroundingScoreInDelFactor
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.SurroundingScoreInDelFactor;
            }
        }

        /// <summary>
        /// Attribute to return the surrounding score limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> SurroundingScoreLimits
        {
            get
            {
                return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.SurroundingScoreCheckLimit,
                                                     VarPosApplicationScopedParametersQ24.Value.SurroundingScoreFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the number of reference peaks limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> NrOfReferencePeaksLimits
        {
            get
            {
                // This limit is derived from a setting rather than stored. The first element is
                // MinimalNumberOfConstantPeaks minus one, converted to double, and the second is
                // always zero. For example, a setting of 4 gives (3.0, 0.0). A setting of 0 gives
                // (-1.0, 0.0). The subtraction is done in int before the conversion.
                return new ValuePair<double, double>((double)(CpGUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks - 1), 0d);
            }
        }

        /// <summary>
        /// Attribute to return the reference peak pattern limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> ReferencePeakPatternLimits
        {
            get
            {
                return new ValuePair<double, double>(VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternCheckLimit,
                                                     VarPosApplicationScopedParametersQ24.Value.ReferencePeakPatternFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the number of spf in variable region that will cause a check limit parameter value
        /// </summary>
        public double NumberOfSpfPercentageForOverallWarning
        {
            get
            {
                // This is a percentage threshold, while NumberOfSpfForOverallWarning below is a
                // count threshold. Both are returned as double from separate settings.
                return VarPosApplicationScopedParametersQ24.Value.NumberOfSpfPercentageForOverallWarning;
            }
        }

        /// <summary>
        /// Attribute to return the number of spf in variable region that will mark a whole allele resulting in check limit parameter value
        /// </summary>
        public double NumberOfSpfForOverallWarning
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.NumberOfSpfForOverallWarning;
            }
        }

        /// <summary>
        /// Attribute to return the qnorm limits parameter values parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> QNormLimits
        {
            get
            {
                // The QNorm, drop-off, substrate, peak width, dispensation error, missing peak and
                // baseline drift limits all come from the general application-scoped parameters,
                // which other analysis types can share.
                return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.QNormCheckLimit,
                                                     GeneralApplicationScopedParametersQ24.Value.QNormFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the qdrop off limits parameter values parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> QDropOffLimits
        {
            get
            {
                return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.QDropOffCheckLimit,
                                                     GeneralApplicationScopedParametersQ24.Value.QDropOffFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the substrate peaks limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> SubstratePeaksLimits
        {
            get
            {
                return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.SubstratePeakCheckLimit,
                                                     GeneralApplicationScopedParametersQ24.Value.SubstratePeakFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the substrate peak signal to noise limit parameter value
        /// </summary>
        public double SubstratePeakSNLimit
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.SubstratePeakSNLimit;
            }
        }

        /// <summary>
        /// Attribute to return the mean peak width limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> MeanPeakWidthLimits
        {
            get
            {
                return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthCheckLimit,
                                                     GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the dispensation errors limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> DispensationErrorLimits
        {
            get
            {
                return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.DispensationErrorCheckLimit,
                                                     GeneralApplicationScopedParametersQ24.Value.DispensationErrorFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the missing peaks in cycle limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> MissingPeaksInCycleLimits
        {
            get
            {
                return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleCheckLimit,
                                                     GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the overall baseline drift limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> OverallBaselineDriftLimits
        {
            get
            {
                return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftCheckLimit,
                                                     GeneralApplicationScopedParametersQ24.Value.OverallBaselineDriftFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the bisulfite conversion control limits parameter values as a pair value
        /// </summary>
        public ValuePair<double, double> BisulfiteConversionControlLimits
        {
            get
            {
                // The bisulfite conversion control limits are also read from the user-scoped
                // analysis-specific parameters.
                return new ValuePair<double, double>(CpGUserScopedAnalysisSpecificParametersQ24.Value.BisulfiteConversionControlCheckLimit,
                                                     CpGUserScopedAnalysisSpecificParametersQ24.Value.BisulfiteConversionControlFailLimit);
            }
        }

        /// <summary>
        /// Attribute to return the normalization stringency factors parameter values
        /// </summary>
        public List<Double> NormalizationStringencyFactors
        {
            get
            {
                // This returns the list held by the settings object itself, without copying it.
                // Changes a caller makes to the list are made to that shared list.
                return VarPosApplicationScopedParametersQ24.Value.NormalizationStringencyFactors;
            }
        }

        /// <summary>
        /// Attribute to return the pattern stringency factors parameter values
        /// </summary>
        public List<Double> PatternStringencyFactors
        {
            get
            {
                // As with NormalizationStringencyFactors, this list is passed through by
                // reference, and its length is not checked here.
                return VarPosApplicationScopedParametersQ24.Value.PatternStringencyFactors;
            }
        }

        /// <summary>
        /// Attribute to return the pattern deviation stringency level parameter value
        /// </summary>
        public StringencyValue PatternDeviationStringencyLevel
        {
            get
            {
                // The stringency level is returned as stored. It is not checked against the length
                // of PatternStringencyFactors.
                return VarPosApplicationScopedParametersQ24.Value.PatternDeviationStringencyLevel;
            }
        }

        /// <summary>
        /// Attribute to return the normalization deviation stringency level parameter value
        /// </summary>
        public StringencyValue NormalizationDeviationStringencyLevel
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.NormalizationDeviationStringencyLevel;
            }
        }

        /// <summary>
        /// Attribute to return the number of peaks included after variable region parameter value
        /// </summary>
        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get
            {
                // This peak count is passed through unchanged. Any range check is left to the
                // consuming step.
                return VarPosApplicationScopedParametersQ24.Value.NrOfIncludedQualityPeaksAfterVariableRegion;
            }
        }

        /// <summary>
        /// Attribute to return the number of peaks required before the variable region parameter value
        /// </summary>
        public int MinimumNumberOfPeaksInWindow
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.MinimumNumberOfPeaksInWindow;
            }
        }

        /// <summary>
        /// Attribute to return the peak detection limit parameter values
        /// </summary>
        public double PeakDetectionLimit
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.PeakDetectionLimit;
            }
        }

        /// <summary>
        /// Attribute to return the analyzable template signal to noise limit parameter value
        /// </summary>
        public double AnalyzableTemplateSNLimit
        {
            get
            {
                return VarPosApplicationScopedParametersQ24.Value.AnalyzableTemplateSNLimit;
            }
        }
        #endregion

        #region "Interface implementation"

        /// <summary>
        /// Attribute to return the missing peaks in cycle peak detection limit parameter values
        /// </summary>
        public double MissingPeaksInCycleDetectionLimit
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleDetectionLimit;
            }
        }

        /// <summary>
        /// Attribute to return the min noise factor type 1 parameter value
        /// </summary>
        public double MinNoiseFactorType1
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType1;
            }
        }

        /// <summary>
        /// Attribute to return the min noise factor type 2 parameter value
        /// </summary>
        public double MinNoiseFactorType2
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType2;
            }
        }

        /// <summary>
        /// Attribute to return the min height factor parameter value
        /// </summary>
        public double MinHeightFactor
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.MinHeightFactor;
            }
        }

        /// <summary>
        /// Attribute to return the ignore high pre sequencing signal parameter value
        /// </summary>
        public bool IgnoreHighPreSequencingSignal
        {
            get
            {
                // The ignore and save flags are application-scoped, so they are the same for every
                // user of the installation.
                return GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal;
            }
        }

        /// <summary>
        /// Attribute to return the save ignored warnings parameter value
        /// </summary>
        public bool SaveIgnoredWarnings
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings;
            }
        }

        /// <summary>
        /// Attribute to return the ignore low S/N selection parameter value
        /// </summary>
        public bool IgnoreLowSignalToNoiseRatio
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio;
            }
        }

        /// <summary>
        /// Attribute to return the ignore initial baseline drift selection parameter value
        /// </summary>
        public bool IgnoreInitialBaselineDrift
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift;
            }
        }

        /// <summary>
        /// Attribute to return the ignore possible dispensation errors selection parameter value
        /// </summary>
        public bool IgnorePossibleDispensationErrors
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors;
            }
        }

        /// <summary>
        /// Attribute to return the ignore wide peaks selection parameter value
        /// </summary>
        public bool IgnoreWidePeaks
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks;
            }
        }

        /// <summary>
        /// Attribute to return the use alternative homopolymer frequency calculation selection parameter value
        /// </summary>
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get
            {
                // The homopolymer option and multiplicity come from the CpG application-scoped
                // parameters, not the general ones.
                return CpGApplicationScopedParametersQ24.Value.UseAlternativeHomopolymerFrequencyCalculation;
            }
        }

        /// <summary>
        /// Attribute to return the homopolymer multiplicity parameter value
        /// </summary>
        public int HomopolymerMultiplicity
        {
            get
            {
                return CpGApplicationScopedParametersQ24.Value.HomopolymerMultiplicity;
            }
        }
        #endregion

        #region "Interface implementation - IParseSequenceDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the signal to noise limit parameter value
        /// </summary>
        public double PolymorphismSignalToNoiseLimit
        {
            get
            {
                // This reads the single CpG signal-to-noise limit. The plural
                // PolymorphismSignalToNoiseLimits reads the separate uncertain and fail limits, so
                // changing one setting does not affect the other property.
                return CpGApplicationScopedParametersQ24.Value.CpGSignalToNoiseLimit;
            }
        }
        #endregion

        #region "Interface implementation - IPeakStatisticsDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the number of insufficient data dispensations parameter value
        /// </summary>
        public int NrOfInsufficientDataDispensations
        {
            get
            {
                return GeneralApplicationScopedParametersQ24.Value.NrOfInsufficientDataDispensations;
            }
        }

        /// <summary>
        /// Attribute to return the insufficient data warning percentage parameter values
        /// </summary>
        public double InsufficientDataWarningPercentage
        {
            get
            {
                // The insufficient-data dispensation count comes from the general parameters, but
                // this percentage comes from the CpG parameters.
                return CpGApplicationScopedParametersQ24.Value.InsufficientDataWarningPercentage;
            }
        }
        #endregion

        #region "Interface implementation - IMethodStatisticsDefaultParameterProvider"

        /// <summary>
        /// Attribute to return the peak statistics parameter values
        /// </summary>
        public bool PeakStatistics
        {
            get
            {
                // The peak statistics flag is read from CpGMethodApplicationScopedParameters, a
                // holder that no other property in this class uses.
                return CpGMethodApplicationScopedParameters.Value.PeakStatistics;
            }
        }

        #endregion

    }
}
