/*
 * Declares the read-only defaults of the SQA compensation and classification step: shift
 * compensation switches and levels, window and grouping sizes, peak limits, insufficient data
 * limits and the classification levels. SQACompensateAndClassifyParameters copies every member of
 * this interface when it is built.
 */
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
    /// <summary>
    /// Read-only defaults of the SQA compensation and classification step.
    /// </summary>
    public interface ISQACompensateAndClassifyDefaultParameterProvider
    {
        bool PlusShiftCompensation { get; }
        bool MinusShiftCompensation { get; }
        int PlusShiftCompLevel { get; }
        int MinusShiftCompLevel { get; }
        double OnePeakLimit { get; }
        int WindowStep { get; }
        int HighPeakFactor { get; }
        int GroupingWindowSize { get; }
        int MaxPeakMult { get; }
        int NrOfDispsFirstInterval { get; }
        double ShiftPercentage { get; }
        /// <summary>
        /// SQACompensateAndClassifyParameters keeps the list reference it gets from here and does
        /// not copy it.
        /// </summary>
        List<double> ClassificationLevels { get; }
        int NrOfInsufficientDataDispensations { get; }
        double InsufficientDataWarningPercentage { get; }
        double AnalyzableTemplateSNLimit { get; }
    }
}
