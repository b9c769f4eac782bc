using System;
using System.Collections.Specialized;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A part of a sequence to analyze: conserved bases, a polymorphism or a region of a
    /// theoretical histogram. The parts of a parsed sequence are linked through Previous and Next.
    /// </summary>
    [Serializable]
    public abstract class SubSequence : ISubSequence, ICloneable
    {
        internal int m_startPosition;
        internal SubSequence m_previous;
        internal SubSequence m_next;

        /// <summary>
        /// Gets the symbol at position idx of the representation.
        /// </summary>
        public virtual char this[int idx]
        {
            get { return ToString()[idx]; }
        }

        /// <summary>
        /// Gets the length of the representation.
        /// </summary>
        public virtual int Length
        {
            get { return ToString().Length; }
        }

        /// <summary>
        /// Gets the full notation of the subsequence.
        /// </summary>
        public virtual string Representation
        {
            get { return ToString(); }
        }

        public abstract StringCollection Alleles { get; }

        public abstract object Clone();

        /// <summary>
        /// Returns the position of the first symbol in the notation of the whole sequence.
        /// </summary>
        public int GetStartPosition()
        {
            return m_startPosition;
        }

        public SubSequence Previous
        {
            get { return m_previous; }
        }

        public SubSequence Next
        {
            get { return m_next; }
        }
    }
}
