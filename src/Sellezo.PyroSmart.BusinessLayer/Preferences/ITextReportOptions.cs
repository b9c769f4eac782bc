/*
 * Switches choosing which optional columns a text report includes, such as assay name, sample ID,
 * well note, warnings, position names, qualities and analysis version, and how its headers are
 * written.
 */
namespace Sellezo.PyroSmart.BusinessLayer.Preferences
{
    public interface ITextReportOptions
    {
        bool IncludeAssayNameColumn { get; set; }
        bool IncludeSampleIDColumn { get; set; }
        bool IncludeWellNoteColumn { get; set; }
        bool IncludeWarningColumns { get; set; }
        bool IncludePositionNameColumns { get; set; }
        /// <summary>
        /// Original and current quality columns are switched independently, so a report can show
        /// either, both or neither.
        /// </summary>
        bool IncludeOriginalQualityColumns { get; set; }
        bool IncludeQualityColumns { get; set; }
        bool IncludeAnalysisVersionNumber { get; set; }
        bool UseCompleteHeaderNames { get; set; }
        bool UseAdditionalPositionHeader { get; set; }
    }
}
