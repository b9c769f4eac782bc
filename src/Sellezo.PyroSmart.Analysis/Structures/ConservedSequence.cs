using System;
using System.Collections.Specialized;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A stretch of bases that is the same in every allele.
    /// </summary>
    [Serializable]
    public class ConservedSequence : SubSequence
    {
        private string m_bases;

        public ConservedSequence(string bases)
        {
            m_bases = bases;
        }

        public override string ToString()
        {
            return m_bases;
        }

        /// <summary>
        /// The bases are the only allele.
        /// </summary>
        public override StringCollection Alleles
        {
            get { return new StringCollection { m_bases }; }
        }

        public override object Clone()
        {
            ConservedSequence result = new ConservedSequence(m_bases);
            result.m_startPosition = m_startPosition;
            return result;
        }
    }
}
