/*
 * Holds user-scoped CpG analysis limits in one shared settings instance reached through Value,
 * created lazily with the same double-checked lock as the application-scoped parameters. Unlike
 * those, every property here has a setter, so values can change at run time. They are persisted
 * per user through LocalFileSettingsProvider when the inherited Save is called.
 */
using System.Configuration;
using System.Threading;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    /// <summary>
    /// This class is implemented as a Singleton pattern and configured as User
    /// and assay specific (to be used both/ either in Setup, Definition and 
    /// Lab Environments) configuration settings.
    /// </summary>
    [SettingsGroupName("CpGUserScopedAnalysisSpecificParametersQ24")]
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    public class CpGUserScopedAnalysisSpecificParametersQ24 : ApplicationSettingsBase
    {
        private static readonly object _syncObject = new object();
        /// <summary>
        /// Shared by all callers, so a value set through any reference is seen by every later
        /// reader of Value.
        /// </summary>
        private static CpGUserScopedAnalysisSpecificParametersQ24 _value;

        public static CpGUserScopedAnalysisSpecificParametersQ24 Value
        {
            get
            {
                // Uses double checked locking pattern to ensure thread safety 
                // for lazy initialization. http://msdn.microsoft.com/en-us/library/ms998558.aspx
                if (_value == null)
                {
                    Monitor.Enter(_syncObject);

                    if (_value == null)
                    {
                        try
                        {
                            // The lock is released in finally, so a failing constructor leaves
                            // _value null and the next read retries.
                            _value = new CpGUserScopedAnalysisSpecificParametersQ24();
                        }
                        finally
                        {
                            Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        Monitor.Exit(_syncObject);
                    }
                }

                return _value;
            }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.9</double>")]
        public double APeakReductionFactor
        {
            get { return (double)this["APeakReductionFactor"]; }
            // Writing through the indexer changes only the in-memory value; it reaches the user's
            // configuration file only when Save runs on this instance.
            set { this["APeakReductionFactor"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>20.0</double>")]
        public double RluCutoffCheckLimit
        {
            get { return (double)this["RluCutoffCheckLimit"]; }
            set { this["RluCutoffCheckLimit"] = value; }
        }

        /// <summary>
        /// With the defaults the RLU fail limit (10.0) is below the check limit (20.0); the setters
        /// accept any double and do not keep the pair ordered.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>10.0</double>")]
        public double RluCutoffFailLimit
        {
            get { return (double)this["RluCutoffFailLimit"]; }
            set { this["RluCutoffFailLimit"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.05</double>")]
        public double BisulfiteConversionControlCheckLimit
        {
            get { return (double) this["BisulfiteConversionControlCheckLimit"]; }
            set { this["BisulfiteConversionControlCheckLimit"] = value; }
        }

        /// <summary>
        /// Here the fail limit (0.07) is above the check limit (0.05), the opposite order to the
        /// RLU pair.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.07</double>")]
        public double BisulfiteConversionControlFailLimit
        {
            get { return (double) this["BisulfiteConversionControlFailLimit"]; }
            set { this["BisulfiteConversionControlFailLimit"] = value; }
        }
    }
}
