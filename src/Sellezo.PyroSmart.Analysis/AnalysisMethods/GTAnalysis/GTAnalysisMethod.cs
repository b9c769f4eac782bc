/*
 * Runs the genotype analysis of one well by chaining the analysis steps, storing each step's
 * result on the GTAnalysisMethodResult passed in. Run first checks the runtime types of the
 * result, in data and parameters, then stamps the method name and version and verifies assembly
 * versions. Each step runs only when the earlier results it consumes are non-null, so one missing
 * result leaves every dependent step unset while independent steps still run. A PyroSmartException
 * inside the chain is handed to HandleAnalysisException, and the partly filled result is still
 * returned.
 */
using System;
using System.Reflection;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;

using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.GTAnalysis
{
	/// <summary>
	/// GTAnalysisMethod calculates the genotypes of the variable positions of a well.
	/// </summary>
	public class GTAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
	{
		/// <summary>
		/// Constructor initializes method name and method version
		/// </summary>
		public GTAnalysisMethod()
			: base()
		{
			// Name and version come from the assembly that holds this class, so the method version
			// follows that assembly's build.
			m_name = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
			m_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

			// Each listed assembly is required at this method's own version; Run checks the list
			// through VerifyAssemblyVersions.
			m_requiredAssemblyVersions.Add("PyroSmartAnalysis", Version);
			m_requiredAssemblyVersions.Add("InitialAnalysisSteps", Version);
			m_requiredAssemblyVersions.Add("GeneralAnalysisSteps", Version);
			m_requiredAssemblyVersions.Add("VariablePositionAnalysisSteps", Version);
			m_requiredAssemblyVersions.Add("GTAnalysisSteps", Version);
		}
		#region IAnalysisMethods Members
		/// <summary>
		/// Runs GT analysis: the steps in the order of the slots of GTAnalysisMethodResult, each
		/// only when the results it needs are there.
		/// </summary>
		/// <param name="analysisMethodInData">The run data of the well with its sequence to analyze</param>
		/// <param name="analysisMethodParameters">GT analysis parameters</param>
		/// <param name="analysisMethodResult">GT analysis method result to be filled up</param>
		/// <returns>The filled result; null when the run data is empty</returns>
		/// <exception cref="PyroSmartAnalysisException">Wrong in data, result or parameter type in GT analysis method</exception>
		public IAnalysisMethodResult Run(IAnalysisMethodInData analysisMethodInData,
										 IAnalysisMethodParameters analysisMethodParameters,
										 IAnalysisMethodResult analysisMethodResult)
		{
			// These type checks run outside the try block, so their exceptions reach the caller
			// instead of being recorded on the result.
			if (!(analysisMethodResult is GTAnalysisMethodResult))
			{
				throw new PyroSmartAnalysisException(
					"Wrong in data type (" + analysisMethodResult.GetType().ToString() + ") in GT analysis method");
			}
			if (!(analysisMethodInData is ITheoreticalDataProvider))
			{
				throw new PyroSmartAnalysisException(
					"Wrong in data type (" + analysisMethodInData.GetType().ToString() + ") in GT analysis method");
			}
			if (!(analysisMethodParameters is IGTAnalysisMethodParameters))
			{
				throw new PyroSmartAnalysisException(
					"Wrong parameter type (" + analysisMethodParameters.GetType().ToString() + ") in GT analysis method");
			}

			GTAnalysisMethodResult gtAnalysisMethodResult = (GTAnalysisMethodResult)analysisMethodResult;
			ITheoreticalDataProvider GenericInData = (ITheoreticalDataProvider)analysisMethodInData;
			IGTAnalysisMethodParameters gtParameters = (IGTAnalysisMethodParameters)analysisMethodParameters;

			// Set before the try block, so the result object carries name and version even when
			// verification or a step throws, or when Run returns null.
			gtAnalysisMethodResult.AnalysisMethodVersion = Version;
			gtAnalysisMethodResult.AnalysisMethodName = Name;

			try
			{
				// A version mismatch found here is handled by the catch below only if it raises a
				// PyroSmartException.
				this.VerifyAssemblyVersions(Assembly.GetExecutingAssembly().GetReferencedAssemblies());

				// All four run-data arrays must hold at least one entry; if any of them is empty,
				// no step runs and Run returns null instead of the result.
				if ((analysisMethodInData.DispMoments.Length > 0) &&
					(analysisMethodInData.DispOrder.Length > 0) &&
					(analysisMethodInData.Intensities.Length > 0) &&
					(analysisMethodInData.TimeStamps.Length > 0))
				{
					// When peak statistics are on, the user-defined quality peaks are cleared on
					// the caller's own parameters object, so the change outlasts this run.
					if (gtParameters.PeakStatistics)
					{
						gtParameters.DetermineUseOfPeaksParameters.UserDefinedQualityPeaks = null;
					}

					gtAnalysisMethodResult.ParseSequenceAnalysisResult = ParseSequenceAnalysis.Calculate(
						new ParseSequenceInData(GenericInData), gtParameters.ParseSequenceParameters);

					if (gtAnalysisMethodResult.ParseSequenceAnalysisResult != null)
					{
						// Runs only after a successful parse; ParsedS2A from the parse result
						// feeds the GT theoretical histogram.
						gtAnalysisMethodResult.CreateTheoreticalHistogramResult = CreateGTTheoreticalHistogramAnalysis.Calculate(
							new CreateTheoreticalHistogramInData(analysisMethodInData,
								gtAnalysisMethodResult.ParseSequenceAnalysisResult.ParsedS2A),
							gtParameters.CreateTheoreticalHistogramParameters);
					}

					// Baseline measurement uses only the raw run data, so it runs even when
					// sequence parsing gave no result.
					gtAnalysisMethodResult.MeasureBaseLineAnalysisResult = MeasureBaseLineAnalysis.Calculate(
						new MeasureBaseLineInData(analysisMethodInData), gtParameters.MeasureBaseLineParameters);

					if (gtAnalysisMethodResult.MeasureBaseLineAnalysisResult != null)
					{
						gtAnalysisMethodResult.PeakCharacterisationAnalysisResult = PeakCharacterisationAnalysis.Calculate(
							new PeakCharacterisationInData(analysisMethodInData, gtAnalysisMethodResult.MeasureBaseLineAnalysisResult),
							gtParameters.PeakCharacterisationParameters);
					}

					// Peak usage needs both branches: the theoretical histogram from the sequence
					// side and the characterised peaks from the signal side.
					if (gtAnalysisMethodResult.CreateTheoreticalHistogramResult != null &&
						gtAnalysisMethodResult.PeakCharacterisationAnalysisResult != null)
					{
						gtAnalysisMethodResult.DetermineUseOfPeaksResult = DetermineUseOfPeaksAnalysis.Calculate(
							new DetermineUseOfPeaksInData(gtAnalysisMethodResult.CreateTheoreticalHistogramResult.TheoreticalHistogram,
								gtAnalysisMethodResult.PeakCharacterisationAnalysisResult),
							gtParameters.DetermineUseOfPeaksParameters);
					}

					// Compensation depends only on the theoretical histogram, so it can run even
					// when peak characterisation failed.
					if (gtAnalysisMethodResult.CreateTheoreticalHistogramResult != null)
					{
						gtAnalysisMethodResult.CompensateTheoreticalHistogramResult = CompensateTheoreticalHistogramAnalysis.Calculate(
							new CompensateTheoreticalHistogramInData(gtAnalysisMethodResult.CreateTheoreticalHistogramResult.TheoreticalHistogram),
							gtParameters.CompensateTheoreticalHistogramParameters);
					}

					// Scaling combines the compensated histogram, the measured peaks and the scale
					// peaks chosen by the peak-usage step.
					if (gtAnalysisMethodResult.CompensateTheoreticalHistogramResult != null &&
						gtAnalysisMethodResult.PeakCharacterisationAnalysisResult != null &&
						gtAnalysisMethodResult.DetermineUseOfPeaksResult != null)
					{
						gtAnalysisMethodResult.ComputeScaleAndDropOffResult = ComputeScaleAndDropOffAnalysis.Calculate(
							new ComputeScaleAndDropOffInData(
								gtAnalysisMethodResult.CompensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram,
								gtAnalysisMethodResult.PeakCharacterisationAnalysisResult,
								gtAnalysisMethodResult.DetermineUseOfPeaksResult.ScalePeaks),
							gtParameters.ComputeScaleAndDropOffParameters);
					}

					// The genotypes are called on the histogram scaled by the previous step.
					if (gtAnalysisMethodResult.ComputeScaleAndDropOffResult != null &&
						gtAnalysisMethodResult.PeakCharacterisationAnalysisResult != null)
					{
						gtAnalysisMethodResult.GenotypeCalculationResult = GenotypeCalculationAnalysis.Calculate(
							new GenotypeCalculationInData(
								gtAnalysisMethodResult.ComputeScaleAndDropOffResult.CompensatedTheoreticalHistogram,
								gtAnalysisMethodResult.PeakCharacterisationAnalysisResult),
							gtParameters.GenotypeCalculationParameters);
					}

					if (gtAnalysisMethodResult.GenotypeCalculationResult != null &&
						gtAnalysisMethodResult.MeasureBaseLineAnalysisResult != null &&
						gtAnalysisMethodResult.PeakCharacterisationAnalysisResult != null &&
						gtAnalysisMethodResult.ComputeScaleAndDropOffResult != null &&
						gtAnalysisMethodResult.DetermineUseOfPeaksResult != null)
					{
						// Quality is judged against the histogram returned by genotype calculation
						// and needs every earlier signal-side result; if any of the five is null,
						// this step is skipped.
						gtAnalysisMethodResult.CalculateQualityResult = GTCalculateQualityAnalysis.Calculate(
							new GTCalculateQualityInData(
								analysisMethodInData,
								gtAnalysisMethodResult.GenotypeCalculationResult.TheoreticalHistogram,
								gtAnalysisMethodResult.MeasureBaseLineAnalysisResult,
								gtAnalysisMethodResult.PeakCharacterisationAnalysisResult,
								gtAnalysisMethodResult.ComputeScaleAndDropOffResult,
								gtAnalysisMethodResult.DetermineUseOfPeaksResult),
							gtParameters.GTCalculateQualityParameters);
					}

					if (gtParameters.PeakStatistics && gtAnalysisMethodResult.PeakCharacterisationAnalysisResult != null &&
						gtAnalysisMethodResult.CreateTheoreticalHistogramResult != null)
					{
						// Uses the uncompensated theoretical histogram and the total quality for
						// indices (0, 0). The A-peak factor is read back from the compensation
						// parameters, and the step's return value is not stored on the result.
						VarPosPeakStatisticsAnalysis.Calculate(
							new VarPosPeakStatisticsInData(
								gtAnalysisMethodResult.CreateTheoreticalHistogramResult.TheoreticalHistogram,
								gtAnalysisMethodResult.GetTotalQuality(0, 0),
								gtAnalysisMethodResult.PeakCharacterisationAnalysisResult),
							new PeakStatisticsParameters(gtParameters.RunName, gtParameters.WellNr,
								gtParameters.CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor));
					}
				}
				else
				{
					return null;
				}
			}
			catch (PyroSmartException ex)
			{
				// Only PyroSmartException is caught here. Results stored before the failing step
				// stay on the returned object, and other exception types propagate to the caller.
				HandleAnalysisException(gtAnalysisMethodResult, ex);
			}
			// Reached both after a full run and after a handled exception, so a returned result
			// does not by itself mean that every step ran.
			return gtAnalysisMethodResult;
		}
		/// <summary>
		/// Method version getter
		/// </summary>
		Version IAnalysisMethod.Version { get { return base.Version; } }
		#endregion
	}
}
