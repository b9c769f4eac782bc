/*
 * Runs peak statistics for SQA data: it passes the input's signal values, classification and total
 * quality, with the parameters, first to the base class's single-peak routine and then to its
 * homopolymer routine, and returns a newly constructed result.
 */
#region Using Directives

using Sellezo.PyroSmart.Analysis.Structures;

#endregion

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics
{
	public class SQAPeakStatisticsAnalysis : PeakStatisticsAnalysis
	{
		#region Constructors

		#endregion

		#region Methods

		public static PeakStatisticsResult Calculate(SQAPeakStatisticsInData inData, PeakStatisticsParameters parameters)
		{
			GetSinglePeakStatistics(parameters, inData.SignalValues, inData.Classification, inData.TotalQuality);
			GetHomopolymerStatistics(parameters, inData.SignalValues, inData.Classification, inData.TotalQuality);

			return new PeakStatisticsResult();
		}

		#endregion
	}
}
