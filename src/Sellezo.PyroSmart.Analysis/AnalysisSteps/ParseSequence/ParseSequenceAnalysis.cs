using System;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence
{
    /// <summary>
    /// Parses the sequence to analyze (bases, IUPAC codes, SNPs "A/G", InDels "[AT]" and
    /// haplotypes "(AC)/(GT)") into a Sequence and marks which of its polymorphisms to analyze.
    /// </summary>
    public class ParseSequenceAnalysis : BaseAnalysisStep
    {
        public ParseSequenceAnalysis()
        {
        }

        /// <summary>
        /// Returns null when there is no sequence to parse. When AnalyzePolymorphismIndexes is set,
        /// exactly the polymorphisms at those indexes (counted from 0 in sequence order) are
        /// analyzed; otherwise each keeps its own default. An invalid sequence throws
        /// InvalidSequenceException.
        /// </summary>
        public static ParseSequenceResult Calculate(ParseSequenceInData inData, ParseSequenceParameters parameters)
        {
            if (inData.SequenceToAnalyze == null)
                return null;

            Sequence sequence = new Sequence(inData.SequenceToAnalyze);
            if (parameters != null && parameters.AnalyzePolymorphismIndexes != null)
            {
                int index = 0;
                foreach (SubSequence subSequence in sequence.SubSequences)
                {
                    Polymorphism polymorphism = subSequence as Polymorphism;
                    if (polymorphism != null)
                        polymorphism.Analyze = Array.IndexOf(parameters.AnalyzePolymorphismIndexes, index++) >= 0;
                }
            }
            return new ParseSequenceResult(sequence);
        }
    }
}
