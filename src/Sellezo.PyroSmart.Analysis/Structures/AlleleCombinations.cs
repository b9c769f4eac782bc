using System;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Dispenses nucleotides onto every allele combination of a sequence at once. A combination
    /// splits at a polymorphism only when a dispensation would incorporate a base of one of its
    /// alleles (or, for an empty allele, of what follows it).
    /// </summary>
    public class AlleleCombinations
    {
        private class Combination
        {
            public int[] Choices;
            public int Index;
            public int Offset;
            public int Incorporated;
            public SequencePosition LastIncorporated;

            public Combination Copy()
            {
                Combination copy = (Combination)MemberwiseClone();
                copy.Choices = (int[])Choices.Clone();
                return copy;
            }
        }

        private Sequence m_sequence;
        private List<Combination> m_combinations = new List<Combination>();

        public AlleleCombinations(Sequence sequence)
        {
            m_sequence = sequence;
            Combination start = new Combination();
            start.Choices = new int[sequence.SubSequences.Count];
            for (int i = 0; i < start.Choices.Length; i++)
                start.Choices[i] = -1;
            m_combinations.Add(start);
            Normalize(start);
        }

        /// <summary>
        /// Dispenses one nucleotide: every combination incorporates the run of that base at its
        /// position.
        /// </summary>
        public void Dispensate(char nucleotide)
        {
            List<Combination> next = new List<Combination>();
            foreach (Combination combination in m_combinations)
            {
                combination.Incorporated = 0;
                next.AddRange(Dispensate(combination, nucleotide));
            }
            m_combinations = next;
        }

        private List<Combination> Dispensate(Combination combination, char nucleotide)
        {
            while (combination.Index < m_sequence.SubSequences.Count)
            {
                SubSequence subSequence = m_sequence.SubSequences[combination.Index];
                if (subSequence is Polymorphism && combination.Choices[combination.Index] < 0)
                {
                    List<Combination> branches = new List<Combination>();
                    bool incorporates = false;
                    for (int allele = 0; allele < subSequence.Alleles.Count; allele++)
                    {
                        Combination branch = combination.Copy();
                        branch.Choices[combination.Index] = allele;
                        Normalize(branch);
                        foreach (Combination result in Dispensate(branch, nucleotide))
                        {
                            incorporates |= result.Incorporated > combination.Incorporated;
                            branches.Add(result);
                        }
                    }
                    return incorporates ? branches : new List<Combination> { combination };
                }
                if (GetText(combination)[combination.Offset] != nucleotide)
                    break;
                combination.Incorporated++;
                combination.LastIncorporated = new SequencePosition(combination.Index, combination.Offset);
                combination.Offset++;
                Normalize(combination);
            }
            return new List<Combination> { combination };
        }

        private string GetText(Combination combination)
        {
            SubSequence subSequence = m_sequence.SubSequences[combination.Index];
            return subSequence is Polymorphism
                ? subSequence.Alleles[combination.Choices[combination.Index]]
                : subSequence.ToString();
        }

        /// <summary>
        /// Moves a combination past the ends of its subsequences; it stops before an undecided
        /// polymorphism.
        /// </summary>
        private void Normalize(Combination combination)
        {
            while (combination.Index < m_sequence.SubSequences.Count
                && !(m_sequence.SubSequences[combination.Index] is Polymorphism && combination.Choices[combination.Index] < 0)
                && combination.Offset >= GetText(combination).Length)
            {
                combination.Index++;
                combination.Offset = 0;
            }
        }

        /// <summary>
        /// Gets one sequence per combination, its decided polymorphisms reading as their chosen
        /// alleles.
        /// </summary>
        public List<Sequence> Alleles
        {
            get
            {
                List<Sequence> alleles = new List<Sequence>();
                foreach (Combination combination in m_combinations)
                    alleles.Add(CreateAlleleSequence(m_sequence.SubSequences, combination.Choices));
                return alleles;
            }
        }

        /// <summary>
        /// A copy of the parts with each polymorphism that has a choice reading as that allele.
        /// </summary>
        internal static Sequence CreateAlleleSequence(List<SubSequence> parts, int[] choices)
        {
            List<SubSequence> copies = new List<SubSequence>();
            for (int i = 0; i < parts.Count; i++)
            {
                SubSequence copy = (SubSequence)parts[i].Clone();
                Polymorphism polymorphism = copy as Polymorphism;
                if (polymorphism != null && choices[i] >= 0)
                {
                    polymorphism.ActiveAlleleIdx = choices[i];
                    polymorphism.RepresentationMode = RepresentationMode.ALLELES;
                }
                copies.Add(copy);
            }
            return new Sequence(copies);
        }

        /// <summary>
        /// Returns the position of the last base incorporated by the combination that has come
        /// furthest, or null when none has incorporated a base.
        /// </summary>
        public SequencePosition GetFurthestAllelePosition()
        {
            SequencePosition furthest = null;
            foreach (Combination combination in m_combinations)
            {
                if (combination.LastIncorporated != null
                    && (furthest == null || combination.LastIncorporated.CompareTo(furthest) > 0))
                    furthest = combination.LastIncorporated;
            }
            return furthest;
        }

        /// <summary>
        /// Returns the place of the combination that has come least far, null when all are at
        /// the end; next gets the base read there (at an undecided polymorphism the first base
        /// of its first allele that has one).
        /// </summary>
        internal SequencePosition GetNextPosition(out char next)
        {
            Combination behind = null;
            foreach (Combination combination in m_combinations)
            {
                if (combination.Index < m_sequence.SubSequences.Count && (behind == null
                    || new SequencePosition(combination.Index, combination.Offset).CompareTo(new SequencePosition(behind.Index, behind.Offset)) < 0))
                    behind = combination;
            }
            next = '\0';
            if (behind == null)
                return null;
            SubSequence subSequence = m_sequence.SubSequences[behind.Index];
            if (subSequence is Polymorphism && behind.Choices[behind.Index] < 0)
            {
                foreach (string allele in subSequence.Alleles)
                {
                    if (allele.Length > 0)
                    {
                        next = allele[0];
                        break;
                    }
                }
            }
            else
                next = GetText(behind)[behind.Offset];
            return new SequencePosition(behind.Index, behind.Offset);
        }

        /// <summary>
        /// Gets the most bases a combination incorporated at the last dispensation.
        /// </summary>
        internal int Incorporated
        {
            get
            {
                int incorporated = 0;
                foreach (Combination combination in m_combinations)
                    incorporated = Math.Max(incorporated, combination.Incorporated);
                return incorporated;
            }
        }

        internal int Count
        {
            get { return m_combinations.Count; }
        }

        /// <summary>
        /// Gets whether all combinations stand at the same place outside any decided polymorphism,
        /// so that what follows reads alike for all of them.
        /// </summary>
        internal bool InPhase
        {
            get
            {
                Combination first = m_combinations[0];
                foreach (Combination combination in m_combinations)
                {
                    if (combination.Index != first.Index || combination.Offset != first.Offset)
                        return false;
                }
                return first.Index == m_sequence.SubSequences.Count
                    || !(m_sequence.SubSequences[first.Index] is Polymorphism)
                    || first.Choices[first.Index] < 0;
            }
        }

        /// <summary>
        /// Gets the place of the first combination (of all, when in phase).
        /// </summary>
        internal SequencePosition Position
        {
            get { return new SequencePosition(m_combinations[0].Index, m_combinations[0].Offset); }
        }

        /// <summary>
        /// Gets the place after everything any combination has reached; a polymorphism decided is
        /// passed whole.
        /// </summary>
        internal SequencePosition End
        {
            get
            {
                SequencePosition end = Position;
                foreach (Combination combination in m_combinations)
                {
                    SequencePosition position = combination.Index < m_sequence.SubSequences.Count
                        && combination.Choices[combination.Index] >= 0
                        ? new SequencePosition(combination.Index + 1, 0)
                        : new SequencePosition(combination.Index, combination.Offset);
                    if (position.CompareTo(end) > 0)
                        end = position;
                }
                return end;
            }
        }

        /// <summary>
        /// Keeps one combination when all are in phase; the choices made no longer matter.
        /// </summary>
        internal void Join()
        {
            m_combinations.RemoveRange(1, m_combinations.Count - 1);
        }
    }
}
