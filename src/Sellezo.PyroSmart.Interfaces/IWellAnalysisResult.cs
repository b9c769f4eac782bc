using System;
using System.Xml;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// The result of one analysis of a well, kept in run files as XML tagged with the analysis
    /// type and version, the method and the application that made it.
    /// </summary>
    public interface IWellAnalysisResult
    {
        string Type { get; }
        int MajorVersion { get; }
        int MinorVersion { get; }
        string Namespace { get; }
        XmlElement ToXMLElement();

        DateTime CreatedDate { get; }
        string CreatedBy { get; }

        string MethodName { get; }
        int MethodMajorVersion { get; }
        int MethodMinorVersion { get; }
        int MethodBuildVersion { get; }
        int MethodRevisionVersion { get; }

        /// <summary>
        /// Major.minor.build of the method.
        /// </summary>
        string GetMethodVersion();

        string ApplicationName { get; }
        int ApplicationMajorVersion { get; }
        int ApplicationMinorVersion { get; }
        int ApplicationBuildVersion { get; }
        int ApplicationRevisionVersion { get; }

        bool IsEdited();
        Quality GetOverallQuality();
        void AddWarning(string message, WarningSeverity severity, WarningType type);
        IRegionWarning[] GetWarnings();
    }
}
