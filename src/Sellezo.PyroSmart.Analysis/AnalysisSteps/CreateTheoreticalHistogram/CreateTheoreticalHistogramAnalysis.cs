/*
 * Builds the theoretical histogram for an analysis from the in-data's sequence to analyze and
 * dispensation order, and returns it wrapped in a result object.
 */
using System;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
    public class CreateTheoreticalHistogramAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Initializes a new instance of the PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogramAnalysis class.
        /// </summary>
        public CreateTheoreticalHistogramAnalysis()
        {
        }

        public static CreateTheoreticalHistogramResult Calculate(CreateTheoreticalHistogramInData inData, CreateTheoreticalHistogramParameters parameters)
        {
            // A null in-data throws ArgumentNullException before any histogram is built.
            if (inData == null) throw new ArgumentNullException("inData");

            // The sequence comes before the dispensation order in the constructor call.
            TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(inData.SequenceToAnalyze, inData.DispensationOrder);

            return new CreateTheoreticalHistogramResult(theoreticalHistogram);
        }
    }
}
