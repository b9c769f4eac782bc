using System;
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis
{
   /// <summary>
   /// This group holds both application-scoped and user-scoped properties.
   /// </summary>
   [SettingsGroupName("SQAUserScopedAnalysisSpecificParametersID")]
   [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
   public class SQAUserScopedAnalysisSpecificParametersID : ApplicationSettingsBase
   {
      private static SQAUserScopedAnalysisSpecificParametersID _value = null;
      /// <summary>
      /// This uses the same lazy creation as the application-scoped class. The inner check keeps
      /// two racing threads from each creating an instance.
      /// </summary>
      public static SQAUserScopedAnalysisSpecificParametersID Value
      {
         get
         {
            if (_value == null)
            {
               lock (_syncObject)
               {
                  if (_value == null)
                  {
                     _value = new SQAUserScopedAnalysisSpecificParametersID();
                  }
               }
            }
            return _value;
         }
      }

      /// <summary>
      /// Flag to alter the likelihood of a peak being considered (more) shifted.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool PlusShiftCompensation
      {
         get
         {
            return ((bool)this["PlusShiftCompensation"]);
         }
         set
         {
            // This setting is application-scoped, so assigning it changes only the value held in
            // memory. Save on this object writes back user-scoped settings only.
            this["PlusShiftCompensation"] = value;
         }
      }
      /// <summary>
      /// Flag to alter the likelihood of a peak being considered (less) shifted.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool MinusShiftCompensation
      {
         get
         {
            return ((bool)this["MinusShiftCompensation"]);
         }
         set
         {
            this["MinusShiftCompensation"] = value;
         }
      }

      /// <summary>
      /// The size of the window that is analyzed for peaks that must be accomplished for SQA to choose set of peak algorithm.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.String)]
      [DefaultSettingValue("20")]
      public int QualityWindowSize
      {
         get
         {
            return ((int)(this["QualityWindowSize"]));
         }
         set
         {
            // This setting is also application-scoped, so an assignment is not written back by
            // Save.
            this["QualityWindowSize"] = value;
         }
      }


      /// <summary>
      /// The peak reduction factor determines how large a part of the
      /// </summary>
      [UserScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.Xml)]
      [DefaultSettingValue("<double>0.9</double>")]
      public double APeakReductionFactor
      {
         get
         {
            return (double)this["APeakReductionFactor"];
         }
         set
         {
            // This setting is user-scoped, so an assignment is kept after Save is called on this
            // object.
            this["APeakReductionFactor"] = value;
         }
      }

      /// <summary>
      /// The maximum allowed difference between two RLU cut off values.
      ///
      /// Outside this limit, but inside the Fail limit a status
      /// of Warning is given.
      /// 
      /// Zero means that there is no check.
      /// </summary>
      [SettingsSerializeAs(SettingsSerializeAs.Xml)]
      [DefaultSettingValue("<double>5</double>")]
      [UserScopedSetting]
      public double RluCutoffCheckLimit
      {
         get
         {
            return (double)this["RluCutoffCheckLimit"];
         }
         set
         {
            // The defaults are 5 for the check and 0 for the fail limit. So with default settings
            // a difference above 5 can produce a warning but never a fail.
            this["RluCutoffCheckLimit"] = value;
         }
      }

      /// <summary>
      /// The maximum allowed difference between two RLU cut off values.
      /// Outside this limit a status of Fail is given.
      /// 
      /// Zero (default value) means that there is no check
      /// outside the limit for warning.
      /// 
      /// Must be greater than RluCutoffCheckLimit.
      /// </summary>
      [SettingsSerializeAs(SettingsSerializeAs.Xml)]
      [DefaultSettingValue("<double>0</double>")]
      [UserScopedSetting]
      public double RluCutoffFailLimit
      {
         get
         {
            return (double)this["RluCutoffFailLimit"];
         }
         set
         {
            this["RluCutoffFailLimit"] = value;
         }
      }

      public SQAUserScopedAnalysisSpecificParametersID()
      {
      }

      private static object _syncObject = new object();
   }
}
