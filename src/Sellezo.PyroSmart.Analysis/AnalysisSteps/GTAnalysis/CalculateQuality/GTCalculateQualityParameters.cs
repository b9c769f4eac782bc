/*
 * Holds the limits used to grade genotyping quality and derives stringency-adjusted versions of
 * them. The constructor copies the two limit pairs, the stringency factor list and the chosen
 * level from the default provider. Each Get method then picks one factor by level and scales a
 * freshly built pair, leaving the stored limits unchanged. QDiff limits get smaller as the chosen
 * factor grows, while QScore limits get larger with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality
{
    public class GTCalculateQualityParameters : VariablePositionCalculateQualityParameters
    {
        public GTCalculateQualityParameters(IGTCalculateQualityDefaultParameterProvider defaultValues)
            : base(defaultValues)
        {
            // The factor list is only assigned here, since its setter is private; the limit pairs
            // and the level stay settable after construction.
            QDiffLimits = defaultValues.QDiffLimits;
            QScoreLimits = defaultValues.QScoreLimits;
            GenotypeQualityStringencyFactors = defaultValues.GenotypingStringencyFactors;
            GenotypeQualityStringencyLevel = defaultValues.GenotypeQualityStringencyLevel;
        }

        /// <summary>
        /// Adjust the limits by a stringency factor
        /// </summary>
        /// <returns>A pair of values where the first value is an updated value for the red limit and the second is an updated value for the yellow limit</returns>
        public ValuePair<double, double> GetStringencyAdaptedQDiffLimits()
        {
            // A new pair is built so scaling never writes into QDiffLimits itself; without exactly
            // three factors this copy is returned unscaled.
            ValuePair<double, double> returnValue = new ValuePair<double,double>(this.QDiffLimits.Value1, this.QDiffLimits.Value2);
            if (this.GenotypeQualityStringencyFactors != null && this.GenotypeQualityStringencyFactors.Count == 3)
            {
                // Factors are indexed 0 = Low, 1 = Normal, 2 = High. Unknown levels fall
                // back to Normal.
                switch (this.GenotypeQualityStringencyLevel)
                {
                    case StringencyValue.Low:
                        // The multiplier is 2 minus the factor, clamped at 0: a factor of 1.2
                        // scales both limits by 0.8, a factor of 0.8 scales them by 1.2, and any
                        // factor of 2 or more makes both limits 0.
                        returnValue.Value1 = this.QDiffLimits.Value1 * Math.Max(0, 2 - this.GenotypeQualityStringencyFactors[0]);
                        returnValue.Value2 = this.QDiffLimits.Value2 * Math.Max(0, 2 - this.GenotypeQualityStringencyFactors[0]);
                        break;
                    case StringencyValue.Normal:
                    default:
                        returnValue.Value1 = this.QDiffLimits.Value1 * Math.Max(0, 2 - this.GenotypeQualityStringencyFactors[1]);
                        returnValue.Value2 = this.QDiffLimits.Value2 * Math.Max(0, 2 - this.GenotypeQualityStringencyFactors[1]);
                        break;
                    case StringencyValue.High:
                        returnValue.Value1 = this.QDiffLimits.Value1 * Math.Max(0, 2 - this.GenotypeQualityStringencyFactors[2]);
                        returnValue.Value2 = this.QDiffLimits.Value2 * Math.Max(0, 2 - this.GenotypeQualityStringencyFactors[2]);
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Adjust the limits by a stringency factor
        /// </summary>
        /// <returns>A pair of values where the first value is an updated value for the red limit and the second is an updated value for the yellow limit</returns>
        public ValuePair<double, double> GetStringencyAdaptedQScoreLimits()
        {
            // Same selection as the QDiff version, but the factor is applied directly with no
            // clamp: limits of 10 and 20 with a factor of 1.2 become 12 and 24.
            ValuePair<double, double> returnValue = new ValuePair<double, double>(this.QScoreLimits.Value1, this.QScoreLimits.Value2);
            if (this.GenotypeQualityStringencyFactors != null && this.GenotypeQualityStringencyFactors.Count == 3)
            {
                // Any level other than Low and High, Normal included, uses the middle factor.
                switch (this.GenotypeQualityStringencyLevel)
                {
                    case StringencyValue.Low:
                        returnValue.Value1 = this.QScoreLimits.Value1 * this.GenotypeQualityStringencyFactors[0];
                        returnValue.Value2 = this.QScoreLimits.Value2 * this.GenotypeQualityStringencyFactors[0];
                        break;
                    case StringencyValue.Normal:
                    default:
                        returnValue.Value1 = this.QScoreLimits.Value1 * this.GenotypeQualityStringencyFactors[1];
                        returnValue.Value2 = this.QScoreLimits.Value2 * this.GenotypeQualityStringencyFactors[1];
                        break;
                    case StringencyValue.High:
                        returnValue.Value1 = this.QScoreLimits.Value1 * this.GenotypeQualityStringencyFactors[2];
                        returnValue.Value2 = this.QScoreLimits.Value2 * this.GenotypeQualityStringencyFactors[2];
                        break;
                }
            }
            return returnValue;
        }

        public ValuePair<double, double> QDiffLimits { get; set; }

        public ValuePair<double, double> QScoreLimits { get; set; }

        /// <summary>
        /// Read only by index 0, 1 and 2; a null list or any count other than three turns off all
        /// scaling in both Get methods.
        /// </summary>
        public List<Double> GenotypeQualityStringencyFactors { get; private set; }

        /// <summary>
        /// Selects which factor the Get methods apply; it can be changed after construction and
        /// takes effect on the next call.
        /// </summary>
        public StringencyValue GenotypeQualityStringencyLevel { get; set; }
    }
}
