using System;
using System.Xml;

namespace Sellezo.PyroSmart.Interfaces
{
    /// <summary>
    /// The setup of one analysis of a well, kept in run files as XML tagged with the analysis
    /// type and version.
    /// </summary>
    public interface IWellAnalysisSetup
    {
        string Type { get; }
        int MajorVersion { get; }
        int MinorVersion { get; }

        /// <summary>
        /// The XML namespace of the setup's element.
        /// </summary>
        string Namespace { get; }
        DateTime CreatedDate { get; }

        XmlElement ToXMLElement();

        /// <summary>
        /// True when the other setup has the same values, the dispensation order counted only when
        /// includeDispOrder is true.
        /// </summary>
        bool Equal(IWellAnalysisSetup wellSetup, bool includeDispOrder);
    }
}
