/*
 * Runs the AQ analysis for one well and writes each step's output onto the AQAnalysisMethodResult
 * that the caller supplies. The three arguments are type-checked first. Referenced assembly
 * versions are then verified, and the steps run in a fixed order: parse sequence, AQ theoretical
 * histogram, baseline, peak characterisation, use of peaks, histogram compensation, scale and
 * drop-off, frequency, quality, and optionally peak statistics. A step runs only when the earlier
 * results it reads are non-null, so one missing result skips the steps that depend on it while
 * independent steps still run. Empty input returns null, and a caught PyroSmartException yields
 * the partly filled result.
 */
using System;
using System.Reflection;

using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.Structures;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
	/// <summary>
	/// AQAanalysisMethod class is meant to calculate AQAnalysis.
	/// </summary>
	public class AQAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
	{
		/// <summary>
		/// Constructor initializes method name and method version
		/// </summary>
		public AQAnalysisMethod()
			: base()
		{
			// Name and version both come from the assembly that contains this class, not from the
			// caller's assembly.
			m_name = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
			m_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

			// Each of the five listed assembly names is paired with the value of Version at
			// construction time, so all of them are expected at the same version as this method.
			m_requiredAssemblyVersions.Add("PyroSmartAnalysis", Version);
			m_requiredAssemblyVersions.Add("InitialAnalysisSteps", Version);
			m_requiredAssemblyVersions.Add("GeneralAnalysisSteps", Version);
			m_requiredAssemblyVersions.Add("VariablePositionAnalysisSteps", Version);
			m_requiredAssemblyVersions.Add("AQAnalysisSteps", Version);
		}
		#region IAnalysisMethods Members
		/// <summary>
		/// Runs AQ analysis
		/// </summary>
		/// <param name="analysisMethodInData">Analysis method in data containing quick info which is needed for calculating AQAanalysis</param>
		/// <param name="analysisMethodParameters">AQ analysis parameters</param>
		/// <param name="analysisMethodResult">Analysys method result to be filled up</param>
		/// <returns>An AQAnalysisMethodResult object that holds the result from running the AQ analysis </returns>
		/// <exception cref="PyroSmartAnalysisException">Wrong in data type in AQ analysis method</exception>
		/// <exception cref="PyroSmartAnalysisException">Wrong parameter type in AQ analysis method</exception>
		public IAnalysisMethodResult Run(IAnalysisMethodInData analysisMethodInData,
										 IAnalysisMethodParameters analysisMethodParameters,
										 IAnalysisMethodResult analysisMethodResult)
		{
			AQAnalysisMethodResult aqAnalysisMethodResult;
			ITheoreticalDataProvider GenericInData;
			IAQAnalysisMethodParameters aqParameters;

			// These checks sit outside the try block, so a wrong argument type is thrown to the
			// caller and is never passed to HandleAnalysisException.
			if (!(analysisMethodResult is AQAnalysisMethodResult))
			{
				throw new PyroSmartAnalysisException(
					"Wrong in data type (" + analysisMethodResult.GetType().ToString() + ") in AQ analysis method");
			}
			if (!(analysisMethodInData is ITheoreticalDataProvider))
			{
				throw new PyroSmartAnalysisException(
													  "Wrong in data type (" +
													  analysisMethodInData.GetType().ToString() +
													  ") in AQ analysis method"
													  );
			}

			if (!(analysisMethodParameters is IAQAnalysisMethodParameters))
			{
				throw new PyroSmartAnalysisException(
													  "Wrong parameter type (" +
													  analysisMethodParameters.GetType().ToString() +
													  ") in AQ analysis method"
													  );
			}

			// After the three checks above these casts cannot fail; the same objects are used
			// later under both their interface views and their cast views.
			aqAnalysisMethodResult = (AQAnalysisMethodResult)analysisMethodResult;
			GenericInData = (ITheoreticalDataProvider)analysisMethodInData;
			aqParameters = (IAQAnalysisMethodParameters)analysisMethodParameters;

			// The name and version are stamped before any step runs, so they are present even on a
			// result returned after a handled exception or on the object the caller holds when
			// null is returned.
			aqAnalysisMethodResult.AnalysisMethodVersion = Version;
			aqAnalysisMethodResult.AnalysisMethodName = Name;

			try
			{
				// This runs inside the try block, so a PyroSmartException raised by the version
				// check is recorded on the result through the catch below instead of escaping Run.
				this.VerifyAssemblyVersions(Assembly.GetExecutingAssembly().GetReferencedAssemblies());

				// All four inputs must be non-empty, otherwise Run returns null. For example, an
				// empty DispOrder string gives null even when intensities are present.
				if ((analysisMethodInData.DispMoments.Length > 0) &&
					(analysisMethodInData.DispOrder.Length > 0) &&
					(analysisMethodInData.Intensities.Length > 0) &&
					(analysisMethodInData.TimeStamps.Length > 0))
				{
					// This writes into the caller's parameter object, so the user-defined quality
					// peaks stay cleared after Run returns, not just for this run.
					if (aqParameters.PeakStatistics)
					{
						aqParameters.DetermineUseOfPeaksParameters.UserDefinedQualityPeaks = null;
					}

					// Only the parse step reads the input through the ITheoreticalDataProvider
					// view. Its ParsedS2A output feeds the AQ-specific histogram builder below.
					ParseSequenceInData tempParseSequenceInData = new ParseSequenceInData(GenericInData);
					aqAnalysisMethodResult.ParseSequenceAnalysisResult = ParseSequenceAnalysis.Calculate(tempParseSequenceInData,
																										 aqParameters.ParseSequenceParameters);

					// When parsing gives null, the histogram result keeps whatever value the
					// result object already held, and every later check on it decides what runs.
					if (aqAnalysisMethodResult.ParseSequenceAnalysisResult != null)
					{
						CreateTheoreticalHistogramInData tempCreateTheoreticalHistogramInData = new CreateTheoreticalHistogramInData(
																														analysisMethodInData,
																														aqAnalysisMethodResult.ParseSequenceAnalysisResult.
																															ParsedS2A);
						aqAnalysisMethodResult.CreateTheoreticalHistogramResult =
							CreateAQTheoreticalHistogramAnalysis.Calculate(
								tempCreateTheoreticalHistogramInData,
								aqParameters.CreateTheoreticalHistogramParameters);
					}

					// Baseline measurement does not depend on the parse or histogram branch and
					// runs even when those produced nothing.
					MeasureBaseLineInData tempMeasureBaseLineInData =
						new MeasureBaseLineInData(analysisMethodInData);
					aqAnalysisMethodResult.MeasureBaseLineAnalysisResult =
						MeasureBaseLineAnalysis.Calculate(tempMeasureBaseLineInData,
														  aqParameters.MeasureBaseLineParameters);

					// Peak characterisation needs the measured baseline, and most later steps need
					// its output.
					if (aqAnalysisMethodResult.MeasureBaseLineAnalysisResult != null)
					{
						PeakCharacterisationInData tempPeakCharacterisationInData =
							new PeakCharacterisationInData(
								analysisMethodInData,
								aqAnalysisMethodResult.MeasureBaseLineAnalysisResult);
						aqAnalysisMethodResult.PeakCharacterisationAnalysisResult =
							PeakCharacterisationAnalysis.Calculate(tempPeakCharacterisationInData,
																   aqParameters.PeakCharacterisationParameters);
					}

					// Deciding which peaks to use compares the uncompensated theoretical histogram
					// against the characterised peaks.
					if (aqAnalysisMethodResult.CreateTheoreticalHistogramResult != null &&
						aqAnalysisMethodResult.PeakCharacterisationAnalysisResult != null)
					{
						DetermineUseOfPeaksInData determineUsedPeaksInData =
							new DetermineUseOfPeaksInData(
								aqAnalysisMethodResult.CreateTheoreticalHistogramResult.TheoreticalHistogram,
								aqAnalysisMethodResult.PeakCharacterisationAnalysisResult);
						aqAnalysisMethodResult.DetermineUseOfPeaksResult =
							DetermineUseOfPeaksAnalysis.Calculate(determineUsedPeaksInData,
																  aqParameters.DetermineUseOfPeaksParameters);
					}

					// Compensation needs only the raw theoretical histogram, so it runs even when
					// peak characterisation failed.
					if (aqAnalysisMethodResult.CreateTheoreticalHistogramResult != null)
					{
						CompensateTheoreticalHistogramInData tempCompensateTheoreticalHistogramInData =
							new CompensateTheoreticalHistogramInData(
								aqAnalysisMethodResult.CreateTheoreticalHistogramResult.TheoreticalHistogram);
						aqAnalysisMethodResult.CompensateTheoreticalHistogramResult =
							CompensateTheoreticalHistogramAnalysis.Calculate(
								tempCompensateTheoreticalHistogramInData,
								aqParameters.CompensateTheoreticalHistogramParameters);
					}

					// Scale and drop-off combine the compensated histogram with the peaks and with
					// the ScalePeaks selection made by the use-of-peaks step.
					if (aqAnalysisMethodResult.CompensateTheoreticalHistogramResult != null &&
						aqAnalysisMethodResult.PeakCharacterisationAnalysisResult != null &&
						aqAnalysisMethodResult.DetermineUseOfPeaksResult != null)
					{
						ComputeScaleAndDropOffInData
							tempComputeScaleAndDropOffInData =
								new ComputeScaleAndDropOffInData(aqAnalysisMethodResult.
																	 CompensateTheoreticalHistogramResult.
																	 CompensatedTheoreticalHistogram,
																 aqAnalysisMethodResult.
																	 PeakCharacterisationAnalysisResult,
																 aqAnalysisMethodResult.DetermineUseOfPeaksResult.ScalePeaks);
						aqAnalysisMethodResult.ComputeScaleAndDropOffResult =
							ComputeScaleAndDropOffAnalysis.Calculate(
								tempComputeScaleAndDropOffInData,
								aqParameters.ComputeScaleAndDropOffParameters);
					}

					// The frequency step reads the compensated histogram from the scale and
					// drop-off result, not from the compensation result, so it cannot run unless
					// scaling succeeded.
					if (aqAnalysisMethodResult.ComputeScaleAndDropOffResult != null &&
						aqAnalysisMethodResult.PeakCharacterisationAnalysisResult != null)
					{
						FrequencyCalculationInData
							tempCalculateFrequencyInData = new FrequencyCalculationInData(aqAnalysisMethodResult.
																								ComputeScaleAndDropOffResult.
																								CompensatedTheoreticalHistogram,
																						  aqAnalysisMethodResult.
																							  PeakCharacterisationAnalysisResult);
						aqAnalysisMethodResult.FrequencyCalculationResult =
							FrequencyCalculationAnalysis.Calculate(
								tempCalculateFrequencyInData,
								aqParameters.FrequencyCalculationParameters);
					}

					// Quality needs five earlier results, and it reads the histogram carried on
					// the frequency result.
					if (aqAnalysisMethodResult.FrequencyCalculationResult != null &&
						aqAnalysisMethodResult.MeasureBaseLineAnalysisResult != null &&
						aqAnalysisMethodResult.PeakCharacterisationAnalysisResult != null &&
						aqAnalysisMethodResult.ComputeScaleAndDropOffResult != null &&
						aqAnalysisMethodResult.DetermineUseOfPeaksResult != null)
					{
						AQCalculateQualityInData tempCalculateQualityInData =
							new AQCalculateQualityInData(
								analysisMethodInData,
								aqAnalysisMethodResult.FrequencyCalculationResult.TheoreticalHistogram,
								aqAnalysisMethodResult.MeasureBaseLineAnalysisResult,
								aqAnalysisMethodResult.PeakCharacterisationAnalysisResult,
								aqAnalysisMethodResult.ComputeScaleAndDropOffResult,
								aqAnalysisMethodResult.DetermineUseOfPeaksResult
								);
						aqAnalysisMethodResult.CalculateQualityResult =
							AQCalculateQualityAnalysis.Calculate(tempCalculateQualityInData,
								                                 aqParameters.AQCalculateQualityParameters);
					}

					// This guard checks both the peak result and CreateTheoreticalHistogramResult,
					// which are read inside it. The statistics result is not stored; the call is
					// made only for what it does.
					if (aqParameters.PeakStatistics && aqAnalysisMethodResult.PeakCharacterisationAnalysisResult != null &&
						aqAnalysisMethodResult.CreateTheoreticalHistogramResult != null)
					{
						// The statistics step receives the uncompensated histogram together with
						// the total quality read back from the result after the quality step.
						VarPosPeakStatisticsInData varPosPeakStatisticsInData =
							new VarPosPeakStatisticsInData(
								aqAnalysisMethodResult.CreateTheoreticalHistogramResult.TheoreticalHistogram,
								aqAnalysisMethodResult.GetTotalQuality(0, 0),
								aqAnalysisMethodResult.PeakCharacterisationAnalysisResult);
						// Its parameters are built fresh on each run from RunName, WellNr and the
						// A-peak adjustment factor held by the compensation parameters.
						VarPosPeakStatisticsAnalysis.Calculate(varPosPeakStatisticsInData, new PeakStatisticsParameters(aqParameters.RunName,
																				aqParameters.WellNr, 
												  												aqParameters.CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor));
					}
				}
				else
				{
					return null;
				}
			}
			catch (PyroSmartException ex)
			{
				// Only PyroSmartException is caught here. Other exceptions propagate, while these
				// are recorded, and the result is returned holding the steps that completed before
				// the throw.
				HandleAnalysisException(aqAnalysisMethodResult, ex);
			}
			return aqAnalysisMethodResult;
		}
		/// <summary>
		/// Method version getter
		/// </summary>
		Version IAnalysisMethod.Version { get { return base.Version; } }
		#endregion
	}
}
