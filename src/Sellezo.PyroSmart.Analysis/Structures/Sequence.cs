using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A sequence to analyze, parsed into conserved stretches and polymorphisms: SNPs ("A/G" or an
    /// IUPAC code), InDels ("[AT]", "[A/G]"), haplotypes ("(AC)/(GT)") and CpG sites (a C/T SNP
    /// before a G, or an A/G SNP after a C).
    /// </summary>
    [Serializable]
    public class Sequence : IConstrainable<IConstraint<Sequence>>
    {
        private List<SubSequence> m_subSequences;

        /// <summary>
        /// Parses the notation; any symbol outside it gives an InvalidSequenceException.
        /// </summary>
        public Sequence(string sequence)
        {
            m_subSequences = new List<SubSequence>();
            string text = sequence.ToUpperInvariant();
            Regex regex = new Regex(Haplotype.RegEx + "|" + InDel.RegEx + "|" + SNP.RegEx);
            int position = 0;
            foreach (Match match in regex.Matches(text))
            {
                AddConserved(text, position, match.Index);
                SubSequence polymorphism;
                if (match.Groups["haplotypes"].Success)
                    polymorphism = new Haplotype(match.Value);
                else if (match.Groups["inDel"].Success)
                    polymorphism = new InDel(match.Value);
                else
                    polymorphism = new SNP(match.Value);
                Append(polymorphism, match.Index);
                position = match.Index + match.Length;
            }
            AddConserved(text, position, text.Length);
            FindCpGSites();
            for (int i = 0; i < m_subSequences.Count; i++)
            {
                m_subSequences[i].m_previous = i > 0 ? m_subSequences[i - 1] : null;
                m_subSequences[i].m_next = i < m_subSequences.Count - 1 ? m_subSequences[i + 1] : null;
            }
        }

        /// <summary>
        /// A sequence of given parts, which keep their links and start positions.
        /// </summary>
        internal Sequence(List<SubSequence> subSequences)
        {
            m_subSequences = subSequences;
        }

        private void AddConserved(string text, int start, int end)
        {
            if (end <= start)
                return;
            List<SequenceError> errors = new List<SequenceError>();
            for (int i = start; i < end; i++)
            {
                if (IUPACCodes.NucleotideCodes.IndexOf(text[i]) < 0)
                    errors.Add(new SequenceError(i, "Unexpected symbol '" + text[i] + "'"));
            }
            if (errors.Count > 0)
                throw new InvalidSequenceException("The sequence to analyze is not valid", errors);
            Append(new ConservedSequence(text.Substring(start, end - start)), start);
        }

        private void Append(SubSequence subSequence, int startPosition)
        {
            subSequence.m_startPosition = startPosition;
            m_subSequences.Add(subSequence);
        }

        private void FindCpGSites()
        {
            for (int i = 0; i < m_subSequences.Count; i++)
            {
                SNP snp = m_subSequences[i] as SNP;
                if (snp == null || snp.Alleles.Count != 2)
                    continue;
                string alleles = snp.Alleles.Contains("C") && snp.Alleles.Contains("T") ? "CT"
                    : snp.Alleles.Contains("A") && snp.Alleles.Contains("G") ? "AG" : "";
                ConservedSequence after = i + 1 < m_subSequences.Count ? m_subSequences[i + 1] as ConservedSequence : null;
                ConservedSequence before = i > 0 ? m_subSequences[i - 1] as ConservedSequence : null;
                SequenceDirection direction = SequenceDirection.Unknown;
                if (alleles == "CT" && after != null && after[0] == 'G')
                    direction = SequenceDirection.Forward;
                else if (alleles == "AG" && before != null && before[before.Length - 1] == 'C')
                    direction = SequenceDirection.Reverse;
                if (direction != SequenceDirection.Unknown)
                {
                    CpG cpg = new CpG(snp.Representation, direction);
                    cpg.m_startPosition = snp.m_startPosition;
                    m_subSequences[i] = cpg;
                }
            }
        }

        public List<SubSequence> SubSequences
        {
            get { return m_subSequences; }
        }

        /// <summary>
        /// Gets the length of the notation.
        /// </summary>
        public int Length
        {
            get
            {
                int length = 0;
                foreach (SubSequence subSequence in m_subSequences)
                    length += subSequence.Length;
                return length;
            }
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            foreach (SubSequence subSequence in m_subSequences)
                text.Append(subSequence.ToString());
            return text.ToString();
        }

        /// <summary>
        /// Returns the sequence from a position on; a null position is the start.
        /// </summary>
        public Sequence SubSequence(SequencePosition position)
        {
            return Range(position ?? new SequencePosition(0, 0), new SequencePosition(m_subSequences.Count, 0));
        }

        /// <summary>
        /// Returns the position after a position: the next base of a conserved stretch, else the
        /// start of the next subsequence. A null position gives the start.
        /// </summary>
        public SequencePosition GetNextPosition(SequencePosition position)
        {
            if (position == null)
                return new SequencePosition(0, 0);
            int index = position.SubSequenceIndex;
            if (index < m_subSequences.Count && m_subSequences[index] is ConservedSequence
                && position.Offset + 1 < m_subSequences[index].Length)
                return new SequencePosition(index, position.Offset + 1);
            return new SequencePosition(index + 1, 0);
        }

        /// <summary>
        /// The subsequences between two positions; conserved stretches are cut at the positions,
        /// a polymorphism is taken whole when the range starts at it or goes into it.
        /// </summary>
        internal Sequence Range(SequencePosition from, SequencePosition to)
        {
            List<SubSequence> parts = new List<SubSequence>();
            for (int i = from.SubSequenceIndex; i <= to.SubSequenceIndex && i < m_subSequences.Count; i++)
            {
                SubSequence subSequence = m_subSequences[i];
                int start = i == from.SubSequenceIndex ? from.Offset : 0;
                if (subSequence is ConservedSequence)
                {
                    int end = i == to.SubSequenceIndex ? to.Offset : subSequence.Length;
                    if (end > start)
                    {
                        ConservedSequence part = new ConservedSequence(subSequence.ToString().Substring(start, end - start));
                        part.m_startPosition = subSequence.m_startPosition + start;
                        parts.Add(part);
                    }
                }
                else if (i < to.SubSequenceIndex || to.Offset > 0)
                {
                    parts.Add(subSequence);
                }
            }
            return new Sequence(parts);
        }

        /// <summary>
        /// Validates the sequence; error gets the failure found, or null.
        /// </summary>
        public bool Validate(out ConstraintError error, params IConstraint<Sequence>[] constraints)
        {
            error = ConstraintError.Validate(this, constraints);
            return error == null;
        }

        public bool Validate(params IConstraint<Sequence>[] constraints)
        {
            return ConstraintError.Validate(this, constraints) == null;
        }
    }
}
