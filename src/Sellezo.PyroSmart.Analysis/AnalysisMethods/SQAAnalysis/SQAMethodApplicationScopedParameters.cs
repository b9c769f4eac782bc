using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// Settings of the SQA analysis method itself, as its siblings AQ and CpG have them.
    /// </summary>
    [SettingsGroupName("SQAMethodApplicationScopedParameters")]
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class SQAMethodApplicationScopedParameters : ApplicationSettingsBase
    {
        private static SQAMethodApplicationScopedParameters _value;
        private static object _syncObject = new object();

        /// <summary>
        /// Returns the default instance of this settings class.
        /// </summary>
        public static SQAMethodApplicationScopedParameters Value
        {
            get
            {
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new SQAMethodApplicationScopedParameters();
                        }
                    }
                }
                return _value;
            }
        }

        /// <summary>
        /// Whether each analysis appends its peak statistics to the statistics logs.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool PeakStatistics
        {
            get { return (bool)this["PeakStatistics"]; }
        }
    }
}
