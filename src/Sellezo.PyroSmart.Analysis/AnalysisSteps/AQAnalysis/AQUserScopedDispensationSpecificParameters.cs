/*
 * Holds per-user settings for AQ dispensation orders, stored through the .NET settings system with
 * the local-file provider, and hands out one shared instance through Value. Each property reads
 * and writes the base class indexer under its own key string, so a property name and its key must
 * stay in step. The declared defaults apply until the user saves a value.
 */
using System.Configuration;
using System.Xml.Serialization;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("AQUserScopedDispensationSpecificParameters ")]    
    public class AQUserScopedDispensationSpecificParameters : ApplicationSettingsBase
    {
        /// <summary>
        /// Created on first access to Value and then reused for the life of the process.
        /// </summary>
        private static AQUserScopedDispensationSpecificParameters _value;
        private static object _syncObject = new object();

        public static AQUserScopedDispensationSpecificParameters Value
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test inside the lock stops two threads that both saw null from
                // each building an instance.
                if (_value == null)
                {
                    System.Threading.Monitor.Enter(_syncObject);
                    try
                    {
                        if (_value == null)
                        {
                            _value = new AQUserScopedDispensationSpecificParameters();
                        }
                    }
                    finally
                    {
                        // Released in finally, so an exception thrown by the settings constructor
                        // does not leave the lock held.
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }

        /// <summary>
        /// Defaults to 1 when nothing has been saved; the getter's cast expects the stored value to
        /// be an int.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int ShortestDistanceBetweenBlanks
        {
            get { return (int)this["ShortestDistanceBetweenBlanks"]; }
            set { this["ShortestDistanceBetweenBlanks"] = value; }
        }
        
        /// <summary>
        /// Defaults to the four bases in the order GCTA.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("GCTA")]
        public string PreferredBlankOrder
        {
            get { return (string)this["PreferredBlankOrder"]; }
            set { this["PreferredBlankOrder"] = value; }
        }

        /// <summary>
        /// Specifies the minimal number of reference peaks required for hasing a dispensation order.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public int MinimalNumberOfConstantPeaks
        {
            get { return (int)this["MinimalNumberOfConstantPeaks"]; }
            set { this["MinimalNumberOfConstantPeaks"] = value; }
        }
        
        /// <summary>
        /// Specifies the number of trailing reference peaks are allowed and still have a hash.
        /// </summary>
        [DefaultSettingValue("3")]
        [UserScopedSetting]
        public int MaximalNumberOfTrailingConstantPeaks
        {
            get { return (int)this["MaximalNumberOfTrailingConstantPeaks"]; }
            set { this["MaximalNumberOfTrailingConstantPeaks"] = value; }
        }
    }
}
