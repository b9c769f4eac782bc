using System;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// One expected peak of a theoretical histogram. Its ideal intensity is the mean over the
    /// alternatives of its region; it is constant when every alternative gives the same height.
    /// The compensated intensity starts as the ideal one; the scale factor starts at 1.
    /// </summary>
    [Serializable]
    public class SequenceDispensation : ICloneable
    {
        private double m_minIdealIntensity;
        private double m_maxIdealIntensity;
        private double m_idealIntensity;
        private double m_compensatedIntensity;
        private double m_scaleFactor = 1.0;

        /// <summary>
        /// Constructor from the heights the alternatives give at this dispensation.
        /// </summary>
        internal SequenceDispensation(double[] alternativeIntensities)
        {
            m_minIdealIntensity = double.MaxValue;
            m_maxIdealIntensity = double.MinValue;
            foreach (double intensity in alternativeIntensities)
            {
                m_minIdealIntensity = Math.Min(m_minIdealIntensity, intensity);
                m_maxIdealIntensity = Math.Max(m_maxIdealIntensity, intensity);
                m_idealIntensity += intensity / alternativeIntensities.Length;
            }
            m_compensatedIntensity = m_idealIntensity;
        }

        public bool IsConstantPeak()
        {
            return m_minIdealIntensity == m_maxIdealIntensity;
        }

        public double GetIdealIntensity()
        {
            return m_idealIntensity;
        }

        /// <summary>
        /// Returns the lowest and the highest height the alternatives give.
        /// </summary>
        public ValuePair<float, float> GetMinMaxIdealIntensity()
        {
            return new ValuePair<float, float>((float)m_minIdealIntensity, (float)m_maxIdealIntensity);
        }

        public double GetCompensatedIntensity()
        {
            return m_compensatedIntensity;
        }

        public void SetCompensatedIntensity(double intensity)
        {
            m_compensatedIntensity = intensity;
        }

        public double GetScaleFactor()
        {
            return m_scaleFactor;
        }

        public void SetScaleFactor(double scaleFactor)
        {
            m_scaleFactor = scaleFactor;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
