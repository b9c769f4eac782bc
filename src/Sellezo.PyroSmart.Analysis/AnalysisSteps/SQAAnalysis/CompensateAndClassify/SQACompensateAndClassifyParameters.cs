/*
 * Holds the settings of the SQA compensation and classification step. The constructor reads each
 * member of a default provider once and copies it into a settable property, so a run can change a
 * value without changing the provider. KnownDispensations has no default in the provider and stays
 * null until a caller sets it. The classification levels keep the provider's list and are handed
 * out only as a new array.
 */
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
    /// <summary>
    /// The settings of the SQA compensation and classification step, copied from a default provider
    /// when built.
    /// </summary>
    public class SQACompensateAndClassifyParameters : IAnalysisStepParameters
    {
        /// <summary>
        /// Holds the list reference returned by the provider; no copy is made at this point.
        /// </summary>
        private List<double> m_classificationLevels;

        /// <summary>
        /// A null provider throws NullReferenceException at the first member read.
        /// </summary>
        public SQACompensateAndClassifyParameters(ISQACompensateAndClassifyDefaultParameterProvider defaultValues)
        {
            PlusShiftCompensation = defaultValues.PlusShiftCompensation;
            MinusShiftCompensation = defaultValues.MinusShiftCompensation;
            PlusShiftCompLevel = defaultValues.PlusShiftCompLevel;
            MinusShiftCompLevel = defaultValues.MinusShiftCompLevel;
            OnePeakLimit = defaultValues.OnePeakLimit;
            WindowStep = defaultValues.WindowStep;
            HighPeakFactor = defaultValues.HighPeakFactor;
            GroupingWindowSize = defaultValues.GroupingWindowSize;
            MaxPeakMult = defaultValues.MaxPeakMult;
            NrOfDispsFirstInterval = defaultValues.NrOfDispsFirstInterval;
            ShiftPercentage = defaultValues.ShiftPercentage;
            m_classificationLevels = defaultValues.ClassificationLevels;
            NrOfInsufficientDataDispensations = defaultValues.NrOfInsufficientDataDispensations;
            InsufficientDataWarningPercentage = defaultValues.InsufficientDataWarningPercentage;
            AnalyzableTemplateSNLimit = defaultValues.AnalyzableTemplateSNLimit;
        }

        /// <summary>
        /// Gets/sets the known number of bases of each nucleotide dispensation, -1 where unknown;
        /// null when no base is known.
        /// </summary>
        public int[] KnownDispensations { get; set; }

        public bool PlusShiftCompensation { get; set; }
        public bool MinusShiftCompensation { get; set; }
        public int PlusShiftCompLevel { get; set; }
        public int MinusShiftCompLevel { get; set; }
        public double OnePeakLimit { get; set; }
        public int WindowStep { get; set; }
        public int HighPeakFactor { get; set; }
        public int GroupingWindowSize { get; set; }
        public int MaxPeakMult { get; set; }
        public int NrOfDispsFirstInterval { get; set; }
        public double ShiftPercentage { get; set; }
        public int NrOfInsufficientDataDispensations { get; set; }
        public double InsufficientDataWarningPercentage { get; set; }
        public double AnalyzableTemplateSNLimit { get; set; }

        /// <summary>
        /// Returns the normalised signal expected of 1, 2, 3 ... bases.
        /// </summary>
        public double[] GetClassificationLevels()
        {
            // ToArray builds a new array on each call, so callers can change the result without
            // altering the stored levels. If the provider returned null, the exception is thrown
            // here and not in the constructor.
            return m_classificationLevels.ToArray();
        }
    }
}
