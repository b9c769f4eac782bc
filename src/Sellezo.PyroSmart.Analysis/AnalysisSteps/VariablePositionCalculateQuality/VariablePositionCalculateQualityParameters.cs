/*
 * Holds the settings the variable-position quality step works with, seeded once from an
 * IVariablePositionCalculateQualityDefaultParameterProvider. The CalculateQualityParameters base
 * constructor receives the same provider first. After construction most values can be replaced
 * through setters; the two tolerance curve lists and the stringency factor list are get-only but
 * keep the list references the provider handed over. Two lookups derive values rather than return
 * them: the peak error tolerance methods interpolate a curve by multiplicity, and
 * GetStringencyAdaptedNormalizationLimits scales the normalization deviation limits by the factor
 * for the chosen stringency level.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality
{
    public class VariablePositionCalculateQualityParameters : CalculateQuality.CalculateQualityParameters
    {
        private int m_nrOfIncludedQualityPeaksAfterVariableRegion; // F:AnalysisSteps.VariablePositionCalculateQuality.Parameters.NrOfIncludedQualityPeaksAfterVariableRegion;
        private int m_minimumNumberOfPeaksInWindow; // F:AnalysisSteps.VariablePositionCalculateQuality.Parameters.MinimumNumberOfPeaksInWindow;

        private double m_numberOfSpfPercentageForOverallWarning; // F:AnalysisSteps.VariablePositionCalculateQuality.Parameters.NumberOfSpfPercentageForOverallWarning;
        private double m_numberOfSpfForOverallWarning; // F:AnalysisSteps.VariablePositionCalculateQuality.Parameters.NumberOfSpfForOverallWarning;

        /// <summary>
        /// Each limit holds two values in Value1 and Value2. This class only stores and returns
        /// them, apart from the normalization limits, which GetStringencyAdaptedNormalizationLimits
        /// scales.
        /// </summary>
        private ValuePair<double, double> m_polySignalToNoiseLimits;
        private ValuePair<double, double> m_templateSNDeviationLimits;
        private ValuePair<double, double> m_polymorphismSpfLimits;
        private ValuePair<double, double> m_surroundingSpfLimits;
        private ValuePair<double, double> m_surroundingScoreLimits;
        private ValuePair<double, double> m_nrOfReferencePeaksLimits;
        private ValuePair<double, double> m_referencePeakPatternLimits;
        private ValuePair<double, double> m_QNormLimits;
        private ValuePair<double, double> m_QDropOffLimits;

        private int m_inDelHomopolymerWarningLimit;

        private double m_surroundingScoreInDelFactor; // F:AnalysisSteps.PeakAndHighSpCalculation.PeakSurroundOffset,3.0
        private double m_surroundingSpfInDelFactor;   // F:AnalysisSteps.PeakAndHighSpCalculation.PeakSurroundOffset,3.0
        private double m_APeakReductionFactor;  // F:AnalysisSteps.VariablePositionPolymorphismCalculation.APeakReductionFactor,16

        private ValuePair<double, double> m_normalizationDeviationLimits;         // F:AnalysisSteps.VariablePositionCalculateQuality.Parameters.NormalizationDeviationLimits
        /// <summary>
        /// Each curve is a list of (multiplicity, tolerance) points. The lookup methods expect keys
        /// in ascending order and at least one point, and they use the last point for
        /// extrapolation.
        /// </summary>
        private List<KeyValuePair<int, double>> m_lowerPeakErrorToleranceCurves; // F:AnalysisSteps.VariablePositionCalculateQuality.Parameters.LowerPeakErrorToleranceCurves 
        private List<KeyValuePair<int, double>> m_higherPeakErrorToleranceCurves; // F:AnalysisSteps.VariablePositionCalculateQuality.Parameters.HigherPeakErrorToleranceCurves

        /// <summary>
        /// The factor list is indexed by the integer value of a StringencyValue and is used only
        /// when it holds exactly three entries.
        /// </summary>
        private StringencyValue m_normalizationDeviationStringencyLevel;
        private List<double> m_normalizationStringencyFactors;

        /// <summary>
        /// Copies every value from the provider once, so later changes to the provider's scalar
        /// values never reach this object. The lists are stored as the references the provider
        /// returned, not as copies, so edits to those list objects are seen on both sides. The base
        /// constructor runs before this body and reads the inherited settings from the same
        /// provider.
        /// </summary>
        public VariablePositionCalculateQualityParameters(IVariablePositionCalculateQualityDefaultParameterProvider defaultValues)
            : base(defaultValues)
        {
            m_nrOfIncludedQualityPeaksAfterVariableRegion = defaultValues.NrOfIncludedQualityPeaksAfterVariableRegion;
            m_minimumNumberOfPeaksInWindow = defaultValues.MinimumNumberOfPeaksInWindow;

            m_polySignalToNoiseLimits = defaultValues.PolymorphismSignalToNoiseLimits;
            m_templateSNDeviationLimits = defaultValues.TemplateSNDeviationLimits;
            m_polymorphismSpfLimits = defaultValues.PolymorphismSpfLimits;
            m_surroundingSpfLimits = defaultValues.SurroundingSpfLimits;
            m_surroundingScoreLimits = defaultValues.SurroundingScoreLimits;
            m_nrOfReferencePeaksLimits = defaultValues.NrOfReferencePeaksLimits;
            m_referencePeakPatternLimits = defaultValues.ReferencePeakPatternLimits;
            m_QNormLimits = defaultValues.QNormLimits;
            m_QDropOffLimits = defaultValues.QDropOffLimits;

            m_normalizationDeviationLimits = defaultValues.NormalizationDeviationLimits;
            m_normalizationStringencyFactors = defaultValues.NormalizationStringencyFactors;
            m_normalizationDeviationStringencyLevel = defaultValues.NormalizationDeviationStringencyLevel;

            m_numberOfSpfPercentageForOverallWarning = defaultValues.NumberOfSpfPercentageForOverallWarning;
            m_numberOfSpfForOverallWarning = defaultValues.NumberOfSpfForOverallWarning;
            m_lowerPeakErrorToleranceCurves = defaultValues.LowerPeakErrorToleranceCurves;
            m_higherPeakErrorToleranceCurves = defaultValues.HigherPeakErrorToleranceCurves;
            m_APeakReductionFactor = defaultValues.APeakReductionFactor;

            m_inDelHomopolymerWarningLimit = defaultValues.InDelHomopolymerWarningLimit;
            m_surroundingScoreInDelFactor = defaultValues.SurroundingScoreInDelFactor;
            m_surroundingSpfInDelFactor = defaultValues.SurroundingSpfInDelFactor;
        }

        /// <summary>
        /// Walks adjacent point pairs and returns the straight-line interpolation on the first
        /// segment whose keys enclose multiplicity. Example with points (1, 0.2) and (3, 0.6):
        /// multiplicity 2 gives 0.2 + (2 - 1) / (3 - 1) * (0.6 - 0.2) = 0.4. The key difference is
        /// an int, but the numerator is a double, so the division is not truncated.
        /// </summary>
        public double GetLowerPeakErrorTolerance(double multiplicity)
        {
            for (int i = 0; i < m_lowerPeakErrorToleranceCurves.Count - 1; ++i)
            {


                // Both ends are inclusive, so a multiplicity equal to an inner key matches the
                // earlier segment first. Both segments give the same value there, so the choice
                // does not change the result.
                if ((multiplicity >= m_lowerPeakErrorToleranceCurves[i].Key) &&
                    (multiplicity <= m_lowerPeakErrorToleranceCurves[i + 1].Key))
                {
                    return m_lowerPeakErrorToleranceCurves[i].Value +
                            ((multiplicity - m_lowerPeakErrorToleranceCurves[i].Key) / (m_lowerPeakErrorToleranceCurves[i + 1].Key - m_lowerPeakErrorToleranceCurves[i].Key)) *
                             (m_lowerPeakErrorToleranceCurves[i + 1].Value - m_lowerPeakErrorToleranceCurves[i].Value);

                }
            }

            // Reached when multiplicity lies below the first key or above the last, or when the
            // list has a single point. The last point is then scaled linearly through zero. With
            // last point (3, 0.6), multiplicity 5 gives 5 * 0.6 / 3 = 1.0, and 0.5 gives 0.1 even
            // if the first point differs. An empty list makes the index -1 and throws
            // ArgumentOutOfRangeException.
            return multiplicity * m_lowerPeakErrorToleranceCurves[m_lowerPeakErrorToleranceCurves.Count - 1].Value /
                                  m_lowerPeakErrorToleranceCurves[m_lowerPeakErrorToleranceCurves.Count - 1].Key;
        }


        /// <summary>
        /// Uses the same interpolation and through-zero extrapolation as
        /// GetLowerPeakErrorTolerance, applied to the higher curve. The two curves are independent
        /// and may hold different points.
        /// </summary>
        public double GetHigherPeakErrorTolerance(double multiplicity)
        {
            for (int i = 0; i < m_higherPeakErrorToleranceCurves.Count - 1; ++i)
            {
                if ((multiplicity >= m_higherPeakErrorToleranceCurves[i].Key) &&
                    (multiplicity <= m_higherPeakErrorToleranceCurves[i + 1].Key))
                {
                    return m_higherPeakErrorToleranceCurves[i].Value +
                            ((multiplicity - m_higherPeakErrorToleranceCurves[i].Key) / (m_higherPeakErrorToleranceCurves[i + 1].Key - m_higherPeakErrorToleranceCurves[i].Key)) *
                             (m_higherPeakErrorToleranceCurves[i + 1].Value - m_higherPeakErrorToleranceCurves[i].Value);

                }
            }

            return multiplicity * m_higherPeakErrorToleranceCurves[m_higherPeakErrorToleranceCurves.Count - 1].Value /
                                  m_higherPeakErrorToleranceCurves[m_higherPeakErrorToleranceCurves.Count - 1].Key;
        }


        /// <summary>
        /// Builds and returns a new pair instead of changing the stored limits, so repeated calls
        /// never compound the scaling. Example: limits (0.1, 0.3) with a Normal factor of 2 give
        /// (0.2, 0.6).
        /// </summary>
        public ValuePair<double, double> GetStringencyAdaptedNormalizationLimits()
        {
            // Starting from an unscaled pair means that a null factor list, or one with a count
            // other than three, returns the configured limits unchanged.
            ValuePair<double, double> normalizationDeviationLimitsSetupAdaptedToStringency = new ValuePair<double,double>(m_normalizationDeviationLimits.Value1, m_normalizationDeviationLimits.Value2);
            if ((m_normalizationStringencyFactors != null) &&
                (m_normalizationStringencyFactors.Count == 3))
            {
                // Low and High use their own factors. Normal and any other enum value fall through
                // to the Normal factor.
                switch (m_normalizationDeviationStringencyLevel)
                {
                    case StringencyValue.Low:
                        {
                            // The factor is picked by casting the enum to int, so the list order
                            // must follow the enum's integer values.
                            normalizationDeviationLimitsSetupAdaptedToStringency.Value1 = m_normalizationDeviationLimits.Value1 * m_normalizationStringencyFactors[(int)StringencyValue.Low];
                            normalizationDeviationLimitsSetupAdaptedToStringency.Value2 = m_normalizationDeviationLimits.Value2 * m_normalizationStringencyFactors[(int)StringencyValue.Low];
                        }
                        break;
                    case StringencyValue.High:
                        {
                            normalizationDeviationLimitsSetupAdaptedToStringency.Value1 = m_normalizationDeviationLimits.Value1 * m_normalizationStringencyFactors[(int)StringencyValue.High];
                            normalizationDeviationLimitsSetupAdaptedToStringency.Value2 = m_normalizationDeviationLimits.Value2 * m_normalizationStringencyFactors[(int)StringencyValue.High];
                        }
                        break;

                    case StringencyValue.Normal:
                    default:
                        {
                            normalizationDeviationLimitsSetupAdaptedToStringency.Value1 = m_normalizationDeviationLimits.Value1 * m_normalizationStringencyFactors[(int)StringencyValue.Normal];
                            normalizationDeviationLimitsSetupAdaptedToStringency.Value2 = m_normalizationDeviationLimits.Value2 * m_normalizationStringencyFactors[(int)StringencyValue.Normal];
                        }
                        break;
                }
            }

            return normalizationDeviationLimitsSetupAdaptedToStringency;            
        }


        /// <summary>
        /// Setters here and below replace the stored value as given. Nothing checks the two values
        /// or their order.
        /// </summary>
        public ValuePair<double, double> PolymorphismSignalToNoiseLimits
        {
            get
            {
                return m_polySignalToNoiseLimits;
            }
            set
            {
                m_polySignalToNoiseLimits = value;
            }
        }

        public ValuePair<double, double> TemplateSNDeviationLimits
        {
            get
            {
                return m_templateSNDeviationLimits;
            }
            set
            {
                m_templateSNDeviationLimits = value;
            }
        }

        public ValuePair<double, double> PolymorphismSpfLimits
        {
            get
            {
                return m_polymorphismSpfLimits;
            }
            set
            {
                m_polymorphismSpfLimits = value;
            }
        }

        /// <summary>
        /// Returns the unscaled limits. Callers that want stringency applied use
        /// GetStringencyAdaptedNormalizationLimits.
        /// </summary>
        public ValuePair<double, double> NormalizationDeviationLimits
        {
            get
            {
                return m_normalizationDeviationLimits;
            }
            set
            {
                m_normalizationDeviationLimits = value;
            }
        }


        /// <summary>
        /// This and SurroundingScoreInDelFactor are separate values, even though both fields cite
        /// the same configuration key.
        /// </summary>
        public double SurroundingSpfInDelFactor
        {
            get
            {
                return m_surroundingSpfInDelFactor;
            }
            set
            {
                m_surroundingSpfInDelFactor = value;
            }
        }

        public ValuePair<double, double> SurroundingSpfLimits
        {
            get
            {
                return m_surroundingSpfLimits;
            }
            set
            {
                m_surroundingSpfLimits = value;
            }
        }

        public double SurroundingScoreInDelFactor
        {
            get
            {
                return m_surroundingScoreInDelFactor;
            }
            set
            {
                m_surroundingScoreInDelFactor = value;
            }
        }

        public ValuePair<double, double> SurroundingScoreLimits
        {
            get
            {
                return m_surroundingScoreLimits;
            }
            set
            {
                m_surroundingScoreLimits = value;
            }
        }

        public ValuePair<double, double> NrOfReferencePeaksLimits
        {
            get
            {
                return m_nrOfReferencePeaksLimits;
            }
            set
            {
                m_nrOfReferencePeaksLimits = value;
            }
        }
        public ValuePair<double, double> ReferencePeakPatternLimits
        {
            get
            {
                return m_referencePeakPatternLimits;
            }
            set
            {
                m_referencePeakPatternLimits = value;
            }
        }


        public ValuePair<double, double> QNormLimits
        {
            get
            {
                return m_QNormLimits;
            }
            set
            {
                m_QNormLimits = value;
            }
        }

        public ValuePair<double, double> QDropOffLimits
        {
            get
            {
                return m_QDropOffLimits;
            }
            set
            {
                m_QDropOffLimits = value;
            }
        }

        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return m_inDelHomopolymerWarningLimit;
            }
            set
            {
                m_inDelHomopolymerWarningLimit = value;
            }
        }

        public double NumberOfSpfPercentageForOverallWarning
        {
            get
            {
                return m_numberOfSpfPercentageForOverallWarning;
            }
            set
            {
                m_numberOfSpfPercentageForOverallWarning = value;
            }
        }

        public double NumberOfSpfForOverallWarning
        {
            get
            {
                return m_numberOfSpfForOverallWarning;
            }
            set
            {
                m_numberOfSpfForOverallWarning = value;
            }
        }




        /// <summary>
        /// Unlike the list-valued settings, these scalars belong to this instance alone, so
        /// overwriting them never affects the provider.
        /// </summary>
        public int NrOfIncludedQualityPeaksAfterVariableRegion
        {
            get { return m_nrOfIncludedQualityPeaksAfterVariableRegion; }
            set { m_nrOfIncludedQualityPeaksAfterVariableRegion = value; }
        }


        public int MinimumNumberOfPeaksInWindow
        {
            get { return m_minimumNumberOfPeaksInWindow; }
            set { m_minimumNumberOfPeaksInWindow = value; }
        }

        /// <summary>
        /// Has only a getter, so the curve list cannot be swapped after construction. Its entries
        /// can still be changed through the returned reference, which alters what the tolerance
        /// lookups return.
        /// </summary>
        public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
        {
            get { return m_lowerPeakErrorToleranceCurves; }
        }

        public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
        {
            get { return m_higherPeakErrorToleranceCurves; }
        }

        public double APeakReductionFactor
        {
            get
            {
                return m_APeakReductionFactor;
            }
            set
            {
                m_APeakReductionFactor = value;
            }
        }

        /// <summary>
        /// Get-only, like the curves. GetStringencyAdaptedNormalizationLimits reads whatever
        /// entries the list holds at call time.
        /// </summary>
        public List<double> NormalizationStringencyFactors
        {
            get
            {
                return m_normalizationStringencyFactors;
            }
        }

        /// <summary>
        /// A new level takes effect on the next call to GetStringencyAdaptedNormalizationLimits,
        /// because the adapted limits are computed on demand and never stored.
        /// </summary>
        public StringencyValue NormalizationDeviationStringencyLevel
        {
            get
            {
                return m_normalizationDeviationStringencyLevel;
            }
            set
            {
                
                m_normalizationDeviationStringencyLevel = value;
            }
        }

    }
}
