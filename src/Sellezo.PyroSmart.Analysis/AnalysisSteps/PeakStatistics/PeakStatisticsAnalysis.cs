/*
 * Writes per-well peak statistics for pyrosequencing histograms as semicolon-separated rows
 * appended to text files in the application's base directory. Both statistics methods take a
 * signal histogram and a classification histogram of equal length and walk them index by index in
 * parallel. GetHomopolymerStatistics normalizes each peak classified above 1 against nearby peaks
 * classified exactly 1. GetSinglePeakStatistics records ratios of adjacent single peaks.
 * GetPlusShiftPosition flags positions whose following dispensation matches the preceding one.
 */
using System;
using System.IO;

using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics
{
	public class PeakStatisticsAnalysis : BaseAnalysisStep
	{
		/// <summary>
		/// Cutoff for GetSinglePeakStatistics: scanning stops at the first classification at or
		/// above this value, so no later pair is written.
		/// </summary>
		const int homopolymerMultiplicity = 100;
		
		public PeakStatisticsAnalysis()
		{}

		//
		// Get upstream homopolymers statistics
		//
		protected static void GetHomopolymerStatistics(PeakStatisticsParameters parameters, Histogram signalValues, Histogram peaksClassications, Quality totalQuality) 
		{
			// When the lengths differ, nothing is computed and no file is opened or appended to.
			if (signalValues.Length == peaksClassications.Length) 
			{
				bool[] stored = new bool[signalValues.Length];
				string homopolymerStatLogFilePath = AppDomain.CurrentDomain.BaseDirectory + @"homopolymerStatistics.txt";

				// Append mode keeps rows from earlier calls, and the file is created on first use.
				FileStream fs = new FileStream(homopolymerStatLogFilePath, FileMode.Append, FileAccess.Write);
				StreamWriter m_streamWriter = new StreamWriter(fs);

				for (int i = 0; i < signalValues.Length; i++) 
				{
					double sum = 0.0;
					string dnaSequence = string.Empty;
					double currPeakClassification = peaksClassications[i];

					if (!stored[i] && currPeakClassification > 1.0) 
					{
						//
						// Leftwards
						//
						for (int left = i - 1; left >= 0 && left >= (i - 3); left--) 
						{
							if (peaksClassications[left] == 1) 
							{
								sum += signalValues.GetDispensation(left) == 'A' ? signalValues[left] * parameters.APeakAdjustmentFactor : signalValues[left];
								dnaSequence += peaksClassications.GetDispensation(left);
							}
						}

						// The '-' separates the left and right neighbours, which is why the
						// neighbour count below is Length - 1.
						dnaSequence += '-';

						//
						// Rightwards
						//
						for (int right = i + 1; right <= (i + 3) && right < signalValues.Length; right++) 
						{
							if (peaksClassications[right] == 1) 
							{
								sum += signalValues.GetDispensation(right) == 'A' ? signalValues[right] * parameters.APeakAdjustmentFactor : signalValues[right];
								dnaSequence += peaksClassications.GetDispensation(right);
							}
						}

						// A length of 1 means only the separator is present and no single-peak
						// neighbour was found, so the mean below would divide by zero.
						if (dnaSequence.Length > 1) 
						{
							double homopolymerSignal = signalValues.GetDispensation(i) == 'A' ? signalValues[i] * parameters.APeakAdjustmentFactor : signalValues[i];
							string exctractedRunName = parameters.RunName;
							int exctractedWellNr = parameters.WellNr;
							string exctractedIndex = i.ToString();
							string exctractedPeakClassification = peaksClassications.GetDispensation(i).ToString();
							// Divides the peak's signal by the mean neighbour signal, with A
							// signals scaled on both sides. Example: neighbours 10 and 20 and a
							// peak of 45 give 30 / 2 = 15, and 45 / 15 = 3.
							double normalizedSignal = homopolymerSignal / (sum / (dnaSequence.Length - 1));

							m_streamWriter.WriteLine(
								exctractedRunName + ";" +
								exctractedWellNr + ";" +
								exctractedIndex + ";" +
								currPeakClassification + ";" +
								exctractedPeakClassification + ";" +
								dnaSequence + ";" +
								normalizedSignal + ";" +
								totalQuality);
						}
					}
				}

				m_streamWriter.Close();
				fs.Close();
			}
		}

		//
		// Get anomalous (+1) peak with neighbours peaks statistics 
		//
		protected static void GetSinglePeakStatistics(PeakStatisticsParameters parameters, Histogram signalValues, Histogram peaksClassications, Quality totalQuality) {
			if (signalValues.Length == peaksClassications.Length) 
			{
				bool[] stored = new bool[signalValues.Length];
				string singlePeakStatLogFilePath = AppDomain.CurrentDomain.BaseDirectory + @"singlePeakStatistics.txt";

				FileStream fs = new FileStream(singlePeakStatLogFilePath, FileMode.Append, FileAccess.Write);
				StreamWriter m_streamWriter = new StreamWriter(fs);

				// The loop stops one index short of the end, so i + 1 is always in range.
				for (int i = 0; i < (signalValues.Length - 1); i++) 
				{
					if (peaksClassications[i] >= homopolymerMultiplicity) 
					{
						break;
					}

					if (!stored[i] && peaksClassications[i] == 1.0 && peaksClassications[i + 1] == 1.0) 
					{
						string exctractedRunName = parameters.RunName;
						int exctractedWellNr = parameters.WellNr;
						string exctractedIndex = i.ToString();
						string exctractedPeakClassification = peaksClassications.GetDispensation(i).ToString() + peaksClassications.GetDispensation(i + 1).ToString();
						// This is a plain ratio of two consecutive single peaks, with no A
						// adjustment. A zero second signal gives Infinity or NaN in the row.
						double exctractedNormalizedSignal = signalValues[i] / signalValues[i + 1];

						m_streamWriter.WriteLine(
							exctractedRunName + ";" +
							exctractedWellNr + ";" +
							exctractedIndex + ";" +
							exctractedPeakClassification + ";" +
							exctractedNormalizedSignal + ";" +
							totalQuality);
					}
				}

				m_streamWriter.Close();
				fs.Close();
			}
		}

		//
		// Get anomalous (+1) peak location.
		// True if peak in position i has a +1 anomalous peak inside, false otherwise.
		//
		private static bool[] GetPlusShiftPosition(Histogram signalValues, Histogram peaksClassications) 
		{
			bool[] plusShiftPosition = new bool[peaksClassications.Length];

			for (int i = 0; i < signalValues.Length; i++) 
			{
				// Only interior positions with a positive classification are tested, so the first
				// and last entries are never set by this check.
				if (peaksClassications[i] > 0.0 && i > 0 && i < (signalValues.Length - 1)) 
				{
					char dispensation = peaksClassications.GetDispensation(i - 1);

					// Both branches break, so only j = i + 1 is examined. When its dispensation
					// equals the one at i - 1, both i and i + 1 are flagged.
					for (int j = (i + 1); j < signalValues.Length; j++) 
					{
						if (peaksClassications[i] > 0.0) 
						{
							if (signalValues.GetDispensation(j) != dispensation) 
							{
								break;
							}
							else 
							{
								plusShiftPosition[i] = true;
								plusShiftPosition[j] = true;
								break;
							}
						}
					}
				}
			}

			return plusShiftPosition;
		}
	}
}
