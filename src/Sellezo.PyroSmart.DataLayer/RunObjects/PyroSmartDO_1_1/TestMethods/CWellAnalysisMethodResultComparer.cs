using System;
using System.Collections;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1.TestMethods
{
    /// <summary>
    /// Orders the analysis results of a well newest first: by creation date, and results made at
    /// the same moment by their index, the higher (later added) first. Sorting a well's results
    /// with it puts the latest at index 0, and of two results the latest compares lower.
    /// </summary>
    public class CWellAnalysisMethodResultComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            CWellAnalysisMethodResult first = (CWellAnalysisMethodResult)x;
            CWellAnalysisMethodResult second = (CWellAnalysisMethodResult)y;
            int byDate = second.CreatedDate.CompareTo(first.CreatedDate);
            return byDate != 0 ? byDate : second.Index.CompareTo(first.Index);
        }
    }
}
