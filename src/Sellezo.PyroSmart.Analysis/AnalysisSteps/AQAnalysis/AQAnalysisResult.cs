using System;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// Result of an AQ analysis
    /// </summary>
    [Serializable]
    public class AQAnalysisResult : PolymorphismAnalysisResult, IAQAnalysisResult
    {
    
        #region Constructors
        /// <summary>
        /// Empty constructor
        /// </summary>
        public AQAnalysisResult()
        {
            // Never leaves FrequencyResult null, even with the parameterless constructor.
            FrequencyResult = new FrequencyResult();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frequencyResult">The frequency result.</param>
        public AQAnalysisResult(FrequencyResult frequencyResult)
            : this()
        {
            // A null argument here replaces the default set by this().
            FrequencyResult = frequencyResult;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frequencyResult">The frequency result.</param>
        /// <param name="scaleFactor">The scale factor for the AQ polymorphism</param>
        public AQAnalysisResult(FrequencyResult frequencyResult, double scaleFactor)
            : this()
        {
            FrequencyResult = frequencyResult;
            // ScaleFactor is declared in the base result; only this constructor sets it.
            ScaleFactor = scaleFactor;
        }

        #endregion

        #region Implementation of IAQAnalysisResult
        /// <summary>
        /// Scale factor
        /// </summary>
        double IAQAnalysisResult.ScaleFactor
        {
            get { return ScaleFactor; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The frequency result of the polymorphism
        /// </summary>
        public FrequencyResult FrequencyResult { get; protected set; }
        /// <summary>
        /// Empty property
        /// </summary>
        public static new AQAnalysisResult Empty
        {
            get
            {
                // Returns a new instance on every access, so changes to one Empty result never
                // reach another.
                return new AQAnalysisResult();
            }
        }
        #endregion

        /// <summary>
        /// The hash comes from the base result while Equals compares only FrequencyResult, so two
        /// equal results may hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equal when both are AQ results and their FrequencyResult compares equal with ==; scale
        /// factor and quality are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            AQAnalysisResult o = obj as AQAnalysisResult;
            if (o != null)
            {
                return FrequencyResult == o.FrequencyResult;
            }
            return false;
        }


    }
}
