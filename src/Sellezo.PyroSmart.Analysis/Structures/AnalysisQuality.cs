using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A quality with its warnings, where the worst quality added wins: no verdict (NotSet) &lt;
    /// not analyzed and the like &lt; passed &lt; checked &lt; failed &lt; error &lt; aborted.
    /// A quality no worse than the current one leaves it unchanged.
    /// </summary>
    [Serializable]
    public class AnalysisQuality : IAnalysisQuality
    {
        private Quality m_quality = Quality.NotSet;
        private List<Warning> m_warnings = new List<Warning>();

        public AnalysisQuality()
        {
        }

        public AnalysisQuality(Quality quality)
        {
            m_quality = quality;
        }

        private static int Severity(Quality quality)
        {
            switch (quality)
            {
                case Quality.NotSet:
                case Quality.MaxQuality:
                case Quality.NotEvaluated:
                case Quality.UNDEFINED:
                    return 0;
                case Quality.Passed:
                case Quality.Good:
                    return 2;
                case Quality.Checked:
                case Quality.UNCERTAIN:
                    return 3;
                case Quality.Failed:
                case Quality.FAILED:
                    return 4;
                case Quality.Error:
                    return 5;
                case Quality.Aborted:
                    return 6;
                default:
                    return 1;
            }
        }

        public void AddQuality(Quality quality)
        {
            if (Severity(quality) > Severity(m_quality))
                m_quality = quality;
        }

        public void AddWarning(Warning warning)
        {
            m_warnings.Add(warning);
        }

        /// <summary>
        /// Replaces the warnings with the given ones.
        /// </summary>
        public void AddWarnings(List<Warning> warnings)
        {
            m_warnings.Clear();
            m_warnings.AddRange(warnings);
        }

        public Quality Quality
        {
            get { return m_quality; }
        }

        public List<Warning> Warnings
        {
            get { return m_warnings; }
        }
    }

    /// <summary>
    /// A warning of an analysis.
    /// </summary>
    [Serializable]
    public class Warning
    {
        public Warning(string message, WarningType type, WarningSeverity severity)
        {
            Message = message;
            Type = type;
            Severity = severity;
        }

        public string Message { get; private set; }

        public WarningType Type { get; private set; }

        public WarningSeverity Severity { get; private set; }
    }
}
