/*
 * Holds a well analysis result as a raw XML element together with metadata: result type and
 * version, XML namespace, analysis method name and version, application name and version, creation
 * date and creator. A new result is stamped with the running application's version, the local time
 * and the current user. A result restored from a stored data object keeps the values recorded
 * there. Beyond this metadata and the XML, the class offers no edit, quality, warning or setup
 * behaviour.
 */
using System;
using Sellezo.PyroSmart.Interfaces;
using System.Xml;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    public class WellAnalysisResult : IWellAnalysisResult
    {
        /// <summary>
        /// Unlike the other fields this one is not readonly, but nothing in this class reassigns it
        /// after construction; ToXMLElement hands out this same reference.
        /// </summary>
        private XmlElement _wellAnalysisResultXML;


        private readonly String _type;
        private readonly int _majorVersion;
        private readonly int _minorVersion;
        
        private readonly String _methodName;
        private readonly int _methodMajorVersion;
        private readonly int _methodMinorVersion;
        private readonly int _methodBuildVersion;
        private readonly int _methodRevisionVersion;

        private readonly string _applicationName;
        private readonly int _applicationMajorVersion;
        private readonly int _applicationMinorVersion;
        private readonly int _applicationRevisionVersion;
        private readonly int _applicationBuildVersion;

        private readonly String _namespace;
        private readonly DateTime _createdDate;
        private readonly String _createdBy;

        /// <summary>
        /// Leaves every field at its default: null strings and XML, zero versions and
        /// DateTime.MinValue as the created date, so ToXMLElement then returns null.
        /// </summary>
        public WellAnalysisResult()
        {
        }

        /// <summary>
        /// Builds a new result: the application name and version come from ApplicationInfo when the
        /// constructor runs, the creation stamp is the local DateTime.Now and the creator is the
        /// current PyroSmartUser's name. The XML element is kept by reference, not copied.
        /// </summary>
        public WellAnalysisResult(string type, int major, int minor, 
                                  string nameSpace, string methodName,
                                  int methodMajorVersion, int methodMinorVersion, 
                                  int methodBuildVersion, int methodRevisionVersion, 
                                  XmlElement wellAnalysisResultXML)
        {
            _type = type;
            _majorVersion = major;
            _minorVersion = minor;
            _namespace = nameSpace;

            _methodMajorVersion = methodMajorVersion;
            _methodMinorVersion = methodMinorVersion;
            _methodBuildVersion = methodBuildVersion;
            _methodRevisionVersion = methodRevisionVersion;

            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;

            _methodName = methodName;
            _wellAnalysisResultXML = wellAnalysisResultXML;
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;
        }

        /// <summary>
        /// Restores a stored result from its data object, taking the application version and
        /// creation stamp as recorded rather than from the running program.
        /// </summary>
        public WellAnalysisResult(CWellAnalysisMethodResult wellAnalysisMethodResultDO)
        {
            _type = wellAnalysisMethodResultDO.WellAnalysisResult.Type;
            _majorVersion = wellAnalysisMethodResultDO.WellAnalysisResult.Major;
            _minorVersion = wellAnalysisMethodResultDO.WellAnalysisResult.Minor;
            
            _methodName = wellAnalysisMethodResultDO.AnalysisMethodName;
            _methodMajorVersion = wellAnalysisMethodResultDO.Major;
            _methodMinorVersion = wellAnalysisMethodResultDO.Minor;
            _methodBuildVersion = wellAnalysisMethodResultDO.Build;
            _methodRevisionVersion = wellAnalysisMethodResultDO.Revision;

            _applicationName = wellAnalysisMethodResultDO.AppName;
            _applicationMajorVersion = wellAnalysisMethodResultDO.AppMajor;
            _applicationMinorVersion = wellAnalysisMethodResultDO.AppMinor;
            _applicationRevisionVersion = wellAnalysisMethodResultDO.AppRevision;
            _applicationBuildVersion = wellAnalysisMethodResultDO.AppBuild;

            // A deep clone (CloneNode(true)) gives this object its own copy of the element, apart
            // from the data object's XML. The namespace is then read from the clone, not passed in
            // as the other constructor does.
            _wellAnalysisResultXML = (XmlElement)wellAnalysisMethodResultDO.WellAnalysisResult.AnyElement.CloneNode(true);
            _namespace = _wellAnalysisResultXML.NamespaceURI;
            _createdDate = wellAnalysisMethodResultDO.CreatedDate;
            _createdBy = wellAnalysisMethodResultDO.CreatedBy;
        }



        public string Type
        {
            get { return _type; }
        }

        public int MajorVersion
        {
            get { return _majorVersion; }
        }

        public int MinorVersion
        {
            get { return _minorVersion; }
        }

        public string Namespace
        {
            get { return _namespace; }
        }


        /// <summary>
        /// Returns the held element itself, so changes the caller makes to it also show in this
        /// result.
        /// </summary>
        public XmlElement ToXMLElement()
        {
            return _wellAnalysisResultXML;
        }

        public string MethodName
        {
            get { return _methodName; }
        }

        /// <summary>
        /// This general result carries only XML and metadata: the edit, quality, warning and setup
        /// members all throw NotSupportedException, so callers must not rely on them for this type.
        /// </summary>
        public bool IsEdited()
        {
            throw new NotSupportedException();
        }

        public bool IsEdited(int index)
        {
            throw new NotSupportedException();
        }

        public Quality GetOverallQuality()
        {
            throw new NotSupportedException();
        }

        public void AddWarning(string message, WarningSeverity severity, WarningType type)
        {
            throw new NotSupportedException();
        }

        public int NrWarnings()
        {
            throw new NotSupportedException();
        }

        public IRegionWarning[] GetWarnings()
        {
            throw new NotSupportedException();
        }

        public IWellAnalysisSetup GetSetup()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Joins major, minor and build with dots and leaves out the revision: versions 1, 2, 3 and
        /// 4 give "1.2.3".
        /// </summary>
        public string GetMethodVersion()
        {
            return _methodMajorVersion + "." + _methodMinorVersion + "." + _methodBuildVersion; 
        }

        public int MethodMajorVersion
        {
            get { return _methodMajorVersion; }
        }

        public int MethodMinorVersion
        {
            get { return _methodMinorVersion; }
        }

        public int MethodBuildVersion
        {
            get { return _methodBuildVersion; }
        }

        public int MethodRevisionVersion
        {
            get { return _methodRevisionVersion; }
        }

        public int ApplicationMajorVersion
        {
            get { return _applicationMajorVersion; }
        }

        public int ApplicationMinorVersion
        {
            get { return _applicationMinorVersion; }
        }

        public int ApplicationBuildVersion
        {
            get { return _applicationBuildVersion; }
        }

        public int ApplicationRevisionVersion
        {
            get { return _applicationRevisionVersion; }
        }

        public string ApplicationName
        {
            get { return _applicationName; }
        }

        /// <summary>
        /// Local time when this result was first created, or the stored value when it was restored
        /// from a data object.
        /// </summary>
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        public string CreatedBy
        {
            get { return _createdBy; }
        }
    }
}
