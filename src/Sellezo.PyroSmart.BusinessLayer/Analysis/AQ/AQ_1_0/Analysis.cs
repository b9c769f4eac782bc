using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
    /// <summary>
    /// AQ (allele quantification) analysis: makes the setups of AQ wells and reads them back from
    /// a run.
    /// </summary>
    public class Analysis : BaseAnalysis
    {
        private const string _type = "AQ";
        private const int _majorVersion = 1;
        private const int _minorVersion = 0;

        /// <summary>
        /// Creates a new AQ well analysis setup for a sequence to analyze; null for a null sequence.
        /// </summary>
        public static IAQWellAnalysisSetup NewSetup(string s2a)
        {
            if (s2a == null)
            {
                return null;
            }
            return new AQWellAnalysisSetup(s2a);
        }

        /// <summary>
        /// Returns the current AQ analysis setup of a well in a run, or null when it has none.
        /// </summary>
        public static IAQWellAnalysisSetup GetWellAnalysisSetup(IRun run, int wellNr)
        {
            string note = string.Empty;
            IWellAnalysisSetup setup = run.GetWellAnalysisSetup(wellNr, Type, MajorVersion, MinorVersion, ref note);
            return setup == null ? null : new AQWellAnalysisSetup(setup.ToXMLElement());
        }

        public static string Type
        {
            get { return _type; }
        }

        public static int MajorVersion
        {
            get { return _majorVersion; }
        }

        public static int MinorVersion
        {
            get { return _minorVersion; }
        }
    }
}
