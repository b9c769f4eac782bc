using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// One strand of a template being read dispensation by dispensation: it reads its sequence as
    /// text, and Position.Offset is the index of the next base it incorporates. A strand out of
    /// phase is a clone whose offset is moved.
    /// </summary>
    [Serializable]
    public class Allele : ICloneable
    {
        private string m_bases;
        private SequencePosition m_position = new SequencePosition(0, 0);

        public Allele(Sequence sequence)
        {
            m_bases = sequence.ToString();
        }

        public SequencePosition Position
        {
            get { return m_position; }
        }

        /// <summary>
        /// Gets the index of the last base incorporated, -1 before the first.
        /// </summary>
        public int GlobalPosition
        {
            get { return m_position.Offset - 1; }
        }

        /// <summary>
        /// Dispenses one nucleotide: the strand incorporates the run of that base at its position;
        /// correctedBase gets the number of bases incorporated.
        /// </summary>
        public void Dispensate(char dispensation, out int correctedBase)
        {
            correctedBase = 0;
            while (m_position.Offset >= 0 && m_position.Offset < m_bases.Length && m_bases[m_position.Offset] == dispensation)
            {
                m_position.Offset++;
                correctedBase++;
            }
        }

        public object Clone()
        {
            Allele copy = (Allele)MemberwiseClone();
            copy.m_position = new SequencePosition(m_position.SubSequenceIndex, m_position.Offset);
            return copy;
        }
    }
}
