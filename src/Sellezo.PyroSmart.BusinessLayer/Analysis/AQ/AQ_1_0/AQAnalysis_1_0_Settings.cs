/*
 * Exposes analysis thresholds and a stringency level read through ApplicationSettingsBase, stored
 * under the "AQInterfaceSettings" group by the local file settings provider. Callers share one
 * instance through Value, which is created on first use. Each property reads its entry by name
 * from the base indexer and casts it to its declared type. Every setting is application-scoped
 * with no setter here, and its default value applies when none is configured.
 */
using System.Configuration;

using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
    [SettingsProvider(
        "System.Configuration.LocalFileSettingsProvider"
    )]
    [SettingsGroupName(
        "AQInterfaceSettings"
    )]
    public class AQAnalysis_1_0_Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// The outer null check skips the lock once the instance exists. The inner check, made
        /// while holding the lock, keeps two threads that both passed the first check from creating
        /// two instances.
        /// </summary>
        public static AQAnalysis_1_0_Settings Value
        {
            get
            {
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new AQAnalysis_1_0_Settings();
                        }
                    }
                }

                return _value;
            }
        }


        /// <summary>
        /// Analysis settings
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_TemplateLimit
        {
            // The indexer key has to match the property name exactly, because the base class looks
            // up the setting by that name.
            get { return (decimal)this["SignalToNoise_TemplateLimit"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<decimal>0.0</decimal>")]
        [ApplicationScopedSetting()]
        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get { return (decimal)this["SignalToNoise_PolymorphismCheckLimit"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<decimal>0.0</decimal>")]
        [ApplicationScopedSetting()]
        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get { return (decimal)this["SignalToNoise_PolymorphismFailedLimit"]; }
        }

        /// <summary>
        /// The default "Standard" is converted from text to the StringencyLevel enum.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("Standard")]
        public StringencyLevel StringencyLevel
        {
            get { return (StringencyLevel)this["StringencyLevel"]; }
        }

        [DefaultSettingValue("<decimal>0.0</decimal>")]
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public decimal LowNormalMethylationValue
        {
            get { return (decimal)this["LowNormalMethylationValue"]; }
        }

        /// <summary>
        /// Together with LowNormalMethylationValue, this default gives a normal methylation range
        /// of 0.0 to 100.0 when nothing is configured.
        /// </summary>
        [DefaultSettingValue("<decimal>100.0</decimal>")]
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public decimal HighNormalMethylationValue
        {
            get { return (decimal)this["HighNormalMethylationValue"]; }
        }


        private static object _syncObject = new object();
        private static AQAnalysis_1_0_Settings _value;
    }
}
