namespace Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0
{
    /// <summary>
    /// Result of a genotyping analysis, queried per region, dispensation and polymorphism.
    /// </summary>
    public interface IGTWellAnalysisResult : IPolymorphismWellAnalysisResult
    {
    }
}
