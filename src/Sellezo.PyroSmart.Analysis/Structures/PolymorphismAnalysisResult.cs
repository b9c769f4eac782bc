using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// The analysis result of one polymorphism; the assay steps derive their own results.
    /// </summary>
    [Serializable]
    public class PolymorphismAnalysisResult : IAnalysisResult
    {
        private AnalysisQuality m_quality = new AnalysisQuality();

        public PolymorphismAnalysisResult()
        {
        }

        public AnalysisQuality Quality
        {
            get { return m_quality; }
        }

        /// <summary>
        /// Gets the scale factor of the polymorphism's region.
        /// </summary>
        public double ScaleFactor { get; protected set; }

        /// <summary>
        /// Gets a new empty result.
        /// </summary>
        public static PolymorphismAnalysisResult Empty
        {
            get { return new PolymorphismAnalysisResult(); }
        }
    }
}
