using System;
using System.Globalization;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// The peaks one allele combination of a region gives at the region's dispensations, with a
    /// scale factor per dispensation (1 until set).
    /// </summary>
    [Serializable]
    public class TheoreticalAlternative : ICloneable
    {
        private double[] m_intensities;
        private double[] m_scaleFactors;
        private string m_variablePositions;
        private Sequence m_alleleSequence;

        /// <summary>
        /// Constructor; variablePositions holds the chosen alleles of the region's polymorphisms
        /// in order, alleleSequence the region read with those alleles.
        /// </summary>
        public TheoreticalAlternative(double[] intensities, string variablePositions, Sequence alleleSequence)
        {
            m_intensities = intensities;
            m_scaleFactors = new double[intensities.Length];
            for (int i = 0; i < m_scaleFactors.Length; i++)
                m_scaleFactors[i] = 1.0;
            m_variablePositions = variablePositions;
            m_alleleSequence = alleleSequence;
        }

        public int Length
        {
            get { return m_intensities.Length; }
        }

        public double this[int index]
        {
            get { return m_intensities[index]; }
        }

        public double GetIntensity(int index)
        {
            return m_intensities[index];
        }

        public void SetIntensity(int index, double intensity)
        {
            m_intensities[index] = intensity;
        }

        public double GetScaleFactor(int index)
        {
            return m_scaleFactors[index];
        }

        public void SetScaleFactor(int index, double scaleFactor)
        {
            m_scaleFactors[index] = scaleFactor;
        }

        public double GetPeakSum()
        {
            double sum = 0;
            foreach (double intensity in m_intensities)
                sum += intensity;
            return sum;
        }

        public string VariablePositions
        {
            get { return m_variablePositions; }
        }

        public Sequence AlleleSequence
        {
            get { return m_alleleSequence; }
        }

        /// <summary>
        /// The peak pattern as text; equal patterns give equal texts.
        /// </summary>
        public override string ToString()
        {
            return string.Join(";", Array.ConvertAll(m_intensities, i => i.ToString("G10", CultureInfo.InvariantCulture)));
        }

        public object Clone()
        {
            TheoreticalAlternative copy = (TheoreticalAlternative)MemberwiseClone();
            copy.m_intensities = (double[])m_intensities.Clone();
            copy.m_scaleFactors = (double[])m_scaleFactors.Clone();
            return copy;
        }
    }

    /// <summary>
    /// The weighted sum of two alternatives, e.g. both alleles of a heterozygote at 0.5 each.
    /// </summary>
    [Serializable]
    public class TheoreticalCombination : TheoreticalAlternative
    {
        public TheoreticalCombination(TheoreticalAlternative first, TheoreticalAlternative second,
            double firstWeight, double secondWeight)
            : base(Mix(first, second, firstWeight, secondWeight),
                   first.VariablePositions + "/" + second.VariablePositions, null)
        {
        }

        private static double[] Mix(TheoreticalAlternative first, TheoreticalAlternative second,
            double firstWeight, double secondWeight)
        {
            double[] intensities = new double[first.Length];
            for (int i = 0; i < intensities.Length; i++)
                intensities[i] = first[i] * firstWeight + second[i] * secondWeight;
            return intensities;
        }
    }
}
