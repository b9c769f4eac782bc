using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    /// <summary>
    /// Per-user settings for CpG dispensation order generation, with one preferred blank order for
    /// each strand: the forward strand after bisulfite treatment holds a C only at a CpG site, the
    /// reverse strand a G. Setters change the in-memory value; Save stores it.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("CpGUserScopedDispensationSpecificParameters")]
    public class CpGUserScopedDispensationSpecificParameters : ApplicationSettingsBase
    {
        private static CpGUserScopedDispensationSpecificParameters _value;
        private static object _syncObject = new object();

        public static CpGUserScopedDispensationSpecificParameters Value
        {
            get
            {
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new CpGUserScopedDispensationSpecificParameters();
                        }
                    }
                }
                return _value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int ShortestDistanceBetweenBlanks
        {
            get { return (int)this["ShortestDistanceBetweenBlanks"]; }
            set { this["ShortestDistanceBetweenBlanks"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("GCTA")]
        public string PreferredForwardBlankOrder
        {
            get { return (string)this["PreferredForwardBlankOrder"]; }
            set { this["PreferredForwardBlankOrder"] = value; }
        }

        /// <summary>
        /// The complement of the forward default.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("CGAT")]
        public string PreferredReverseBlankOrder
        {
            get { return (string)this["PreferredReverseBlankOrder"]; }
            set { this["PreferredReverseBlankOrder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public int MinimalNumberOfConstantPeaks
        {
            get { return (int)this["MinimalNumberOfConstantPeaks"]; }
            set { this["MinimalNumberOfConstantPeaks"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("3")]
        public int MaximalNumberOfTrailingConstantPeaks
        {
            get { return (int)this["MaximalNumberOfTrailingConstantPeaks"]; }
            set { this["MaximalNumberOfTrailingConstantPeaks"] = value; }
        }
    }
}
