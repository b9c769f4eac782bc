/*
 * Holds one parameter object per AQ analysis step, plus run-level settings, which
 * AQAnalysisMethod.Run reads through IAQAnalysisMethodParameters. The constructor builds most step
 * objects from a single IAQDefaultParameterProvider. The write-only members of
 * ISetAQAnalysisMethodParameters do not store anything of their own; they write straight into the
 * step object that is current at the time. Replacing a step object through its property after such
 * a call therefore drops the value that was written.
 */
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;


using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
	/// <summary>
	///     Class to keep AQ Analysis method parameters.
	/// </summary>
	public class AQAnalysisParameters : ISetAQAnalysisMethodParameters, IAQAnalysisMethodParameters, IAnalysisMethodParameters
	{
		/// <summary>
		/// Stays 0 until set; Run passes it with RunName into the peak statistics parameters.
		/// </summary>
		private int m_wellNr;

		private MeasureBaseLineParameters m_measureBaseLineParameters;
		private PeakCharacterisationParameters m_peakCharacterisationParameters;
		private DetermineUseOfPeaksParameters m_determineUseOfPeaksParameters;

		/// <summary>
		/// The constructor does not set this object, so it holds null until the property is
		/// assigned, and Run passes it as-is to the AQ histogram step.
		/// </summary>
		private CreateTheoreticalHistogramParameters m_createTheoreticalHistogramParameters;
		private ComputeScaleAndDropOffParameters m_computeScaleAndDropOffParameters;
		private CompensateTheoreticalHistogramParameters m_compensateTheoreticalHistogramParameters;
		private FrequencyCalculationParameters m_frequencyCalculationParameters;
		private AQCalculateQualityParameters m_aqCalculateQualityParameters;

		/// <summary>
		/// Seeded from the default provider. When true, Run clears UserDefinedQualityPeaks on the
		/// shared use-of-peaks object and also runs peak statistics.
		/// </summary>
		private bool m_peakStatistics;
		/// <summary>
		/// Starts as an empty string rather than null, and nothing in the constructor changes it.
		/// </summary>
		private string m_runName = string.Empty;

		/// <summary>
		/// Unlike the other step objects, this one comes from its parameterless constructor rather
		/// than from the defaults. AnalyzePolymorphismIndices writes into this instance.
		/// </summary>
		private ParseSequenceParameters m_parseSequenceParameters = new ParseSequenceParameters();

		/// <summary>
		/// AQAnalysisParameters constructor. Used to intitialze from default parameter provider.
		/// </summary>
		/// <param name="defaultParameters">
		/// Parameter provider containing default parameter setting for AQ Analysis
		/// </param>
		public AQAnalysisParameters(IAQDefaultParameterProvider defaultParameters)
		{
			// Every step object receives the same provider, so all of them start from one
			// consistent set of defaults.
			m_measureBaseLineParameters =
				new MeasureBaseLineParameters(defaultParameters);
			m_peakCharacterisationParameters =
				new PeakCharacterisationParameters(defaultParameters);
			m_determineUseOfPeaksParameters =
				new DetermineUseOfPeaksParameters(defaultParameters);
			m_computeScaleAndDropOffParameters =
				new ComputeScaleAndDropOffParameters(defaultParameters);
			m_compensateTheoreticalHistogramParameters =
				new CompensateTheoreticalHistogramParameters(defaultParameters);
			m_aqCalculateQualityParameters =
				new AQCalculateQualityParameters(defaultParameters);
			m_frequencyCalculationParameters =
				new FrequencyCalculationParameters(defaultParameters);
			m_peakStatistics = defaultParameters.PeakStatistics;

		}
		/// <summary>
		///     Measure baseline parameters
		/// </summary>
		public MeasureBaseLineParameters MeasureBaseLineParameters
		{
			get { return m_measureBaseLineParameters; }
			set { m_measureBaseLineParameters = value; }
		}

		/// <summary>
		///     Peak characterization step parameters
		/// </summary>
		public PeakCharacterisationParameters PeakCharacterisationParameters
		{
			get { return m_peakCharacterisationParameters; }
			set { m_peakCharacterisationParameters = value; }
		}

		/// <summary>
		///     Parse sequence step parameters
		/// </summary>
		public ParseSequenceParameters ParseSequenceParameters
		{
			get { return m_parseSequenceParameters; }
			set { m_parseSequenceParameters = value; }
		}

		/// <summary>
		///     Determine peak usage parameters
		/// </summary>
		public DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters
		{
			get { return m_determineUseOfPeaksParameters; }
			set { m_determineUseOfPeaksParameters = value; }
		}

		/// <summary>
		///     Calculate theoretical histogram parameters
		/// </summary>
		public CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters
		{
			get { return m_createTheoreticalHistogramParameters; }
			set { m_createTheoreticalHistogramParameters = value; }
		}

		/// <summary>
		///     Compute scale and drop off parameters
		/// </summary>
		public ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters
		{
			get { return m_computeScaleAndDropOffParameters; }
			set { m_computeScaleAndDropOffParameters = value; }
		}

		/// <summary>
		///     Compensate theoretical histogram parameters
		/// </summary>
		public CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters
		{
			get { return m_compensateTheoreticalHistogramParameters; }
			set { m_compensateTheoreticalHistogramParameters = value; }
		}

		/// <summary>
		///     Frequency calculation parameters
		/// </summary>
		public FrequencyCalculationParameters FrequencyCalculationParameters
		{
			get { return m_frequencyCalculationParameters; }
			set { m_frequencyCalculationParameters = value; }
		}

		/// <summary>
		///     Calculate quality parameters
		/// </summary>
		public AQCalculateQualityParameters AQCalculateQualityParameters
		{
			get { return m_aqCalculateQualityParameters; }
			set { m_aqCalculateQualityParameters = value; }
		}

		/// <summary>
		///     Peak statistics parameter
		/// </summary>
		public bool PeakStatistics
		{
			get { return m_peakStatistics; }
			set { m_peakStatistics = value; }
		}

		/// <summary>
		///     Run name parameter
		/// </summary>
		public string RunName
		{
			get { return m_runName; }
			set { m_runName = value; }
		}
		/// <summary>
		///     Well number parameter
		/// </summary>
		public int WellNr
		{
			get { return m_wellNr; }
			set { m_wellNr = value; }
		}

		#region ISetAQAnalysisMethodParameters Members

		/// <summary>
		///     Sets AnalyzePolymorphism array
		/// </summary>
		public int[] AnalyzePolymorphismIndices
		{
			// Writes into the current parse object; assigning ParseSequenceParameters afterwards
			// replaces the object and loses these indices.
			set { m_parseSequenceParameters.AnalyzePolymorphismIndexes = value; }
		}

		/// <summary>
		///     Sets reduce A peak factor
		/// </summary>
		public double APeakReductionFactor
		{
			// One value feeds both compensation and quality. Run also reads the compensation copy
			// for peak statistics, so setting it here keeps all three in agreement.
			set
			{
				// Both targets must already exist; this relies on the constructor having created
				// both step objects.
				m_compensateTheoreticalHistogramParameters.APeakAdjustmentFactor = value;
				m_aqCalculateQualityParameters.APeakReductionFactor = value;
			}
		}

		public bool[] UserDefinedQualityPeaks
		{
			// Run overwrites this with null when PeakStatistics is true, so a value set here takes
			// effect only when peak statistics are off.
			set { m_determineUseOfPeaksParameters.UserDefinedQualityPeaks = value; }
		}

		public bool[] UserDefinedScalePeaks
		{
			// Goes into the same use-of-peaks object whose ScalePeaks selection Run passes into
			// the scale and drop-off step.
			set { m_determineUseOfPeaksParameters.UserDefinedScalePeaks = value; }
		}

		public bool SaveIgnoredWarnings
		{
			// This and the members up to PatternDeviationStringencyLevel all forward into the
			// quality step's object and are read only when Run reaches the quality step.
			set { m_aqCalculateQualityParameters.SaveIgnoredWarnings = value; }
		}

		public bool IgnoreHighPreSequencingSignal
		{
			set { m_aqCalculateQualityParameters.IgnoreHighPreSequencingSignal = value; }
		}

		public bool IgnoreInitialBaselineDrift
		{
			set { m_aqCalculateQualityParameters.IgnoreInitialBaselineDrift = value; }
		}

		public bool IgnoreLowSignalToNoiseRatio
		{
			set { m_aqCalculateQualityParameters.IgnoreLowSignalToNoiseRatio = value; }
		}

		public bool IgnorePossibleDispensationErrors
		{
			set { m_aqCalculateQualityParameters.IgnorePossibleDispensationErrors = value; }
		}

		public bool IgnoreWidePeaks
		{
			set { m_aqCalculateQualityParameters.IgnoreWidePeaks = value; }
		}

		/// <summary>
		/// Stored as a pair of doubles on the quality parameters; this member does not check the
		/// order or range of the two values.
		/// </summary>
		public ValuePair<double, double> RluCutoffLimits
		{
			set { m_aqCalculateQualityParameters.RluCutoffLimits = value; }
		}

		public StringencyValue NormalizationDeviationStringencyLevel
		{
			set { m_aqCalculateQualityParameters.NormalizationDeviationStringencyLevel = value; }
		}

		public StringencyValue PatternDeviationStringencyLevel
		{
			set { m_aqCalculateQualityParameters.PatternDeviationStringencyLevel = value; }
		}

		/// <summary>
		///     Sets non specific signal substraction percentage
		/// </summary>
		public double[] NonSpecificSignalSubstraction
		{
			// Forwarded into the compensation object, which Run uses before scaling, so it affects
			// every step from scale and drop-off onward.
			set { m_compensateTheoreticalHistogramParameters.NonspecificSignalSubtraction = value; }
		}
		#endregion
	}
}
