/*
 * Holds five user-scoped double parameters for the CpG analysis, stored per user by the local file
 * settings provider under the group name on the class. Callers share one instance through Value,
 * which creates it on first use. Each property reads and writes a keyed entry whose default is
 * parsed from its XML value when no user value is stored; changes stay in memory until Save is
 * called.
 */
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
	{
	[SettingsGroupName("CpGUserScopedAnalysisSpecificParametersID")]
	[SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
	public class CpGUserScopedAnalysisSpecificParametersID : ApplicationSettingsBase
		{
		private static CpGUserScopedAnalysisSpecificParametersID _value;
		public static CpGUserScopedAnalysisSpecificParametersID Value
			{
			get
				{
				if (_value == null)
					{
					// The second null check inside the lock stops two threads that both saw null
					// from each creating an instance.
					lock (_syncObject)
						{
						if (_value == null)
							{
							_value = new CpGUserScopedAnalysisSpecificParametersID();
							}
						}
					}

				return _value;
				}
			}

		[UserScopedSetting()]
        [DefaultSettingValue("<double>0.9</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public double APeakReductionFactor
			{
			get
				{
				// The indexer returns object, so the stored boxed double is unboxed here; with no
				// saved user value this yields the default 0.9.
				return ((double)(this["APeakReductionFactor"]));
				}
			set
				{
				this["APeakReductionFactor"] = value;
				}
			}

        [UserScopedSetting()]
        [DefaultSettingValue("<double>7.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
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

        /// <summary>
        /// By default this pair has its check limit (7.0) above its fail limit (3.0), while the
        /// bisulfite pair below has check 0.05 under fail 0.07.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("<double>3.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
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

        [UserScopedSetting()]
        [DefaultSettingValue("<double>0.05</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double BisulfiteConversionControlCheckLimit
            {
            get
                {
                return ((double)(this["BisulfiteConversionControlCheckLimit"]));
                }
            set
                {
                this["BisulfiteConversionControlCheckLimit"] = value;
                }
            }

        [UserScopedSetting()]
        [DefaultSettingValue("<double>0.07</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double BisulfiteConversionControlFailLimit
            {
            get
                {
                return ((double)(this["BisulfiteConversionControlFailLimit"]));
                }
            set
                {
                this["BisulfiteConversionControlFailLimit"] = value;
                }
            }

		public CpGUserScopedAnalysisSpecificParametersID()
			{
			}

		/// <summary>
		/// Lock target for creating the shared instance in Value.
		/// </summary>
		private static object _syncObject = new object();
		}
	}
