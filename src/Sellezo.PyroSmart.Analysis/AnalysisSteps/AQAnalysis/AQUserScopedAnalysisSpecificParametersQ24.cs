/*
 * Holds three user-scoped analysis parameters which, unlike the application-scoped classes, have
 * setters and can change at run time. Value lazily creates one shared instance under a
 * double-checked lock, so every caller reads and writes the same values. Each setter stores its
 * value through the base indexer and keeps it in memory only. The values reach the user's settings
 * file only if Save is called on the instance.
 */
using System.Configuration;
using System.Threading;
using System.Xml;


namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    [SettingsGroupName("AQUserScopedAnalysisSpecificParametersQ24")]
    public class AQUserScopedAnalysisSpecificParametersQ24 : ApplicationSettingsBase
    {
        /// <summary>
        /// Static lock shared by all threads, held only while the single instance is created.
        /// </summary>
        private static object _syncObject = new object();

        private static AQUserScopedAnalysisSpecificParametersQ24 _value;
        public static AQUserScopedAnalysisSpecificParametersQ24 Value
        {
            get
            {
                // The outer check skips the lock once the instance exists, and the inner check
                // stops a second construction by a thread that waited on the lock.
                if (_value == null)
                {
                    Monitor.Enter(_syncObject);
                    try
                    {
                        if (_value == null)
                        {
                            _value = new AQUserScopedAnalysisSpecificParametersQ24();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }

        #region Values for Q24 and ID Analysis

        [DefaultSettingValue("<double>0.9</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [UserScopedSettingAttribute()]
        public double APeakReductionFactor
        {
            get
            {
                return ((double)(this["APeakReductionFactor"]));
            }
            // The value is stored as given, with no range check.
            set
            {
                this["APeakReductionFactor"] = value;
            }
        }
        /// <summary>
        /// The check default of 20.0 is twice the fail default of 10.0 below it, and the setters do
        /// not keep the two in that order.
        /// </summary>
        [DefaultSettingValue("<double>20.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [UserScopedSettingAttribute()]
        public double RluCutoffCheckLimit
        {
            get
            {
                return ((double)(this["RluCutoffCheckLimit"]));
            }
            set
            {
                this["RluCutoffCheckLimit"] = value;
            }
        }
        [DefaultSettingValue("<double>10.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [UserScopedSettingAttribute()]
        public double RluCutoffFailLimit
        {
            get
            {
                return ((double)(this["RluCutoffFailLimit"]));
            }
            set
            {
                this["RluCutoffFailLimit"] = value;
            }
        }
        #endregion
    }
}
