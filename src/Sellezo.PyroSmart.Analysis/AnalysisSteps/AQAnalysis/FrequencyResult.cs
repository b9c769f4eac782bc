using System;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// The allele frequencies of one polymorphism (fractions summing to one) and how far the
    /// measured peaks deviate from the pattern those frequencies give.
    /// </summary>
    [Serializable]
    public class FrequencyResult
    {
        private Dictionary<string, double> m_frequencies = new Dictionary<string, double>();

        /// <summary>
        /// An empty result: no frequencies.
        /// </summary>
        public FrequencyResult()
        {
        }

        /// <summary>
        /// Constructor; frequencies holds one value per allele, in the order of alleles.
        /// </summary>
        public FrequencyResult(IList<string> alleles, double[] frequencies, double patternDeviation)
        {
            for (int i = 0; i < alleles.Count; i++)
                m_frequencies[alleles[i]] = frequencies[i];
            PatternDeviation = patternDeviation;
        }

        /// <summary>
        /// Returns the frequency of an allele; NaN for an allele without one.
        /// </summary>
        public double GetAlleleFrequency(string allele)
        {
            double frequency;
            return m_frequencies.TryGetValue(allele, out frequency) ? frequency : double.NaN;
        }

        /// <summary>
        /// Gets the deviation of the measured peaks from the calculated pattern, relative to the
        /// measured peaks.
        /// </summary>
        public double PatternDeviation { get; private set; }
    }
}
