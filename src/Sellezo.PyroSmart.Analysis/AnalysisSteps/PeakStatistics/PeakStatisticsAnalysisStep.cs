/*
 * Holds the inputs of the peak statistics step. The run name and well number are copied into every
 * output row, and a factor scales signals at A dispensations. A result type with no data and a
 * provider interface exposing a single flag complete the step's types.
 */
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics
{
	//
	//   PARAMETERS
	//

	public class PeakStatisticsParameters : IAnalysisStepParameters
	{
		private string m_runName = string.Empty;
		private int m_wellNr;
		private double m_aPeakAdjustmentFactor;

		public PeakStatisticsParameters(string runName, int wellNr, double aPeakAdjustmentFactor)
		{
			m_runName = runName;
			m_wellNr = wellNr;
			m_aPeakAdjustmentFactor = aPeakAdjustmentFactor;
		}

		public string RunName
		{
			get { return m_runName; }
			set { m_runName = value; }
		}

		public int WellNr
		{
			get { return m_wellNr; }
			set { m_wellNr = value; }
		}

		/// <summary>
		/// This factor scales A signals only in the homopolymer normalization. The single-peak
		/// ratios use raw signals.
		/// </summary>
		public double APeakAdjustmentFactor
		{
			get { return m_aPeakAdjustmentFactor; }
			set { m_aPeakAdjustmentFactor = value; }
		}
	}

	//
	//   RESULTS
	//

	public class PeakStatisticsResult : IAnalysisStepResult
	{
		public PeakStatisticsResult()
		{
		}
	}

	//
	//   DEFAULT PARAMETER PROVIDER
	//

	public interface IPeakStatisticsDefaultParameterProvider
	{
		// PEAK STATISTICS
		bool PeakStatistics { get; }
	}
}
