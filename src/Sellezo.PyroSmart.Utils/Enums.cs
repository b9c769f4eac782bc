namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Quality of an analysis, a polymorphism or a base call.</summary>
    public enum Quality
    {
        Passed, Checked, Failed, Error, NotAnalyzed, Aborted, NoResult,
        Good, UNCERTAIN, FAILED, Unknown, Invalid, BadExcelData, NoExcelData,
        Deselected, MaxQuality, NotEvaluated, NotSet, UNDEFINED
    }

    /// <summary>Stringency of the quality assessment.</summary>
    public enum StringencyValue { Low, Normal, High, OnlyPerfect }

    /// <summary>Stringency level chosen by the user.</summary>
    public enum StringencyLevel { Relaxed, Standard, Stringent, Custom, Pririra }

    /// <summary>Type of assay a run or a well setup holds.</summary>
    public enum AssayType { None, SQA, AQ, CpG, Genotyping }

    public enum PlateFormats { Format_96Wells, Format_24Wells }

    public enum RunState { DoingSetup, DoingRun, Finished, Analyzed }

    public enum RunTerminated { Normal, Aborted, Error }

    public enum EventType { Assay, Error, UserAction, Info, Warning }

    public enum EventSeverity { Warning, HighPriority, Informational, LowPriority }

    public enum EnvironmentDataType { BlockTemperature, EnvironmentTemperature, MixerSpeed, Pressure, ProcessChamberLidTemperature, CoolerTemperature }

    public enum WarningSeverity { Normal, Information, Warning, Error }

    public enum WarningType { Normal, Information, Pass, SignalToNoise, ExcelData, Stringency, Regenotyping, POLYMORPHISM, GeneralPolymorphism, PatternError, WarningFactor }

    /// <summary>The polymorphism types in a region, one bit for each PolymorphismType.</summary>
    [System.Flags]
    public enum PolymorphismFlag { None = 0, SNP = 1, InDel = 2, AQ_SNP = 4, AQ_Reference = 8, CpG = 16 }

    public enum DispensationRegionType { Variable, Constant, Ignore }

    public enum PolymorphismType { SNP, InDel, AQ_SNP, AQ_Reference, CpG }

    /// <summary>A methylation level against the normal range of its site; Unknown without a level.</summary>
    public enum MetyhlationLevelFlag { Unknown, Low, Normal, High }
}
