using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// Parameters of <see cref="CpGDetermineUseOfPeaksAnalysis"/>.
    /// </summary>
    public class CpGDetermineUseOfPeaksParameters : DetermineUseOfPeaksParameters
    {
        public CpGDetermineUseOfPeaksParameters(ICpGDetermineUseOfPeaksDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
            ForwardBisulfiteControl = defaultParameters.ForwardBisulfiteControl;
            ReverseBisulfiteControl = defaultParameters.ReverseBisulfiteControl;
            ForwardBisulfiteControlPosition = defaultParameters.ForwardBisulfiteControlPosition;
            ReverseBisulfiteControlPosition = defaultParameters.ReverseBisulfiteControlPosition;
        }

        public char ForwardBisulfiteControl { get; private set; }

        public char ReverseBisulfiteControl { get; private set; }

        public char ForwardBisulfiteControlPosition { get; private set; }

        public char ReverseBisulfiteControlPosition { get; private set; }

        /// <summary>
        /// Gets or sets the bisulfite treatment controls the user chose, one flag per
        /// dispensation; null to determine them.
        /// </summary>
        public bool[] UserDefinedBisulfiteControls { get; set; }
    }
}
