/*
 * Specialises the SNP region for CpG analysis: it takes its sequence direction from its first CpG
 * subsequence, and it clones through the base constructor followed by TransferDataToCopy.
 */
using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    [Serializable]
    public class CpGRegion: SNPRegion
    {
        public CpGRegion(Sequence sequenceToAnalyze, string dispensationOrder)
            : base(sequenceToAnalyze, dispensationOrder)
        {

        }

        public SequenceDirection GetDirection()
        {
            // Only the first CpG found sets the direction; with no CpG, Unknown is returned.
            foreach (SubSequence subSeq in this.Sequence.SubSequences)
            {
                if (subSeq is CpG)
                    return ((CpG)subSeq).GetDirection();
            }
            return SequenceDirection.Unknown;
        }

        public override object Clone()
        {
            CpGRegion result = new CpGRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return result;
        }
    }
}
