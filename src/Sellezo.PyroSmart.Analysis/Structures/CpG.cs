using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A methylation site after bisulfite treatment: a C/T next to the G of a CpG (forward), or
    /// an A/G next to its C (reverse).
    /// </summary>
    [Serializable]
    public class CpG : SNP
    {
        private SequenceDirection m_direction;

        public CpG(string sequence, SequenceDirection direction)
            : base(sequence)
        {
            m_direction = direction;
        }

        public SequenceDirection GetDirection()
        {
            return m_direction;
        }

        public override object Clone()
        {
            CpG result = new CpG(Representation, m_direction);
            TransferDataToCopy(result);
            return result;
        }
    }
}
