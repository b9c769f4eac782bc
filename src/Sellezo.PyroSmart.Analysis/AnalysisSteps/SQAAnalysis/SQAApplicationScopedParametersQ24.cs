using System;
using System.Collections.Generic;
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis
{
   /// <summary>
   /// Stored values are looked up under this group name and under each property's indexer key. If
   /// either is renamed, the stored values are no longer found and the defaults below apply.
   /// </summary>
   [SettingsGroupName("SQAApplicationScopedParametersQ24")]
   [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
   public class SQAApplicationScopedParametersQ24 : ApplicationSettingsBase
   {
      /// <summary>
      /// This stays null until Value is first read. That first read creates the shared instance.
      /// </summary>
      private static SQAApplicationScopedParametersQ24 _value = null;
      public static SQAApplicationScopedParametersQ24 Value
      {
         get
         {
            // This check is not locked, so every read after the first skips the lock.
            if (_value == null)
            {
               lock (_syncObject)
               {
                  // Two threads can both pass the outer check. Checking again inside the lock
                  // means only the first thread to take it creates the instance.
                  if (_value == null)
                  {
                     _value = new SQAApplicationScopedParametersQ24();
                  }
               }
            }
            return _value;
         }
      }

      /// <summary>
      /// The compensation level on the plus-shift comp nucleotide.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.String)]
      [DefaultSettingValue("2")]
      public int PlusShiftCompLevel
      {
         get
         {
            // The indexer returns object, and this cast unboxes it. The cast throws
            // InvalidCastException unless the value is exactly an int. Every getter in this class
            // works the same way with its own type.
            return (int)this["PlusShiftCompLevel"];
         }
      }

      
      /// <summary>
      /// The compensation level on the minus-shift comp nucleotide.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.String)]
      [DefaultSettingValue("2")]
      public int MinusShiftCompLevel
      {
         get
         {
            return (int)this["MinusShiftCompLevel"];
         }
      }

      /// <summary>
      /// If the intensity of a peak exceeds this value of the total cycle intensity
      /// it is defined as a dominating peak and the quality analysis result will always be Failed.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.Xml)]
      [DefaultSettingValue("<double>0.7</double>")]
      public double OnePeakLimit
      {
         get
         {
            // The default is in XmlSerializer form for a double, so it reads as 0.7.
            return (double)this["OnePeakLimit"];
         }
      }

      /// <summary>
      /// At least every nth window is evaluated. 1 equals all windows are evaluated.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.String)]
      [DefaultSettingValue("1")]
      public int WindowStep
      {
         get
         {
            // A value of 1 evaluates every window. Zero and negative values are not rejected here.
            return (int)this["WindowStep"];
         }
      }

      /// <summary>
      /// The minimum average peak height relative highest peak for a peak dispensation to be considered not spurious.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.String)]
      [DefaultSettingValue("5")]
      public int HighPeakFactor
      {
         get
         {
            return (int)this["HighPeakFactor"];
         }
      }

      /// <summary>
      /// The maximum distance in cycles between the last digit of a potential peak and others on which it will be considered
      /// for grouping. E.g. if a window ends at cycle 11 and is of length 2, the maximum distance would be 14.
      /// 
      /// Value is used for maximum number of peaks allowed per window as well.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.String)]
      [DefaultSettingValue("10")]
      public int GroupingWindowSize
      {
         get
         {
            return (int)this["GroupingWindowSize"];
         }
      }

      /// <summary>
      /// The maximum peak height in RLU the peak dispensation is multiplied with. 
      /// This limit should in principal be the reason for a dispensation having an intensity lower than this 
      /// since it is supposed to be set by signal polishing.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.String)]
      [DefaultSettingValue("10")]
      public int MaxPeakMult
      {
         get
         {
            return (int)this["MaxPeakMult"];
         }
      }

      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.String)]
      [DefaultSettingValue("40")]
      public int NrOfDispsFirstInterval
      {
         get
         {
            return (int)this["NrOfDispsFirstInterval"];
         }
      }


      /// <summary>
      /// Gets the tolerance that makes a peak less likely to be considered a shifted peak.
      /// Matching this value exactly will count as a shifted peak.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.Xml)]
      [DefaultSettingValue("<double>0.25</double>")]
      public double ShiftPercentage
      {
         get
         {
            return (double)this["ShiftPercentage"];
         }
      }

      /// <summary>
      /// The threshold in RLU for classifying the peaks in a window and deciding on the choice of A-A-G-T levels.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue(
@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>1.0</double><double>1.9</double><double>2.8</double><double>3.7</double><double>4.6</double></ArrayOfDouble>"
         )]
      public List<double> ClassificationLevels
      {
         get
         {
            // The default has five ascending thresholds, 1.0 to 4.6 in steps of 0.9.
            return (List<double>)this["ClassificationLevels"];
         }
      }

      /// <summary>
      /// Max insufficient data percentage for issuing a warning. Insufficient data can be determined from many quality metrics separately, e.g. peak-signal-to-noise and initial baseline but also from statistical data.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.Xml)]
      [DefaultSettingValue("<double>0.25</double>")]
      public double InsufficientDataWarningPercentage
      {
         get
         {
            return (double)this["InsufficientDataWarningPercentage"];
         }
      }

      /// <summary>
      /// The maximum allowed SN for gene cassettes (and other areas with automatically set pattern names) to get a quality score of analyzable template. 
      /// Result in Failed otherwise.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.Xml)]
      [DefaultSettingValue("<double>2.5</double>")]
      public double AnalyzableTemplateSNLimit
      {
         get
         {
            return (double)this["AnalyzableTemplateSNLimit"];
         }
      }

      /// <summary>
      /// Minimal number of peaks allowed in an analysis.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.String)]
      [DefaultSettingValue("5")]
      public int MinNoOfPeaksAllowed
      {
         get
         {
            return (int)this["MinNoOfPeaksAllowed"];
         }
      }

      /// <summary>
      /// The limit not to exceed in sum allowed net change in baseline between the last and the initial cycles.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.Xml)]
      [DefaultSettingValue("<double>0.01</double>")]
      public double OverallBaselineDriftCheckLimit
      {
         get
         {
            return (double)this["OverallBaselineDriftCheckLimit"];
         }
      }

      /// <summary>
      /// The limit not to exceed in sum allowed net change in baseline between the last and the initial cycles.
      /// All analyses failing this test will have a drift quality of failed.
      /// </summary>
      [ApplicationScopedSetting]
      [SettingsSerializeAs(SettingsSerializeAs.Xml)]
      [DefaultSettingValue("<double>1.7976931348623157E+308</double>")]
      public double OverallBaselineDriftFailLimit
      {
         get
         {
            // The default is double.MaxValue, so no finite drift value is above it until a smaller
            // limit is configured.
            return (double)this["OverallBaselineDriftFailLimit"];
         }
      }

      /// <summary>
      /// If true the stringent homopolymer scoring will be used.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool StringentHomopolymerScoringOn
      {
         get
         {
            return (bool)this["StringentHomopolymerScoringOn"];
         }
      }

      /// <summary>
      /// If true a wide peaks warning will be given to non-passing analyses.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool WidePeaksWarningOn
      {
         get
         {
            return (bool)this["WidePeaksWarningOn"];
         }
      }

      /// <summary>
      /// If true a spurious peaks warning will be given to non-passing analyses.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool SpuriousPeaksWarningOn
      {
         get
         {
            return (bool)this["SpuriousPeaksWarningOn"];
         }
      }


      /// <summary>
      /// If true a dispensation error warning will be given to non-passing analyses.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool DispErrorWarningOn
      {
         get
         {
            return (bool)this["DispErrorWarningOn"];
         }
      }

      /// <summary>
      /// If true a RPH warning will be given to non-passing analyses.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool RPHWarningOn
      {
         get
         {
            return (bool)this["RPHWarningOn"];
         }
      }

      /// <summary>
      /// If true a initial baseline warning will be given to non-passing analyses.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool InitialBaselineWarningOn
      {
         get
         {
            return (bool)this["InitialBaselineWarningOn"];
         }
      }

      /// <summary>
      /// If true a peak height variation warning will be given to non-passing analyses.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool PeakHeightVarWarningOn
      {
         get
         {
            return (bool)this["PeakHeightVarWarningOn"];
         }
      }

      /// <summary>
      /// If true an Sequence Peak Factor warning will be given to non-passing analyses.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool SPFWarningOn
      {
         get
         {
            return (bool)this["SPFWarningOn"];
         }
      }

      /// <summary>
      /// If true a SN warning will be given to non-passing analyses.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool SNWarningOn
      {
         get
         {
            return (bool)this["SNWarningOn"];
         }
      }

      /// <summary>
      /// If true a background warning will be given to non-passing analyses.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("True")]
      public bool BackgroundWarningOn
      {
         get
         {
            return (bool)this["BackgroundWarningOn"];
         }
      }

      /// <summary>
      /// If true a warning state for each cycle indicating whether any cycle has quality issues will exist.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue("False")]
      public bool WarningDetectionOn
      {
         get
         {
            // This is the only switch in the class that defaults to False.
            return (bool)this["WarningDetectionOn"];
         }
      }

      /// <summary>
      /// The list of default values for each nucleotide and its
      /// multiplicity. For the value of multiplictity X the limit at
      /// index X will be used. If X exceeds the number of elements in the
      /// array the value at the last index will be used.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue(
@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>1.0</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double></ArrayOfDouble>"
         )]
      public List<double> DefaultUpperSFPLimits
      {
         get
         {
            // The lookup uses multiplicity directly as the index. With this seven-entry default,
            // multiplicity 0 gives 1.0, 1 to 6 give 0.7, and anything above 6 falls back to the
            // last entry, 0.7.
            return (List<double>)this["DefaultUpperSFPLimits"];
         }
      }

      /// <summary>
      /// The list of default values for each nucleotide and its
      /// multiplicity. For the value of multiplictity X the limit at
      /// index X will be used. If X exceeds the number of elements in the
      /// array the value at the last index will be used.
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue(
@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>1.0</double><double>0.83</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double></ArrayOfDouble>"
         )]
      public List<double> DefaultLowerSFPLimits
      {
         get
         {
            // This differs from the upper default only at index 1, 0.83 against 0.7.
            return (List<double>)this["DefaultLowerSFPLimits"];
         }
      }

      /// <summary>
      /// The list of adjusted default upper values for each nucleotide and its
      /// multiplicity starting with N = 1.
      /// 
      /// For the case of multiplictity >= 1 and the value of multiplictity
      /// X the limit at index X - 1  will be used. If X exceeds the number 
      /// of elements in the array the value at the last index will be used.
      /// 
      /// This is only for use in control plates
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue(
@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>1.0</double><double>0.7</double><double>0.7</double><double>0.65</double><double>0.55</double><double>0.40</double><double>0.0</double></ArrayOfDouble>"
         )]
      public List<double> AdjustedUpperSFPLimits
      {
         get
         {
            // The lookup uses the same helper as the default lists, with index equal to
            // multiplicity. Multiplicity 3 gives 0.65, 5 gives 0.40, and 6 or above gives 0.0.
            return (List<double>)this["AdjustedUpperSFPLimits"];
         }
      }

      /// <summary>
      /// The list of adustsed default lower values for each nucleotide and its
      /// multiplicity starting with N = 1.
      /// 
      /// For the case of multiplictity >= 1 and the value of multiplictity
      /// X the limit at index X - 1 will be used. If X exceeds the number
      /// of elements in the array the value at the last index will be used.
      /// 
      /// This is only for use in control plates
      /// </summary>
      [ApplicationScopedSetting]
      [DefaultSettingValue(
@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>1.0</double><double>0.83</double><double>0.7</double><double>0.65</double><double>0.55</double><double>0.40</double><double>0.0</double></ArrayOfDouble>"
         )]
      public List<double> AdjustedLowerSFPLimits
      {
         get
         {
            // This matches the adjusted upper list except at index 1, 0.83.
            return (List<double>)this["AdjustedLowerSFPLimits"];
         }
      }

      /// <summary>
      /// The constructor is public, so instances other than the shared Value can be created.
      /// </summary>
      public SQAApplicationScopedParametersQ24()
      {
      }

      /// <summary>
      /// Static field initializers run before the type's static members are first used. So this
      /// lock object exists when Value first takes the lock, even though it is declared last.
      /// </summary>
      private static object _syncObject = new object();
   }
}
