using System.Configuration;

namespace Sellezo.PyroSmart.Utils.Instrument
{
    /// <summary>
    /// The system the program is set up for; its type selects the instrument's default analysis
    /// parameters. Application-scoped: the program's config file may name another type.
    /// </summary>
    [SettingsGroupName("SystemSettings")]
    public class SystemSettings : ApplicationSettingsBase
    {
        private static readonly object _syncObject = new object();
        private static SystemSettings _value;

        public static SystemSettings Value
        {
            get
            {
                lock (_syncObject)
                {
                    if (_value == null)
                    {
                        _value = new SystemSettings();
                    }
                    return _value;
                }
            }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("PririRaID")]
        public SystemType SystemType
        {
            get { return (SystemType)this["SystemType"]; }
        }
    }
}
