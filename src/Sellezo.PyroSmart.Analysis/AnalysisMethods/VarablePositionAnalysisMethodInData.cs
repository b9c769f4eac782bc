using System;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    /// <summary>
    /// The run data of one well (the trace, its time stamps, the dispensation moments and the
    /// dispensation order including reagents) with the sequence to analyze.
    /// </summary>
    [Serializable]
    public class VarablePositionAnalysisMethodInData : IAnalysisMethodInData, ITheoreticalDataProvider
    {
        private double[] m_intensities;
        private int[] m_timeStamps;
        private int[] m_dispMoments;
        private string m_dispOrder;
        private string m_sequenceToAnalyze;

        public VarablePositionAnalysisMethodInData(double[] intensities, int[] timeStamps, int[] dispMoments,
            string dispOrder, string sequenceToAnalyze)
        {
            m_intensities = intensities;
            m_timeStamps = timeStamps;
            m_dispMoments = dispMoments;
            m_dispOrder = dispOrder;
            m_sequenceToAnalyze = sequenceToAnalyze;
        }

        /// <summary>
        /// Returns for each dispensation the index of the first measurement taken at or after its
        /// moment (the number of measurements when none is).
        /// </summary>
        public int[] GetDispIndexes()
        {
            int[] indexes = new int[m_dispMoments.Length];
            int index = 0;
            for (int i = 0; i < indexes.Length; i++)
            {
                while (index < m_timeStamps.Length && m_timeStamps[index] < m_dispMoments[i])
                    index++;
                indexes[i] = index;
            }
            return indexes;
        }

        public double[] Intensities
        {
            get { return m_intensities; }
        }

        public int[] TimeStamps
        {
            get { return m_timeStamps; }
        }

        public int[] DispMoments
        {
            get { return m_dispMoments; }
        }

        public string DispOrder
        {
            get { return m_dispOrder; }
        }

        public string SequenceToAnalyze
        {
            get { return m_sequenceToAnalyze; }
        }
    }
}
