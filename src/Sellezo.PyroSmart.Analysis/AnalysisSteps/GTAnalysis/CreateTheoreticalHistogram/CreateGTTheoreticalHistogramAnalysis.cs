/*
 * Builds a theoretical histogram for GT analysis by passing the input's sequence to analyze and
 * its dispensation order to the TheoreticalHistogram constructor, then wraps the histogram in a
 * CreateTheoreticalHistogramResult.
 */
using System;

using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CreateTheoreticalHistogram
{
    /// <summary>
    /// Analysis that creates a theoretical histogram for GT.
    /// Only method Calculate is public.
    /// </summary>
    public class CreateGTTheoreticalHistogramAnalysis : BaseAnalysisStep
    {
        public static CreateTheoreticalHistogramResult Calculate(CreateTheoreticalHistogramInData inData,
            CreateTheoreticalHistogramParameters parameters)
        {
            // A null inData throws ArgumentNullException before any histogram is built; nothing
            // else is checked here.
            if (inData == null)
                throw new ArgumentNullException("inData");

            TheoreticalHistogram th = new TheoreticalHistogram(inData.SequenceToAnalyze, inData.DispensationOrder);

            return new CreateTheoreticalHistogramResult(th);
        }        
    }
}
