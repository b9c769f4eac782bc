using System;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Base of the results of analysis methods. An overall quality, when set, overrides the
    /// qualities of the single sites.
    /// </summary>
    [Serializable]
    public abstract class BaseAnalysisMethodResult
    {
        protected internal AnalysisQuality m_overallQuality;

        public Version AnalysisMethodVersion { get; set; }

        public string AnalysisMethodName { get; set; }

        /// <summary>
        /// Returns the warnings of the overall quality; empty when none is set.
        /// </summary>
        public List<Warning> GetOverallWarnings()
        {
            return m_overallQuality != null ? m_overallQuality.Warnings : new List<Warning>();
        }
    }
}
