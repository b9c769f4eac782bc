/*
 * Holds four user-scoped, writable genotype-analysis settings in the
 * "GTUserScopedDispensationSpecificParameters" group, served through one lazily created shared
 * instance from Value. Each setter writes through the ApplicationSettingsBase indexer, so a change
 * is seen at once by every reader of Value. A change reaches the user's configuration file only
 * when Save is called on the instance.
 */
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis
{
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    [global::System.Configuration.SettingsGroupNameAttribute("GTUserScopedDispensationSpecificParameters")]

    public class GTUserScopedDispensationSpecificParameters : global::System.Configuration.ApplicationSettingsBase
    {
        private static GTUserScopedDispensationSpecificParameters _value;

        private static object _syncObject = new object();

        public static GTUserScopedDispensationSpecificParameters Value
        {
            get
            {
                // Double-checked creation: the outer test avoids the lock once the instance
                // exists, and the inner one stops a second instance when two threads race past the
                // outer test.
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new GTUserScopedDispensationSpecificParameters();
                        }
                    }
                }

                return _value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValueAttribute("1")]
        public int ShortestDistanceBetweenBlanks
        {
            get
            {
                return ((int)(this["ShortestDistanceBetweenBlanks"]));
            }
            set
            {
                // The key must equal the property name, because ApplicationSettingsBase registers
                // each setting under its property's name; a different string makes the indexer
                // throw at run time.
                this["ShortestDistanceBetweenBlanks"] = value;
            }
        }

        /// <summary>
        /// The default is the four letters G, C, T, A as one string; the setter stores any string
        /// without checking it.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValueAttribute("GCTA")]
        public string PreferredBlankOrder
        {
            get
            {
                return ((string)(this["PreferredBlankOrder"]));
            }
            set
            {
                this["PreferredBlankOrder"] = value;
            }
        }
        /// <summary>
        /// This default of 5 and the trailing default of 3 below are independent keys; nothing in
        /// this class relates them or rejects negative values.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValueAttribute("5")]
        public int MinimalNumberOfConstantPeaks
        {
            get
            {
                return ((int)(this["MinimalNumberOfConstantPeaks"]));
            }
            set
            {
                this["MinimalNumberOfConstantPeaks"] = value;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValueAttribute("3")]
        public int MaximalNumberOfTrailingConstantPeaks
        {
            get
            {
                return ((int)(this["MaximalNumberOfTrailingConstantPeaks"]));
            }
            set
            {
                this["MaximalNumberOfTrailingConstantPeaks"] = value;
            }
        }
    }
}
