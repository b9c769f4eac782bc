using System.Data;

namespace DataExporter
{
    /// <summary>
    /// Typed DataSet of the analysis results of a sample run that AnalysisResultDA reads: table
    /// "ANALYSIS_RESULT" with the result XML (RESULT_XML) and its index (IDX).
    /// </summary>
    public class AnalysisResultDS : DataSet
    {
        private DataTable analysisResult;

        public AnalysisResultDS()
        {
            this.DataSetName = "AnalysisResultDS";
            analysisResult = this.Tables.Add("ANALYSIS_RESULT");
            analysisResult.Columns.Add("RESULT_XML", typeof(string));
            analysisResult.Columns.Add("IDX", typeof(decimal));
        }

        public DataTable ANALYSIS_RESULT
        {
            get { return analysisResult; }
        }
    }
}
