using System;
using System.Collections.Specialized;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A variable position with alleles. In RepresentationMode.FULL the subsequence reads as its
    /// notation, in ALLELES as its active allele only.
    /// </summary>
    [Serializable]
    public abstract class Polymorphism : SubSequence
    {
        protected bool m_analyze;
        protected StringCollection m_alleles = new StringCollection();
        protected int m_activeAlleleIdx;
        protected RepresentationMode m_representationMode = RepresentationMode.FULL;
        protected PolymorphismAnalysisResult m_analysisResult;
        protected string m_iupacRepresentation;
        protected string m_slashedRepresentation;
        private string m_representation;

        /// <summary>
        /// Constructor; representation is the notation of the polymorphism in the sequence.
        /// </summary>
        protected Polymorphism(string representation)
        {
            m_representation = representation;
        }

        /// <summary>
        /// Makes the first allele the active one.
        /// </summary>
        protected void SetActiveAllele()
        {
            m_activeAlleleIdx = m_alleles.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// The flag of a polymorphism type: its bit, so that the flags of a region's
        /// polymorphisms combine.
        /// </summary>
        public static PolymorphismFlag ToPolymorphismFlag(PolymorphismType type)
        {
            return (PolymorphismFlag)(1 << (int)type);
        }

        public override string ToString()
        {
            if (m_representationMode == RepresentationMode.FULL)
                return m_representation;
            return m_alleles[m_activeAlleleIdx];
        }

        public override string Representation
        {
            get { return m_representation; }
        }

        public override StringCollection Alleles
        {
            get { return m_alleles; }
        }

        public int ActiveAlleleIdx
        {
            get { return m_activeAlleleIdx; }
            internal set { m_activeAlleleIdx = value; }
        }

        internal RepresentationMode RepresentationMode
        {
            set { m_representationMode = value; }
        }

        /// <summary>
        /// Gets or sets whether the polymorphism is to be analyzed.
        /// </summary>
        public bool Analyze
        {
            get { return m_analyze; }
            set { m_analyze = value; }
        }

        public PolymorphismAnalysisResult AnalysisResult
        {
            get { return m_analysisResult; }
            set { m_analysisResult = value; }
        }

        /// <summary>
        /// Copies the state that the constructor does not set to a new copy.
        /// </summary>
        protected void TransferDataToCopy(Polymorphism copy)
        {
            copy.m_analysisResult = m_analysisResult;
            copy.m_activeAlleleIdx = m_activeAlleleIdx;
            copy.m_representationMode = m_representationMode;
            copy.m_analyze = m_analyze;
            copy.m_startPosition = m_startPosition;
        }
    }
}
