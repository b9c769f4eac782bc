/*
 * Exposes data layer application settings through one lazily created shared instance, with values
 * supplied by LocalFileSettingsProvider from the application configuration.
 */
#region

using System.Configuration;

#endregion

namespace Sellezo.PyroSmart.DataLayer
{
    [SettingsGroupName("DataLayerSettings")]
    [SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class DataLayerSettings : ApplicationSettingsBase
    {
        private static object _syncObject = new object();
        private static DataLayerSettings _value;

        public static DataLayerSettings Value
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops a
                // second thread that also passed the outer check from creating another instance.
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new DataLayerSettings();
                        }
                    }
                }
                return _value;
            }
        }

        /// <summary>
        /// Application-scoped, so it falls back to 1.0 when the configuration has no value; the
        /// setter changes only the value held in memory, which LocalFileSettingsProvider does not
        /// write back for application-scoped settings.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>1.0</double>")]
        public double IntensityMultiplicationValue {
            get
            {
                return ((double)(this["IntensityMultiplicationValue"]));
            }
            set
            {
                this["IntensityMultiplicationValue"] = value;
            }
        }
    }
}
