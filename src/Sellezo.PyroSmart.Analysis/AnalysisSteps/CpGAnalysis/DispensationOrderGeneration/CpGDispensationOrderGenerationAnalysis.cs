using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// CpG dispensation order generator: it doubles homopolymers, takes its blanks from the
    /// preferred order of the strand its CpG sites are read on and avoids allele first bases as
    /// blanks. A bisulfite treatment control is inserted into and removed from an order apart.
    /// </summary>
    public class CpGDispensationOrderGenerationAnalysis : DispensationOrderGenerationAnalysis
    {
        public CpGDispensationOrderGenerationAnalysis()
        {
        }

        public CpGDispensationOrderGenerationResult Calculate(CpGDispensationOrderGenerationInData inData, CpGDispensationOrderGenerationParameters parameters)
        {
            List<string> messages;
            string order = GenerateDispOrder(inData.SequenceToAnalyze, out messages, parameters);
            return new CpGDispensationOrderGenerationResult(order, messages);
        }

        /// <summary>
        /// Returns the order with the strand's control nucleotide in front of dispensation dispIdx,
        /// which must be one a control can be placed in front of (see CpGDetermineUseOfPeaksAnalysis);
        /// else a DispensationOrderException.
        /// </summary>
        public static string InsertBisulfiteTreatmentControl(Sequence sequence, string dispensationOrder, int dispIdx,
            CpGDispensationOrderGenerationParameters parameters)
        {
            TheoreticalHistogram histogram = new TheoreticalHistogram(sequence, dispensationOrder);
            char control, position;
            GetControl(histogram, parameters, out control, out position);
            if (dispIdx < 0 || dispIdx >= histogram.Length
                || !CpGDetermineUseOfPeaksAnalysis.GetPossibleBisulfiteControlPositions(histogram, control, position)[dispIdx])
                throw new DispensationOrderException(ExceptionMessages.NoBisulfiteControlPosition);
            return dispensationOrder.Insert(dispIdx, control.ToString());
        }

        /// <summary>
        /// Returns the order without the bisulfite treatment control at dispIdx; a dispensation
        /// that is no control gives a DispensationOrderException.
        /// </summary>
        public static string RemoveBisulfiteTreatmentControl(Sequence sequence, string dispensationOrder, int dispIdx,
            CpGDispensationOrderGenerationParameters parameters)
        {
            TheoreticalHistogram histogram = new TheoreticalHistogram(sequence, dispensationOrder);
            char control, position;
            GetControl(histogram, parameters, out control, out position);
            if (dispIdx < 0 || dispIdx >= histogram.Length
                || !CpGDetermineUseOfPeaksAnalysis.GetBisulfiteTreatmentControls(histogram, control, position)[dispIdx])
                throw new DispensationOrderException(ExceptionMessages.NoBisulfiteControl);
            return dispensationOrder.Remove(dispIdx, 1);
        }

        private static void GetControl(TheoreticalHistogram histogram, CpGDispensationOrderGenerationParameters parameters,
            out char control, out char position)
        {
            bool reverse = CpGSequenceConstraint.GetDirection(histogram) == SequenceDirection.Reverse;
            control = reverse ? parameters.ReverseBisulfiteControl : parameters.ForwardBisulfiteControl;
            position = reverse ? parameters.ReverseBisulfiteControlPosition : parameters.ForwardBisulfiteControlPosition;
        }

        /// <summary>
        /// Once a base run reaches MinPeakMultiplicityForDoubleDispensation, the previous
        /// dispensation is repeated.
        /// </summary>
        protected override char ApplyHomopolymerRule(int nrOfIncorporatedBases, char previousDispensation, char initialSuggestion, DispensationOrderGenerationParameters parameters)
        {
            return nrOfIncorporatedBases >= parameters.MinPeakMultiplicityForDoubleDispensation ? previousDispensation : initialSuggestion;
        }

        protected override char ApplyOrderRule(Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion)
        {
            return initialSuggestion;
        }

        /// <summary>
        /// The reverse blank order for a sequence read on the reverse strand, else the forward
        /// one; parameters of another type give a DispensationOrderException.
        /// </summary>
        protected override string GetPreferredBlankOrder(TheoreticalHistogram theoreticalHistogram, DispensationOrderGenerationParameters parameters)
        {
            CpGDispensationOrderGenerationParameters cpgParameters = parameters as CpGDispensationOrderGenerationParameters;
            if (cpgParameters == null)
                throw new DispensationOrderException(ExceptionMessages.WrongParamToDispOrder);
            return CpGSequenceConstraint.GetDirection(theoreticalHistogram) == SequenceDirection.Reverse
                ? cpgParameters.PreferredReverseBlankOrder : cpgParameters.PreferredForwardBlankOrder;
        }

        protected override char[] GetAvoidedBlanks(SequenceRegion variableRegion)
        {
            return GetFirstBasesInAllAlleles(variableRegion.Alleles);
        }

        public override bool ValidateDispOrder(string sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            return ValidateDispOrder(new Sequence(sequence), dispensationOrder, parameters, out error);
        }

        /// <summary>
        /// An empty sequence is checked only for the length of the order. Analysis exceptions come
        /// back as a ConstraintError.
        /// </summary>
        protected override bool ValidateDispOrder(Sequence sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            try
            {
                TheoreticalHistogram histogram = new TheoreticalHistogram(sequence, dispensationOrder);
                if (sequence.Length > 0)
                    return histogram.Validate(out error, new CpGTheoreticalHistogramConstraint(),
                        new NrOfConstantPeaksConstraint(parameters.MinimalNumberOfReferencePeaks),
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit),
                        new OutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit));
                return histogram.Validate(out error, new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit));
            }
            catch (AnalysisException e)
            {
                error = new ConstraintError(e.Message, null);
                return false;
            }
        }
    }
}
