/*
 * Generates and validates AQ dispensation orders by overriding hooks of the shared
 * dispensation-order generator. Calculate runs the base GenerateDispOrder on the input sequence
 * and packages the order together with the collected messages. The overrides make a homopolymer
 * repeat the previous dispensation, leave the order suggestion unchanged, take the blank order
 * from AQ parameters, and avoid blanks equal to the first base of any allele. Validation builds a
 * theoretical histogram, checks it against AQ constraints, and turns analysis exceptions into a
 * constraint error.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    public class AQDispensationOrderGenerationAnalysis : DispensationOrderGenerationAnalysis
    {
        public AQDispensationOrderGenerationAnalysis()
        {
        }

        public AQDispensationOrderGenerationResult Calculate(AQDispensationOrderGenerationInData inData, AQDispensationOrderGenerationParameters parameters)
        {
            List<string> messages;
            string result = GenerateDispOrder(inData.SequenceToAnalyze, out messages,
                                       parameters);

            return new AQDispensationOrderGenerationResult(result, messages);
        }

        /// <summary>
        /// When the run length reaches the threshold, the previous dispensation is suggested again;
        /// below the threshold the initial suggestion stands. For example, with a threshold of 3, a
        /// run of 3 returns previousDispensation and a run of 2 returns initialSuggestion.
        /// </summary>
        protected override char ApplyHomopolymerRule(int nrOfIncorporatedBases, char previousDispensation, char initialSuggestion, DispensationOrderGenerationParameters parameters)
        {
            char suggestion = initialSuggestion;

            /* Check for homopolymers */
            if (nrOfIncorporatedBases >= parameters.MinPeakMultiplicityForDoubleDispensation)
            {
                /* The nucleotide is a homopolymer so it should be dispensed at least
                   twice at first */
                suggestion = previousDispensation;
            }

            return suggestion;
        }

        protected override char ApplyOrderRule(Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion)
        {
            char suggestion = initialSuggestion;

            // AQ does not need to check what bases follow. Always return initial suggestion            

            return suggestion;
        }

        /// <summary>
        /// Needs AQ parameters, because only they carry PreferredBlankOrder; any other parameter
        /// type throws DispensationOrderException.
        /// </summary>
        protected override string GetPreferredBlankOrder(TheoreticalHistogram theoreticalHistogram, DispensationOrderGenerationParameters parameters)
        {
            AQDispensationOrderGenerationParameters aqParameters = parameters as AQDispensationOrderGenerationParameters;
            if (aqParameters == null)
                throw new DispensationOrderException(ExceptionMessages.WrongParamToDispOrder);

            return aqParameters.PreferredBlankOrder;
        }

        /// <summary>
        /// Returns the first base of each allele in the variable region as the blanks to avoid.
        /// </summary>
        protected override char[] GetAvoidedBlanks(SequenceRegion variableRegion)
        {
            return GetFirstBasesInAllAlleles(variableRegion.Alleles);
        }

        /// <summary>
        /// Public entry point that takes plain strings; it wraps the sequence and calls the
        /// protected overload.
        /// </summary>
        public override bool ValidateDispOrder(string sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            return this.ValidateDispOrder(new Sequence(sequence), dispensationOrder, parameters, out error);
        }
        protected override bool ValidateDispOrder(Sequence sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            TheoreticalHistogram th;
            try
            {
                th = new TheoreticalHistogram(sequence, dispensationOrder);

                // An empty sequence is checked only for dispensation order length. A non-empty
                // sequence is also checked against the AQ histogram, reference peak count,
                // out-of-phase stretch and InDel homopolymer constraints.
                if (sequence.Length > 0)
                    return th.Validate(out error, new AQTheoreticalHistogramConstraint(),
                                       new NrOfConstantPeaksConstraint(parameters.MinimalNumberOfReferencePeaks),                                       
                                       new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit),
                                       new OutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                                       new InDelOutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit),
                                       new InDelHomopolymerConstraint(parameters.InDelHomopolymerWarningLimit));
                else
                    return th.Validate(out error, new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit));
            }
            catch (AnalysisException ex)
            {
                // An AnalysisException thrown while building or validating the histogram is not
                // propagated; it becomes a constraint error carrying the exception message and a
                // null second argument.
                error = new ConstraintError(ex.Message, null);
                return false;
            }

        }
    }
}
