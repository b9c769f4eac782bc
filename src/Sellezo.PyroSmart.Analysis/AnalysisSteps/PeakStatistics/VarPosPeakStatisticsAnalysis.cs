using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics
{
	/// <summary>
	/// Peak statistics of a variable position analysis: the peaks are classified by the ideal
	/// histogram, a constant peak by its number of bases, a variable peak as 0 so that no
	/// statistic takes it.
	/// </summary>
	public class VarPosPeakStatisticsAnalysis : PeakStatisticsAnalysis
	{
		public static PeakStatisticsResult Calculate(VarPosPeakStatisticsInData inData, PeakStatisticsParameters parameters)
		{
			TheoreticalHistogram histogram = inData.IdealTheoreticalHistogram;
			string dispensationOrder = histogram.GetDispensationOrder();
			Histogram classification = new Histogram();
			for (int n = 0; n < histogram.Length; n++)
				classification.Add(histogram[n].IsConstantPeak() ? histogram[n].GetIdealIntensity() : 0, dispensationOrder[n]);

			GetSinglePeakStatistics(parameters, inData.SignalValues, classification, inData.TotalQuality);
			GetHomopolymerStatistics(parameters, inData.SignalValues, classification, inData.TotalQuality);

			return new PeakStatisticsResult();
		}
	}
}
