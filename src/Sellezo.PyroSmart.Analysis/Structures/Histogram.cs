using System;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A measured or derived pyrogram: one intensity per dispensation, each with the letter of
    /// the nucleotide (or reagent) dispensed.
    /// </summary>
    [Serializable]
    public class Histogram
    {
        private List<double> m_intensities = new List<double>();
        private List<char> m_dispensations = new List<char>();

        /// <summary>
        /// Constructor of an empty histogram.
        /// </summary>
        public Histogram()
        {
        }

        /// <summary>
        /// Constructor; the dispensation string holds one letter per intensity.
        /// </summary>
        public Histogram(double[] intensities, string dispensations)
        {
            if (intensities.Length != dispensations.Length)
                throw new ArgumentException("One dispensation per intensity is needed");
            m_intensities.AddRange(intensities);
            m_dispensations.AddRange(dispensations);
        }

        /// <summary>
        /// Gets the number of dispensations.
        /// </summary>
        public int Length
        {
            get { return m_intensities.Count; }
        }

        /// <summary>
        /// Gets the intensity at a dispensation.
        /// </summary>
        public double this[int index]
        {
            get { return m_intensities[index]; }
        }

        public double GetIntensity(int index)
        {
            return m_intensities[index];
        }

        public char GetDispensation(int index)
        {
            return m_dispensations[index];
        }

        /// <summary>
        /// Returns a copy of the intensities, one per dispensation.
        /// </summary>
        public double[] GetIntensities()
        {
            return m_intensities.ToArray();
        }

        /// <summary>
        /// Appends a dispensation.
        /// </summary>
        public void Add(double intensity, char dispensation)
        {
            m_intensities.Add(intensity);
            m_dispensations.Add(dispensation);
        }

        /// <summary>
        /// Returns the sub-histogram of count dispensations from start.
        /// </summary>
        public Histogram GetRange(int start, int count)
        {
            Histogram range = new Histogram();
            range.m_intensities = m_intensities.GetRange(start, count);
            range.m_dispensations = m_dispensations.GetRange(start, count);
            return range;
        }

        /// <summary>
        /// Returns the sum of the intensities.
        /// </summary>
        public double GetPeakSum()
        {
            double sum = 0;
            foreach (double intensity in m_intensities)
                sum += intensity;
            return sum;
        }
    }
}
