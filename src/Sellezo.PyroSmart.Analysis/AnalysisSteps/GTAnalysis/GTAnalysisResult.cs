/*
 * Holds the genotype outcome of an analysis together with a scale factor. Equality and hashing are
 * based on the identity of the held GenotypeResult object.
 */
using System;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis
{
    [Serializable]
    public class GTAnalysisResult : PolymorphismAnalysisResult, IGTAnalysisResult
    {
        public GTAnalysisResult()
            : base()
        {
            GenotypeResult = new GenotypeResult();
            // Only this constructor sets ScaleFactor to NaN; the one-argument constructor leaves
            // it unassigned.
            ScaleFactor = Double.NaN;
        }

        public GTAnalysisResult(GenotypeResult genotypeResult)
            : base()
        {
            GenotypeResult = genotypeResult;
        }

        public GTAnalysisResult(GenotypeResult genotypeResult, double scaleFactor)
            : base()
        {
            GenotypeResult = genotypeResult;
            ScaleFactor = scaleFactor;
        }

        /// <summary>
        /// Each read builds a fresh instance, so two Empty values are not Equal: each has its own
        /// GenotypeResult, and the comparison is by reference.
        /// </summary>
        public static GTAnalysisResult Empty
        {
            get
            {
                return new GTAnalysisResult();
            }
        }

        public override int GetHashCode()
        {
            return GenotypeResult == null ? 0 : GenotypeResult.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            GTAnalysisResult other = obj as GTAnalysisResult;
            // GenotypeResult defines no == operator, so this compares references, which matches
            // GetHashCode using that object's default hash. Two results holding separate
            // GenotypeResult objects with the same genotype string are therefore not equal.
            return other != null && other.GenotypeResult == GenotypeResult;
        }

        public GenotypeResult GenotypeResult { get; set; }

        /// <summary>
        /// Exposes the ScaleFactor value read-only to callers that hold the object as
        /// IGTAnalysisResult.
        /// </summary>
        double IGTAnalysisResult.ScaleFactor { get { return ScaleFactor; } }
    }
}
