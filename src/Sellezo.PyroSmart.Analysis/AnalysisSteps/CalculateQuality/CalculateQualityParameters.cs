using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality
{
    /// <summary>
    /// One mutable set of quality-check settings, filled from a default-value provider. The same
    /// object serves as warning limits and as pyrogram analysis parameters.
    /// </summary>
    public class CalculateQualityParameters : IAnalysisStepParameters, IPyrogramWarningLimits, IPyrogramAnalysisParameters
    {
        /// <summary>
        /// These five peak-detection values are readonly and have no setters, so they stay fixed
        /// once the constructor has run.
        /// </summary>
        private readonly int m_integrationInterval;
        private readonly int m_stopMoment;
        private readonly double m_minNoiseFactorType1;
        private readonly double m_minNoiseFactorType2;
        private readonly double m_minHeightFactor;
        /// <summary>
        /// The limits and ignore flags below have setters, so callers can change them after
        /// construction.
        /// </summary>
        private double m_missingPeaksInCycleDetectionLimit;
        private double m_substratePeakSNLimit;
        private ValuePair<double, double> m_substratePeaksLimits;
        private ValuePair<double, double> m_meanPeakWidthLimits;
        private ValuePair<double, double> m_dispensationErrorLimits;
        private ValuePair<double, double> m_missingPeaksInCycleLimits;
        private ValuePair<double, double> m_overallBaselineDriftLimits;
        private bool m_ignoreHighPreSequencingSignal;
        private bool m_saveIgnoredWarnings;
        private bool m_ignoreLowSignalToNoiseRatio;
        private bool m_ignoreInitialBaselineDrift;
        private bool m_ignorePossibleDispensationErrors;
        private bool m_ignoreWidePeaks;

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="defaultValues" type="ICalculateQualityDefaultParameterProvider">
        /// <para>
        /// The underlying default values provider.
        /// </para>
        /// </param>
        public CalculateQualityParameters(ICalculateQualityDefaultParameterProvider defaultValues)
        {
            // Each value is read from the provider once. The provider is not kept, so later
            // changes to it are not seen here. A null provider throws a NullReferenceException
            // here, before any field is set.
            m_integrationInterval = defaultValues.IntegrationInterval;
            m_stopMoment = defaultValues.StopMoment;
            m_minNoiseFactorType1 = defaultValues.MinNoiseFactorType1;
            m_minNoiseFactorType2 = defaultValues.MinNoiseFactorType2;
            m_minHeightFactor = defaultValues.MinHeightFactor;
            m_missingPeaksInCycleDetectionLimit = defaultValues.MissingPeaksInCycleDetectionLimit;
            m_substratePeakSNLimit = defaultValues.SubstratePeakSNLimit;
            m_substratePeaksLimits = defaultValues.SubstratePeaksLimits;
            m_meanPeakWidthLimits = defaultValues.MeanPeakWidthLimits;
            m_dispensationErrorLimits = defaultValues.DispensationErrorLimits;
            m_missingPeaksInCycleLimits = defaultValues.MissingPeaksInCycleLimits;
            m_overallBaselineDriftLimits = defaultValues.OverallBaselineDriftLimits;
            m_ignoreHighPreSequencingSignal = defaultValues.IgnoreHighPreSequencingSignal;
            m_saveIgnoredWarnings = defaultValues.SaveIgnoredWarnings;
            m_ignoreLowSignalToNoiseRatio = defaultValues.IgnoreLowSignalToNoiseRatio;
            m_ignoreInitialBaselineDrift = defaultValues.IgnoreInitialBaselineDrift;
            m_ignorePossibleDispensationErrors = defaultValues.IgnorePossibleDispensationErrors;
            m_ignoreWidePeaks = defaultValues.IgnoreWidePeaks;
            // RluCutoffLimits has no backing field of its own; it is stored in the auto-property.
            RluCutoffLimits = defaultValues.RluCutoffLimits;
        }

        /// <summary>
        /// Is the signal to noise ratio considered to be too low.
        /// </summary>
        public double SubstratePeakSNLimit
        {
            // Any double is stored as given, with no range check, so negative values or NaN are
            // kept too.
            get { return m_substratePeakSNLimit; }
            set { m_substratePeakSNLimit = value; }
        }

        /// <summary>
        /// Lower and upper limit for this check.
        /// </summary>
        public ValuePair<double, double> SubstratePeaksLimits
        {
            // The setters below replace the whole pair and do not check that the lower limit is at
            // most the upper limit.
            get { return m_substratePeaksLimits; }
            set { m_substratePeaksLimits = value; }
        }

        /// <summary>
        /// Lower and upper limit for this check.
        /// </summary>
        public ValuePair<double, double> MeanPeakWidthLimits
        {
            get { return m_meanPeakWidthLimits; }
            set { m_meanPeakWidthLimits = value; }
        }

        /// <summary>
        /// Lower and upper limit for this check.
        /// </summary>
        public ValuePair<double, double> DispensationErrorLimits
        {
            get { return m_dispensationErrorLimits; }
            set { m_dispensationErrorLimits = value; }
        }

        /// <summary>
        /// Lower and upper limit for this check.
        /// </summary>
        public ValuePair<double, double> MissingPeaksInCycleLimits
        {
            get { return m_missingPeaksInCycleLimits; }
            set { m_missingPeaksInCycleLimits = value; }
        }
        
        /// <summary>
        /// Lower and upper limit for this check.
        /// </summary>
        public ValuePair<double, double> OverallBaselineDriftLimits
        {
            get { return m_overallBaselineDriftLimits; }
            set { m_overallBaselineDriftLimits = value; }
        }

        /// <summary>
        /// Lower and upper limit for this check.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            // Unlike the other limits, this pair uses an auto-property, so code inside the class
            // must go through the property.
            get;
            set;
        }

        /// <summary>
        /// Value for missing peaks in cycle detection to mark start of inhibition.
        /// </summary>
        public double MissingPeaksInCycleDetectionLimit
        {
            // This value is separate from MissingPeaksInCycleLimits and is set on its own.
            get { return m_missingPeaksInCycleDetectionLimit; }
            set { m_missingPeaksInCycleDetectionLimit = value; }
        }

        #region IPyrogramAnalysisParameters Members

        /// <copydoc cref="IPyrogramAnalysisParameters.IntegrationInterval" />
        public int IntegrationInterval
        {
            // Getter only: this value can change only by building a new object from a provider.
            get { return m_integrationInterval; }
        }

        /// <copydoc cref="IPyrogramAnalysisParameters.StopMoment" />
        public int StopMoment
        {
            get { return m_stopMoment; }
        }

        /// <copydoc cref="IPyrogramAnalysisParameters.MinNoiseFactorType1" />
        public double MinNoiseFactorType1
        {
            get { return m_minNoiseFactorType1; }
        }

        /// <copydoc cref="IPyrogramAnalysisParameters.MinNoiseFactorType2" />
        public double MinNoiseFactorType2
        {
            get { return m_minNoiseFactorType2; }
        }

        /// <copydoc cref="IPyrogramAnalysisParameters.MinHeightFactor" />
        public double MinHeightFactor
        {
            get { return m_minHeightFactor; }
        }

        #endregion

        #region IPyrogramWarningLimits Members

        /// <summary>
        /// Gets/sets the ignore If pre-sequencing signal is high setting.
        /// </summary>
        public bool IgnoreHighPreSequencingSignal
        {
            // Each ignore flag is independent of its limits. Setting it leaves the stored limit
            // values unchanged.
            get { return m_ignoreHighPreSequencingSignal; }
            set { m_ignoreHighPreSequencingSignal = value; }
        }

        /// <summary>
        /// Gets/sets the save ignored warnings setting.
        /// </summary>
        public bool SaveIgnoredWarnings
        {
            get { return m_saveIgnoredWarnings; }
            set { m_saveIgnoredWarnings = value; }
        }

        /// <summary>
        /// Gets/sets the Ignore low signal-to-noise ratio setting.
        /// </summary>
        public bool IgnoreLowSignalToNoiseRatio
        {
            get { return m_ignoreLowSignalToNoiseRatio; }
            set { m_ignoreLowSignalToNoiseRatio = value; }
        }

        /// <summary>
        /// Gets/sets the Ignore initial baseline drift setting.
        /// </summary>
        public bool IgnoreInitialBaselineDrift
        {
            get { return m_ignoreInitialBaselineDrift; }
            set { m_ignoreInitialBaselineDrift = value; }
        }

        /// <summary>
        /// Gets/sets the ignore possible dispensation errors setting.
        /// </summary>
        public bool IgnorePossibleDispensationErrors
        {
            get { return m_ignorePossibleDispensationErrors; }
            set { m_ignorePossibleDispensationErrors = value; }
        }

        /// <summary>
        /// Gets/sets the ignore wide peaks setting.
        /// </summary>
        public bool IgnoreWidePeaks
        {
            get { return m_ignoreWidePeaks; }
            set { m_ignoreWidePeaks = value; }
        }

        #endregion
    }
}
