/*
 * Holds settings for an SQA analysis through .NET's ApplicationSettingsBase, stored by the
 * local-file settings provider under their own group name, and hands out one lazily created shared
 * instance. Two shift-compensation flags and a window size are application-scoped; the reduction
 * factor and the two RLU cutoff limits are user-scoped doubles serialized as XML.
 */
using System;
using System.Threading;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Structures;
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis {
    [SettingsGroupName("SQAUserScopedAnalysisSpecificParametersQ24")]
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class SQAUserScopedAnalysisSpecificParametersQ24 : ApplicationSettingsBase {
        private static SQAUserScopedAnalysisSpecificParametersQ24 _value;
        private static object _syncObject = new object();

        public static SQAUserScopedAnalysisSpecificParametersQ24 Value {
            get {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops a thread that waited on the lock from creating a second
                // instance.
                if (_value == null) {
                    Monitor.Enter(_syncObject);
                    try {
                        if (_value == null) {
                            _value = new SQAUserScopedAnalysisSpecificParametersQ24();
                        }
                    }
                    finally {
                        Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }

        /// <summary>
        /// Setting an application-scoped value changes only the in-memory copy, because
        /// LocalFileSettingsProvider does not save application-scoped settings.
        /// </summary>
        [DefaultSettingValue("True")]
        [ApplicationScopedSetting()]
        public bool PlusShiftCompensation { 
            get { return (bool)this["PlusShiftCompensation"]; }
            set { this["PlusShiftCompensation"] = value; }
        }

        [DefaultSettingValue("True")]
        [ApplicationScopedSetting()]
        public bool MinusShiftCompensation
        {
            get { return (bool)this["MinusShiftCompensation"]; }
            set { this["MinusShiftCompensation"] = value; }
        }

        /// <summary>
        /// With string serialization, the stored text "20" is parsed into an int when the setting
        /// is read.
        /// </summary>
        [DefaultSettingValue("20")]
        [ApplicationScopedSetting()]
        [System.Configuration.SettingsSerializeAs(SettingsSerializeAs.String)]
        public int QualityWindowSize
        {
            get { return (int)this["QualityWindowSize"]; }
            set { this["QualityWindowSize"] = value; }
        }

        /// <summary>
        /// The default is written as an XML-serialized double to match the Xml serialize mode, and
        /// the user scope lets a changed value be saved per user.
        /// </summary>
        [DefaultSettingValue("<double>0.9</double>")]
        [UserScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public Double APeakReductionFactor {
            get { return (Double)this["APeakReductionFactor"]; }
            set { this["APeakReductionFactor"] = value; }
        }

        [DefaultSettingValue("<double>10.0</double>")]
        [UserScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public Double RluCutoffCheckLimit
        {
            get { return (Double)this["RluCutoffCheckLimit"]; }
            set { this["RluCutoffCheckLimit"] = value; }
        }

        /// <summary>
        /// The default fail limit of 5.0 is below the default check limit of 10.0 above.
        /// </summary>
        [DefaultSettingValue("<double>5.0</double>")]
        [UserScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public Double RluCutoffFailLimit
        {
            get { return (Double)this["RluCutoffFailLimit"]; }
            set { this["RluCutoffFailLimit"] = value; }
        }
    }
}
