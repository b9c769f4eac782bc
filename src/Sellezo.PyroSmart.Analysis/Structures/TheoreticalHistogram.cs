using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// The expected pyrogram of a sequence to analyze under a dispensation order: one
    /// SequenceDispensation per dispensation, grouped into regions in dispensation order. Where
    /// the alleles are read alike the region is in phase; from the dispensation where they are
    /// first read differently until they are in phase again it is out of phase (or undefined
    /// when the order ends before that).
    /// </summary>
    [Serializable]
    public class TheoreticalHistogram : IEnumerable<SequenceDispensation>, IConstrainable<IConstraint<TheoreticalHistogram>>, ICloneable
    {
        private Sequence m_sequence;
        private string m_dispensationOrder;
        private List<SequenceRegion> m_regions = new List<SequenceRegion>();
        private List<SequenceDispensation> m_dispensations = new List<SequenceDispensation>();
        private double m_templateScaleFactor = 1.0;

        public TheoreticalHistogram(Sequence sequence, string dispensationOrder)
        {
            m_sequence = sequence;
            m_dispensationOrder = dispensationOrder;
            AlleleCombinations combinations = new AlleleCombinations(sequence);
            SequencePosition regionStart = combinations.Position;
            int dispensationStart = 0;
            for (int i = 0; i < dispensationOrder.Length; i++)
            {
                bool inPhase = combinations.Count == 1;
                SequencePosition before = combinations.Position;
                combinations.Dispensate(dispensationOrder[i]);
                if (combinations.Count == 1)
                    continue;
                if (inPhase)
                {
                    AddRegion(false, regionStart, before, dispensationStart, i, true);
                    regionStart = before;
                    dispensationStart = i;
                }
                if (combinations.InPhase)
                {
                    AddRegion(true, regionStart, combinations.Position, dispensationStart, i + 1, true);
                    combinations.Join();
                    regionStart = combinations.Position;
                    dispensationStart = i + 1;
                }
            }
            if (combinations.Count == 1)
                AddRegion(false, regionStart, combinations.Position, dispensationStart, dispensationOrder.Length,
                    sequence.SubSequences.FindIndex(combinations.Position.SubSequenceIndex, s => s is Polymorphism) < 0);
            else
                AddRegion(true, regionStart, combinations.End, dispensationStart, dispensationOrder.Length, false);
            IndexDispensations();
        }

        private TheoreticalHistogram()
        {
        }

        /// <summary>
        /// Adds the region read from start to end by the dispensations from first to last
        /// (exclusive); an out of phase region's kind follows its polymorphisms.
        /// </summary>
        private void AddRegion(bool outOfPhase, SequencePosition start, SequencePosition end, int first, int last, bool isComplete)
        {
            if (last <= first)
                return;
            Sequence sequence = m_sequence.Range(start, end);
            string order = m_dispensationOrder.Substring(first, last - first);
            SequenceRegion region;
            if (!outOfPhase)
                region = new InPhaseRegion(sequence, order);
            else if (!isComplete)
                region = new UnDefinedRegion(sequence, order);
            else
                region = CreateOutOfPhaseRegion(sequence, order);
            int startPosition = start.SubSequenceIndex < m_sequence.SubSequences.Count
                ? m_sequence.SubSequences[start.SubSequenceIndex].GetStartPosition() + start.Offset
                : m_sequence.Length;
            region.Place(first, startPosition, isComplete);
            m_regions.Add(region);
        }

        private static SequenceRegion CreateOutOfPhaseRegion(Sequence sequence, string order)
        {
            bool equalLengths = true, snps = false, cpgs = false, inDels = false, others = false;
            foreach (SubSequence subSequence in sequence.SubSequences)
            {
                if (!(subSequence is Polymorphism))
                    continue;
                foreach (string allele in subSequence.Alleles)
                    equalLengths &= allele.Length == subSequence.Alleles[0].Length;
                cpgs |= subSequence is CpG;
                snps |= subSequence is SNP;
                inDels |= subSequence is InDel;
                others |= !(subSequence is SNP || subSequence is InDel);
            }
            if (equalLengths)
            {
                if (cpgs && !inDels && !others)
                    return new CpGRegion(sequence, order);
                if (snps && !inDels && !others)
                    return new SNPRegion(sequence, order);
                return new ConstantSumRegion(sequence, order);
            }
            if (others)
                return new VariableSumRegion(sequence, order);
            return snps ? (SequenceRegion)new MixedRegion(sequence, order) : new InDelRegion(sequence, order);
        }

        private void IndexDispensations()
        {
            m_dispensations.Clear();
            foreach (SequenceRegion region in m_regions)
                m_dispensations.AddRange(region);
        }

        /// <summary>
        /// Gets the number of dispensations.
        /// </summary>
        public int Length
        {
            get { return m_dispensations.Count; }
        }

        public SequenceDispensation this[int index]
        {
            get { return m_dispensations[index]; }
        }

        public List<SequenceRegion> Regions
        {
            get { return m_regions; }
        }

        public string GetDispensationOrder()
        {
            return m_dispensationOrder;
        }

        /// <summary>
        /// Returns the notation of the part of the sequence the dispensation order reads.
        /// </summary>
        public string GetRepresentation()
        {
            StringBuilder representation = new StringBuilder();
            foreach (SequenceRegion region in m_regions)
                representation.Append(region.Representation);
            return representation.ToString();
        }

        public double TemplateScaleFactor
        {
            get { return m_templateScaleFactor; }
            set { m_templateScaleFactor = value; }
        }

        /// <summary>
        /// Validates the histogram; error gets the first failure, an error before a warning.
        /// </summary>
        public bool Validate(out ConstraintError error, params IConstraint<TheoreticalHistogram>[] constraints)
        {
            error = ConstraintError.Validate(this, constraints);
            return error == null;
        }

        public bool Validate(params IConstraint<TheoreticalHistogram>[] constraints)
        {
            return ConstraintError.Validate(this, constraints) == null;
        }

        /// <summary>
        /// Copies the regions and their dispensations, which the copy may change on its own; the
        /// sequence is shared.
        /// </summary>
        public object Clone()
        {
            TheoreticalHistogram copy = new TheoreticalHistogram();
            copy.m_sequence = m_sequence;
            copy.m_dispensationOrder = m_dispensationOrder;
            copy.m_templateScaleFactor = m_templateScaleFactor;
            copy.m_regions = m_regions.ConvertAll(r => (SequenceRegion)r.Clone());
            copy.IndexDispensations();
            return copy;
        }

        public IEnumerator<SequenceDispensation> GetEnumerator()
        {
            return m_dispensations.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
