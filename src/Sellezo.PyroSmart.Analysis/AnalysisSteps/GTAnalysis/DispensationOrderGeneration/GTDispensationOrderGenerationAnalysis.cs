using System;
using System.Collections.Generic;
using System.Linq;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.Structure.Constraints;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// Adds the preferred blank order, read once from the default provider at construction.
    /// </summary>
    public class GTDispensationOrderGenerationParameters : DispensationOrderGenerationParameters
    {
        public GTDispensationOrderGenerationParameters(IGTDispensationOrderGenerationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
            PreferredBlankOrder = defaultParameters.PreferredBlankOrder;
        }

        public string PreferredBlankOrder
        {
            get;
            set;
        }
    }

    public class GTDispensationOrderGenerationAnalysis : DispensationOrderGenerationAnalysis
    {
        public GTDispensationOrderGenerationAnalysis() { }

        public GTDispensationOrderGenerationResult Calculate(GTDispensationOrderGenerationInData inData, GTDispensationOrderGenerationParameters parameters)
        {
            List<string> dispList;
            string returnDispOrder = base.GenerateDispOrder(inData.SequenceToAnalyze, out dispList, parameters);
            return new GTDispensationOrderGenerationResult(returnDispOrder, dispList);
        }

        /// <summary>
        /// Repeats the previous base once a stretch reaches the double-dispensation multiplicity
        /// limit. Otherwise the base's suggestion is kept.
        /// </summary>
        protected override char ApplyHomopolymerRule(int nrOfIncorporatedBases, char previousDispensation, char initialSuggestion, DispensationOrderGenerationParameters parameters)
        {
            char suggestion = initialSuggestion;
            if (nrOfIncorporatedBases >= parameters.MinPeakMultiplicityForDoubleDispensation)
                suggestion = previousDispensation;
            return suggestion;
        }

        /// <summary>
        /// Check for out of phase regions that may include allele stretches that could induce long regions with no dispensation
        /// </summary>
        /// <param name="sequenceToAnalyze">Sequence of the out of phase region</param>
        /// <param name="nextDispensationPosition">A position in the region</param>
        /// <param name="initialSuggestion">The proposed initial dispensation</param>
        /// <returns>A bonus dispensation in order to avoid long stretches with no dispensation</returns>
        protected override char ApplyOutOfPhaseRule(Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion)
        {
            char suggestion = initialSuggestion;

            // Determine if an InDel is ahead of this position
            if (nextDispensationPosition.SubSequenceIndex < sequenceToAnalyze.SubSequences.Count - 1 &&
                sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex] is InDel)
            {
                var inDel = sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex] as InDel;
                var nextSubSeq = sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex + 1] as ConservedSequence;
                // Only a homopolymer InDel followed by a non-empty conserved stretch is considered
                // for a bonus dispensation.
                if (nextSubSeq != null && inDel.IsHomopolymer() && nextSubSeq.Length > 0)
                {
                    // Get the position after the deletion (at corresponding to a position in the next conserved region)
                    var nextActPos = new SequencePosition(nextDispensationPosition.SubSequenceIndex + 1, 0);
                    if (nextActPos != null)
                    {
                        // The dispensation base is the next base in this conserved region
                        char nextChar = nextSubSeq[0];
                        // Collect the sequence starting from the base that would be dispensed as bonus
                        Sequence seq = sequenceToAnalyze.SubSequence(nextActPos);
                        // Set the new sequence in the combintinator and dispensate the bonus base
                        AlleleCombinations aaNext = new AlleleCombinations(seq);
                        aaNext.Dispensate(nextChar);
                        // Find the position after this dispensation
                        var aftPos = seq.GetNextPosition(aaNext.GetFurthestAllelePosition());
                        // Collect the sequence starting from that position
                        Sequence seqNextFromAft = seq.SubSequence(aftPos);

                        // Determine if this part of the sequence will result in an infeasible dispensation order later on
                        bool performBonusDispensation = false;
                        // A bonus is only possible when dispensing the next conserved base leaves
                        // a single allele and more than one base of sequence follows.
                        if (aaNext.Alleles.Count == 1 && seqNextFromAft.Length > 1)
                        {
                            var nextBases = seqNextFromAft.SubSequences[0].Alleles;
                            performBonusDispensation = true;
                            foreach (string allele in inDel.Alleles)
                            {
                                if (allele.Length > 0)
                                {
                                    foreach (string nb in nextBases)
                                    {
                                        AlleleCombinations aaSimulNext = new AlleleCombinations(seqNextFromAft);
                                        aaSimulNext.Dispensate(allele[0]);
                                        var p = aaSimulNext.GetFurthestAllelePosition();
                                        // If dispensing any InDel allele's first base moves past
                                        // the first subsequence of the following stretch, the
                                        // bonus is dropped. The order already progresses without
                                        // it.
                                        if (p != null && p.SubSequenceIndex > 0)
                                        {
                                            performBonusDispensation = false;
                                        }
                                    }
                                }
                            }
                        }
                        if (performBonusDispensation)
                        {
                            suggestion = nextChar;
                        }
                    }
                }            
            }

            return suggestion;
        }

        /// <summary>
        /// The genotyping order rule never changes the suggestion.
        /// </summary>
        protected override char ApplyOrderRule(Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion)
        {
            return initialSuggestion;
        }

        /// <summary>
        /// Requires the genotyping parameter type, since only it carries PreferredBlankOrder. Any
        /// other type throws DispensationOrderException.
        /// </summary>
        protected override string GetPreferredBlankOrder(TheoreticalHistogram theoreticalHistogram, DispensationOrderGenerationParameters parameters)
        {
            GTDispensationOrderGenerationParameters gtParameters = parameters as GTDispensationOrderGenerationParameters;
            if (gtParameters == null)
            {
                throw new DispensationOrderException(ExceptionMessages.WrongParamToDispOrder);
            }
            return gtParameters.PreferredBlankOrder;
        }

        /// <summary>
        /// Goes through a variable region and returns all bases that are the first base of any allele
        /// </summary>
        /// <param name="variableRegion">The variable region to check</param>
        /// <returns>An array of chars containing the first chars of all alleles</returns>
        protected override char[] GetAvoidedBlanks(SequenceRegion variableRegion)
        {
            return GetFirstBasesInAllAlleles(variableRegion.Alleles);
        }

        public override bool ValidateDispOrder(string sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            return ValidateDispOrder(new Sequence(sequence), dispensationOrder, parameters, out error);
        }

        /// <summary>
        /// An empty sequence is checked only against order length. A non-empty one runs the full
        /// set of genotyping constraints. Analysis exceptions become a ConstraintError with no
        /// areas, and the method returns false.
        /// </summary>
        protected override bool ValidateDispOrder(Sequence sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            try
            {
                TheoreticalHistogram theoreticalHistogram = new TheoreticalHistogram(sequence, dispensationOrder);
                if (sequence.Length > 0)
                    return theoreticalHistogram.Validate(out error,
                        new GTTheoreticalHistogramConstraint(),
                        new NrOfConstantPeaksConstraint(parameters.MinimalNumberOfReferencePeaks),
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit),
                        new GTOutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                        new GTInDelOutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                        new GTInDelHomopolymerConstraint(parameters.InDelHomopolymerWarningLimit)
                    );
                return theoreticalHistogram.Validate(out error, new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit));
            }
            catch (AnalysisException e)
            {
                error = new ConstraintError(e.Message, null);
            }
            return false;
        }
    }
}
