using System;
using System.Collections.Generic;
using System.Reflection;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    /// <summary>
    /// Base of the analysis methods: name, version and the versions the method requires of the
    /// assemblies of its steps.
    /// </summary>
    public abstract class BaseAnalysisMethod
    {
        protected string m_name;
        protected Version m_version;
        protected Dictionary<string, Version> m_requiredAssemblyVersions = new Dictionary<string, Version>();

        public string Name
        {
            get { return m_name; }
        }

        public Version Version
        {
            get { return m_version; }
        }

        /// <summary>
        /// Throws when a referenced assembly named in the required versions is older than
        /// required. Required assemblies that are not referenced (their classes are built into
        /// this one) are not checked.
        /// </summary>
        protected void VerifyAssemblyVersions(AssemblyName[] referencedAssemblies)
        {
            foreach (AssemblyName assembly in referencedAssemblies)
            {
                Version required;
                if (m_requiredAssemblyVersions.TryGetValue(assembly.Name, out required) && assembly.Version < required)
                {
                    throw new PyroSmartAnalysisException("Assembly " + assembly.Name + " " + assembly.Version
                        + " is older than version " + required + " required by " + m_name);
                }
            }
        }

        /// <summary>
        /// Records an analysis that failed with an exception: the result's overall quality becomes
        /// Error, with the exception's message as warning.
        /// </summary>
        protected void HandleAnalysisException(BaseAnalysisMethodResult result, PyroSmartException exception)
        {
            result.m_overallQuality = new AnalysisQuality(Quality.Error);
            result.m_overallQuality.AddWarning(new Warning(exception.Message, WarningType.Normal, WarningSeverity.Error));
        }
    }
}
