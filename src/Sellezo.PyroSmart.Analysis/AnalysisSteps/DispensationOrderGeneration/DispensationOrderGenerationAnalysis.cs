using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration
{
    /// <summary>
    /// Generates a dispensation order for a sequence to analyze; the assays' generators decide
    /// through the rules they override. The sequence is read dispensation by dispensation for
    /// every allele combination at once: the next nucleotide is the next base of the combination
    /// that has come least far, so each allele of a variable position is dispensed for. After
    /// the last variable region MaximalNumberOfTrailingReferencePeaks constant peaks are kept.
    /// Then a blank (a nucleotide no allele incorporates, from the preferred blank order and not
    /// among the region's avoided blanks) goes in front of the order and in front of each
    /// variable region, at least ShortestDistanceBetweenBlanks dispensations apart. The order is
    /// validated: a warning becomes a message, an error a DispensationOrderException.
    /// </summary>
    public abstract class DispensationOrderGenerationAnalysis : BaseAnalysisStep
    {
        protected string GenerateDispOrder(Sequence sequenceToAnalyze, out List<string> messages, DispensationOrderGenerationParameters parameters)
        {
            messages = new List<string>();
            string order = TrimTrailingPeaks(sequenceToAnalyze, ReadSequence(sequenceToAnalyze, parameters), parameters);
            order = InsertBlanks(sequenceToAnalyze, order, parameters);

            ConstraintError error;
            if (!ValidateDispOrder(sequenceToAnalyze, order, parameters, out error))
            {
                if (!(error is ConstraintWarning))
                    throw new DispensationOrderException(error.Message);
                messages.Add(error.Message);
            }
            return order;
        }

        /// <summary>
        /// The dispensations that read the whole sequence. The rules are not applied right after a
        /// dispensation that incorporated nothing, so that the reading always goes on.
        /// </summary>
        private string ReadSequence(Sequence sequence, DispensationOrderGenerationParameters parameters)
        {
            StringBuilder order = new StringBuilder();
            AlleleCombinations combinations = new AlleleCombinations(sequence);
            char previous = '\0';
            int incorporated = 0;
            bool applyRules = true;
            char suggestion;
            SequencePosition position;
            while ((position = combinations.GetNextPosition(out suggestion)) != null)
            {
                if (applyRules)
                {
                    suggestion = ApplyHomopolymerRule(incorporated, previous, suggestion, parameters);
                    suggestion = ApplyOrderRule(sequence, position, suggestion);
                    suggestion = ApplyOutOfPhaseRule(sequence, position, suggestion);
                }
                combinations.Dispensate(suggestion);
                incorporated = combinations.Incorporated;
                applyRules = incorporated > 0;
                if (combinations.Count > parameters.MaxNrOfOutOfPhaseAlleles)
                    throw new DispensationOrderException(ExceptionMessages.TooManyOutOfPhaseAlleles);
                if (combinations.Count > 1 && combinations.InPhase)
                    combinations.Join();
                order.Append(suggestion);
                previous = suggestion;
            }
            return order.ToString();
        }

        /// <summary>
        /// Cuts the order after the allowed number of constant peaks behind the last variable
        /// region; an order without variable regions stays whole.
        /// </summary>
        private static string TrimTrailingPeaks(Sequence sequence, string order, DispensationOrderGenerationParameters parameters)
        {
            TheoreticalHistogram histogram = new TheoreticalHistogram(sequence, order);
            int end = -1;
            foreach (SequenceRegion region in histogram.Regions)
            {
                if (!(region is InPhaseRegion))
                    end = region.GetDispensationStartPosition() + region.Length;
            }
            if (end < 0)
                return order;
            for (int n = end, peaks = 0; n < histogram.Length; n++)
            {
                if (peaks == parameters.MaximalNumberOfTrailingReferencePeaks)
                    return order.Substring(0, n);
                if (histogram[n].IsConstantPeak() && histogram[n].GetIdealIntensity() > 0)
                    peaks++;
            }
            return order;
        }

        private string InsertBlanks(Sequence sequence, string order, DispensationOrderGenerationParameters parameters)
        {
            TheoreticalHistogram histogram = new TheoreticalHistogram(sequence, order);
            string blankOrder = GetPreferredBlankOrder(histogram, parameters) ?? string.Empty;
            Dictionary<int, char[]> places = new Dictionary<int, char[]>();
            places[0] = new char[0];
            foreach (SequenceRegion region in histogram.Regions)
            {
                if (!(region is InPhaseRegion))
                    places[region.GetDispensationStartPosition()] = GetAvoidedBlanks(region);
            }

            StringBuilder withBlanks = new StringBuilder();
            int? lastBlank = null;
            for (int n = 0; n <= order.Length; n++)
            {
                char[] avoided;
                if (places.TryGetValue(n, out avoided) && (lastBlank == null || n - lastBlank >= parameters.ShortestDistanceBetweenBlanks))
                {
                    foreach (char blank in blankOrder)
                    {
                        if (System.Array.IndexOf(avoided, blank) >= 0 || (withBlanks.Length > 0 && withBlanks[withBlanks.Length - 1] == blank))
                            continue;
                        TheoreticalHistogram tried = new TheoreticalHistogram(sequence, withBlanks.ToString() + blank + order.Substring(n));
                        if (tried[withBlanks.Length].IsConstantPeak() && tried[withBlanks.Length].GetIdealIntensity() == 0)
                        {
                            withBlanks.Append(blank);
                            lastBlank = n;
                            break;
                        }
                    }
                }
                if (n < order.Length)
                    withBlanks.Append(order[n]);
            }
            return withBlanks.ToString();
        }

        /// <summary>
        /// Returns the first base of each allele that has one, each base once.
        /// </summary>
        protected static char[] GetFirstBasesInAllAlleles(StringCollection alleles)
        {
            List<char> bases = new List<char>();
            foreach (string allele in alleles)
            {
                if (!string.IsNullOrEmpty(allele) && !bases.Contains(allele[0]))
                    bases.Add(allele[0]);
            }
            return bases.ToArray();
        }

        /// <summary>
        /// Decides on the next dispensation after one that incorporated nrOfIncorporatedBases.
        /// </summary>
        protected abstract char ApplyHomopolymerRule(int nrOfIncorporatedBases, char previousDispensation, char initialSuggestion, DispensationOrderGenerationParameters parameters);

        /// <summary>
        /// Decides on the next dispensation from the bases that follow its position.
        /// </summary>
        protected abstract char ApplyOrderRule(Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion);

        /// <summary>
        /// Decides on the next dispensation in front of variable positions; keeps the suggestion.
        /// </summary>
        protected virtual char ApplyOutOfPhaseRule(Sequence sequenceToAnalyze, SequencePosition nextDispensationPosition, char initialSuggestion)
        {
            return initialSuggestion;
        }

        /// <summary>
        /// Returns the nucleotides to try as blanks, most preferred first.
        /// </summary>
        protected abstract string GetPreferredBlankOrder(TheoreticalHistogram theoreticalHistogram, DispensationOrderGenerationParameters parameters);

        /// <summary>
        /// Returns the nucleotides that must not be the blank in front of a variable region.
        /// </summary>
        protected abstract char[] GetAvoidedBlanks(SequenceRegion variableRegion);

        public abstract bool ValidateDispOrder(string sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error);

        protected abstract bool ValidateDispOrder(Sequence sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error);
    }
}
