/*
 * Stores three user-scoped numeric analysis settings through the .NET application settings system,
 * kept per user by LocalFileSettingsProvider under the given group name. A single shared instance
 * is created on first access to Value. Each property reads or writes the settings indexer under
 * its own name, and falls back to the listed default when no stored value exists.
 */
using System.Linq.Expressions;
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis
{    
    [SettingsGroupName("GTUserScopedAnalysisSpecificParametersID")]
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class GTUserScopedAnalysisSpecificParametersID : ApplicationSettingsBase
    {
        private static object _syncObject = new object();
        private static GTUserScopedAnalysisSpecificParametersID _value = null;

        public static GTUserScopedAnalysisSpecificParametersID Value
        {
            get 
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops a second instance from being built when two threads
                // arrive before it is set.
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                            _value = new GTUserScopedAnalysisSpecificParametersID();
                    }
                }
                return _value;
            }
        }

        [UserScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.9</double>")]
        public double APeakReductionFactor
        {
            get
            {
                // The indexer returns object, so the stored value is cast back to double.
                return (double)this["APeakReductionFactor"];
            }
            set
            {
                 this["APeakReductionFactor"] = value;
            }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [UserScopedSetting()]
        [DefaultSettingValue("<double>7.0</double>")]
        public double RluCutoffCheckLimit
        {
            get { return (double)this["RluCutoffCheckLimit"]; }
            set { this["RluCutoffCheckLimit"] = value; }
        }

        [UserScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>3.0</double>")]
        public double RluCutoffFailLimit
        {
            get { return (double)this["RluCutoffFailLimit"]; }
            set { this["RluCutoffFailLimit"] = value; }
        }
    }    
}
