/*
 * Declares analysis contracts: reading a well setup from an assay design document at a path, and
 * creating new analysis setups either from a validated sequence to analyze or from a dispensation
 * order.
 */
using System;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis
{
    public interface IAnalysis
    {
        IWellSetup ReadFromAssayDesignDocument(String path);
    }

    public interface IApplicationAnalysisWithS2A : IApplicationAnalysis
    {
        bool ValidateSequenceToAnalyze(string sequenceToAnalyze);
        IPolymorphismWellAnalysisSetup GetNewSetup(string sequenceToAnalyze);
    }

    public interface IApplicationAnalysisWithoutS2A : IApplicationAnalysis
    {
        IWellAnalysisSetup GetNewSetup(string dispensationOrder);
    }
}
