using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// A stretch of a theoretical histogram: the part of the sequence read by a stretch of the
    /// dispensation order. Its alternatives are the peaks each allele combination of its
    /// polymorphisms gives; its Length is its number of dispensations.
    /// </summary>
    [Serializable]
    public abstract class SequenceRegion : SubSequence, IEnumerable<SequenceDispensation>
    {
        protected Sequence m_sequence;
        protected string m_dispensationOrder;
        private int m_dispensationStartPosition;
        private bool m_isComplete = true;
        private TheoreticalAlternative[] m_theoreticalAlternatives;
        private List<SequenceDispensation> m_dispensations = new List<SequenceDispensation>();
        private List<IRegionResult> m_regionResults = new List<IRegionResult>();

        /// <summary>
        /// Constructor; dispenses the region's order onto every allele combination of its
        /// sequence, which is read from its start.
        /// </summary>
        protected SequenceRegion(Sequence sequence, string dispensationOrder)
        {
            m_sequence = sequence;
            m_dispensationOrder = dispensationOrder;
            List<SubSequence> parts = sequence.SubSequences;
            int[] alleleCounts = new int[parts.Count];
            int[] choices = new int[parts.Count];
            for (int i = 0; i < parts.Count; i++)
            {
                alleleCounts[i] = parts[i] is Polymorphism ? parts[i].Alleles.Count : 0;
                choices[i] = alleleCounts[i] > 0 ? 0 : -1;
            }
            List<TheoreticalAlternative> alternatives = new List<TheoreticalAlternative>();
            do
            {
                StringBuilder variablePositions = new StringBuilder();
                for (int i = 0; i < parts.Count; i++)
                {
                    if (choices[i] >= 0)
                        variablePositions.Append(parts[i].Alleles[choices[i]]);
                }
                Sequence alleleSequence = AlleleCombinations.CreateAlleleSequence(parts, choices);
                alternatives.Add(new TheoreticalAlternative(Dispense(alleleSequence.ToString(), dispensationOrder),
                    variablePositions.ToString(), alleleSequence));
            }
            while (NextCombination(choices, alleleCounts));
            m_theoreticalAlternatives = alternatives.ToArray();
            for (int i = 0; i < dispensationOrder.Length; i++)
            {
                double[] heights = new double[alternatives.Count];
                for (int a = 0; a < heights.Length; a++)
                    heights[a] = alternatives[a][i];
                m_dispensations.Add(new SequenceDispensation(heights));
            }
        }

        /// <summary>
        /// The peak heights of plain bases under a dispensation order: each dispensation
        /// incorporates the run of its nucleotide at the current position.
        /// </summary>
        private static double[] Dispense(string bases, string dispensationOrder)
        {
            double[] heights = new double[dispensationOrder.Length];
            int position = 0;
            for (int i = 0; i < dispensationOrder.Length; i++)
            {
                while (position < bases.Length && bases[position] == dispensationOrder[i])
                {
                    heights[i]++;
                    position++;
                }
            }
            return heights;
        }

        private static bool NextCombination(int[] choices, int[] alleleCounts)
        {
            for (int i = choices.Length - 1; i >= 0; i--)
            {
                if (alleleCounts[i] == 0)
                    continue;
                if (++choices[i] < alleleCounts[i])
                    return true;
                choices[i] = 0;
            }
            return false;
        }

        /// <summary>
        /// Places the region in its histogram and its sequence.
        /// </summary>
        internal void Place(int dispensationStartPosition, int startPosition, bool isComplete)
        {
            m_dispensationStartPosition = dispensationStartPosition;
            m_startPosition = startPosition;
            m_isComplete = isComplete;
        }

        /// <summary>
        /// Copies placement, dispensations, alternatives and results to a new copy.
        /// </summary>
        protected void TransferDataToCopy(SequenceRegion copy)
        {
            copy.Place(m_dispensationStartPosition, m_startPosition, m_isComplete);
            copy.m_dispensations = m_dispensations.ConvertAll(d => (SequenceDispensation)d.Clone());
            copy.m_theoreticalAlternatives = Array.ConvertAll(m_theoreticalAlternatives, a => (TheoreticalAlternative)a.Clone());
            copy.m_regionResults = new List<IRegionResult>(m_regionResults);
        }

        /// <summary>
        /// Gets the part of the sequence the region reads.
        /// </summary>
        public Sequence Sequence
        {
            get { return m_sequence; }
        }

        public string DispensationOrder
        {
            get { return m_dispensationOrder; }
        }

        /// <summary>
        /// Gets the number of dispensations of the region.
        /// </summary>
        public override int Length
        {
            get { return m_dispensationOrder.Length; }
        }

        /// <summary>
        /// Gets the expected peak at a dispensation of the region.
        /// </summary>
        public new SequenceDispensation this[int index]
        {
            get { return m_dispensations[index]; }
        }

        public override string ToString()
        {
            return m_sequence.ToString();
        }

        /// <summary>
        /// Gets the texts the region reads as under each alternative.
        /// </summary>
        public override StringCollection Alleles
        {
            get
            {
                StringCollection alleles = new StringCollection();
                foreach (TheoreticalAlternative alternative in m_theoreticalAlternatives)
                {
                    string text = alternative.AlleleSequence.ToString();
                    if (!alleles.Contains(text))
                        alleles.Add(text);
                }
                return alleles;
            }
        }

        /// <summary>
        /// Returns the index in the whole dispensation order of the region's first dispensation.
        /// </summary>
        public int GetDispensationStartPosition()
        {
            return m_dispensationStartPosition;
        }

        /// <summary>
        /// Returns the sum of the ideal peaks of the region.
        /// </summary>
        public double GetPeakSum()
        {
            double sum = 0;
            foreach (SequenceDispensation dispensation in m_dispensations)
                sum += dispensation.GetIdealIntensity();
            return sum;
        }

        /// <summary>
        /// Gets whether the dispensation order reads the whole region: false where it ends before
        /// a polymorphism still to be read or before the alleles are in phase again.
        /// </summary>
        public bool IsComplete
        {
            get { return m_isComplete; }
        }

        public TheoreticalAlternative[] TheoreticalAlternatives
        {
            get { return m_theoreticalAlternatives; }
        }

        public List<IRegionResult> RegionResults
        {
            get { return m_regionResults; }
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

    /// <summary>
    /// A region where all alleles are read alike.
    /// </summary>
    [Serializable]
    public class InPhaseRegion : SequenceRegion
    {
        public InPhaseRegion(Sequence sequence, string dispensationOrder)
            : base(sequence, dispensationOrder)
        {
        }

        public override object Clone()
        {
            InPhaseRegion result = new InPhaseRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return result;
        }
    }

    /// <summary>
    /// A region from where the alleles are first read differently until they are in phase again.
    /// </summary>
    [Serializable]
    public abstract class OutOfPhaseRegion : SequenceRegion
    {
        protected OutOfPhaseRegion(Sequence sequence, string dispensationOrder)
            : base(sequence, dispensationOrder)
        {
        }

        /// <summary>
        /// Returns for each dispensation of the region whether its peak is the same for all
        /// alternatives.
        /// </summary>
        public List<bool> GetConstantPeaksInRegion()
        {
            List<bool> constantPeaks = new List<bool>();
            foreach (SequenceDispensation dispensation in this)
                constantPeaks.Add(dispensation.IsConstantPeak());
            return constantPeaks;
        }
    }

    /// <summary>
    /// An out of phase region whose alleles have equal lengths, so its peak sum is the same for
    /// every alternative.
    /// </summary>
    [Serializable]
    public class ConstantSumRegion : OutOfPhaseRegion
    {
        public ConstantSumRegion(Sequence sequence, string dispensationOrder)
            : base(sequence, dispensationOrder)
        {
        }

        public override object Clone()
        {
            ConstantSumRegion result = new ConstantSumRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return result;
        }
    }

    /// <summary>
    /// A constant sum region of SNPs.
    /// </summary>
    [Serializable]
    public class SNPRegion : ConstantSumRegion
    {
        public SNPRegion(Sequence sequence, string dispensationOrder)
            : base(sequence, dispensationOrder)
        {
        }

        public override object Clone()
        {
            SNPRegion result = new SNPRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return result;
        }
    }

    /// <summary>
    /// An out of phase region whose alleles differ in length, so its peak sum depends on the
    /// alternative.
    /// </summary>
    [Serializable]
    public class VariableSumRegion : OutOfPhaseRegion
    {
        public VariableSumRegion(Sequence sequence, string dispensationOrder)
            : base(sequence, dispensationOrder)
        {
        }

        public override object Clone()
        {
            VariableSumRegion result = new VariableSumRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return result;
        }
    }

    /// <summary>
    /// A variable sum region of InDels.
    /// </summary>
    [Serializable]
    public class InDelRegion : VariableSumRegion
    {
        public InDelRegion(Sequence sequence, string dispensationOrder)
            : base(sequence, dispensationOrder)
        {
        }

        public override object Clone()
        {
            InDelRegion result = new InDelRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return result;
        }
    }

    /// <summary>
    /// A variable sum region of SNPs and InDels.
    /// </summary>
    [Serializable]
    public class MixedRegion : VariableSumRegion
    {
        public MixedRegion(Sequence sequence, string dispensationOrder)
            : base(sequence, dispensationOrder)
        {
        }

        public override object Clone()
        {
            MixedRegion result = new MixedRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return result;
        }
    }

    /// <summary>
    /// The last region when the dispensation order ends before the alleles are in phase again.
    /// </summary>
    [Serializable]
    public class UnDefinedRegion : SequenceRegion
    {
        public UnDefinedRegion(Sequence sequence, string dispensationOrder)
            : base(sequence, dispensationOrder)
        {
        }

        public override object Clone()
        {
            UnDefinedRegion result = new UnDefinedRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(result);
            return result;
        }
    }
}
