/*
 * Exposes read-only, application-scoped settings for CpG 1.0 analysis through
 * ApplicationSettingsBase, read by the local file settings provider under the group
 * "CpGInterfaceSettings". Callers reach one lazily created shared instance through Value. Each
 * property looks itself up by name in the base indexer and casts the result. When configuration
 * has no entry, the DefaultSettingValue applies: 0.0 for the three signal-to-noise limits, 30.0
 * and 70.0 for the normal methylation bounds, and Standard for the stringency level.
 */
using System.Configuration;

using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
    [SettingsGroupName ("CpGInterfaceSettings")]
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class CpGAnalysis_1_0_Settings : ApplicationSettingsBase
    {
        #region Singleton implementation
        /// <summary>
        /// Lock object that guards the first creation of _value; it is static, so every caller of
        /// Value shares it.
        /// </summary>
        private static object _syncObject = new object();
        private static CpGAnalysis_1_0_Settings _value;
        public static CpGAnalysis_1_0_Settings Value
        {
            get
            {
                // The unlocked check lets every call after creation return without taking the
                // lock, and the second check inside the lock stops two racing threads from each
                // building an instance.
                if (_value == null)
                {
                    System.Threading.Monitor.Enter(_syncObject);
                    // A second thread that waited on the lock and found _value already set releases
                    // it in the else branch and returns that instance.
                    if (_value == null)
                    {
                        // The finally releases the lock even if construction throws, which leaves
                        // _value null so the next call tries again.
                        try
                        {
                            _value = new CpGAnalysis_1_0_Settings();
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }
        #endregion

        /// <summary>
        /// Decimal settings are serialized as XML, which is why their defaults are written as XML
        /// fragments and not as plain numbers.
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                return ((decimal)this["SignalToNoise_TemplateLimit"]);
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get
            {
                return (decimal)this["SignalToNoise_PolymorphismCheckLimit"];
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get
            {
                return (decimal)this["SignalToNoise_PolymorphismFailedLimit"];

            }
        }

        /// <summary>
        /// This setting has no SettingsSerializeAs attribute, so it uses string serialization, and
        /// the default or any configured value must be a name of the StringencyLevel enum.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("Standard")]
        public StringencyLevel StringencyLevel
        {
            get
            {
                return (StringencyLevel)this["StringencyLevel"];
            }
        }

        /// <summary>
        /// The default is 30.0 here and 70.0 for the high value below; nothing in this class
        /// requires the low value to stay under the high one.
        /// </summary>
        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<decimal>30.0</decimal>")]
        public decimal LowNormalMethylationValue
        {
            get
            {
                return (decimal)this["LowNormalMethylationValue"];
            }
        }

        [ApplicationScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<decimal>70.0</decimal>")]
        public decimal HighNormalMethylationValue
        {
            get
            {
                return (decimal)this["HighNormalMethylationValue"];
            }
        }
    }
}
