using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A place in a sequence: a subsequence and an offset into it (into the chosen allele for a
    /// polymorphism).
    /// </summary>
    [Serializable]
    public class SequencePosition
    {
        public SequencePosition(int subSequenceIndex, int offset)
        {
            SubSequenceIndex = subSequenceIndex;
            Offset = offset;
        }

        public int SubSequenceIndex { get; private set; }

        public int Offset { get; set; }

        /// <summary>
        /// Orders positions along the sequence.
        /// </summary>
        internal int CompareTo(SequencePosition other)
        {
            return SubSequenceIndex != other.SubSequenceIndex
                ? SubSequenceIndex.CompareTo(other.SubSequenceIndex)
                : Offset.CompareTo(other.Offset);
        }
    }
}
