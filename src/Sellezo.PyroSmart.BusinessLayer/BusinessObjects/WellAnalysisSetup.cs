using System;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using System.Xml;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// Summary:    Business object for accessing X-Ray-File-Access-version 1.1 <see cref="XmlElement"/>s.<para />
    ///             A <see cref="WellAnalysisSetup"/> stores both general values and analysis specific setup for a run.<para />
    ///             <see cref="WellAnalysisSetup"/>s are connected to a specific version of an <see cref="IAnalysis"/> and can
    ///             only be used to transfer data to and from that <see cref="IAnalysis"/>.
    /// </summary>
    /// 
    public class WellAnalysisSetup : IWellAnalysisSetup, IWellAnalysisSetupParameters
    {
        /// <summary>
        /// This constructor leaves type, versions, namespace, XML and created date at their default
        /// values.
        /// </summary>
        public WellAnalysisSetup()
        { }
        public WellAnalysisSetup(string type, int major, int minor, string nameSpace, XmlElement analysisSetupXML)
        {
            _type = type;
            _majorVersion = major;
            _minorVersion = minor;
            _namespace = nameSpace;
            // A deep clone detaches this object from the caller's XML, so later edits to the
            // caller's element do not change this setup.
            _analysisSetupXML = (XmlElement)analysisSetupXML.CloneNode(true);

            // This is local time at construction, not the time the XML was written.
            _createdDate = DateTime.Now;
        }

        /// <summary>
        /// The namespace comes from the cloned element itself rather than from a separate argument.
        /// </summary>
        public WellAnalysisSetup(TypeAndVersion.CTypeAndVersion wellAnalysisSetup)
        {
            _type = wellAnalysisSetup.Type;
            _majorVersion = wellAnalysisSetup.Major;
            _minorVersion = wellAnalysisSetup.Minor;
            _analysisSetupXML = (XmlElement)wellAnalysisSetup.AnyElement.CloneNode(true);
            // This reads the clone, so it matches the element returned by ToXMLElement.
            _namespace = _analysisSetupXML.NamespaceURI;

            _createdDate = DateTime.Now;


        }

        #region IWellAnalysisSetupParameters implementation
        public bool[] ReferencePeaks
        {
            set
            {
                throw new NotImplementedException();
            }
            get
            {
                throw new NotImplementedException();
            }
        }
        public bool[] NormalizationPeaks
        {
            set
            {
                throw new NotImplementedException();
            }
            get
            {
                throw new NotImplementedException();
            }
        }
        public decimal[] NonSpecificSignalSubtraction
        {
            set
            {
                throw new NotImplementedException();
            }
            get
            {
                throw new NotImplementedException();
            }
        }
        public bool[] BlankFail
        {
            set
            {
                throw new NotImplementedException();
            }
            get
            {
                throw new NotImplementedException();
            }
        }
        public bool[] BlankCheck
        {
            set
            {
                throw new NotImplementedException();
            }
            get
            {
                throw new NotImplementedException();
            }
        }
        public bool[] QualityPeak
        {
            set
            {
                throw new NotImplementedException();
            }
            get
            {
                throw new NotImplementedException();
            }
        }
        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        public void ToDefault()
        {
            throw new NotImplementedException();
        }
        public virtual void SetDispOrder(string dispOrder)
        {
            throw new NotImplementedException();
        }
        public void SetDispOrderWithoutParameterCheck(string dispOrder)
        {
            throw new NotImplementedException();
        }
        public virtual string GetDispOrder()
        {
            throw new NotImplementedException();
        }
        public string Note
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        public bool SaveIgnoredWarnings
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        public virtual decimal APeakReductionFactor
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        public decimal RLUCutOffCheckValue
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        public decimal RLUCutOffFailedValue
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        /// <summary>
        /// The type of <see cref="XmlElement"/>, is not changeable. Collected during serialization.
        /// </summary>
        public string Type
        {
            get { return _type; }
        }

        /// <summary>
        /// The major version of <see cref="XmlElement"/>, is not changeable. Collected during serialization.
        /// </summary>
        public int MajorVersion
        {
            get { return _majorVersion; }
        }

        /// <summary>
        /// The minor version of <see cref="XmlElement"/>, is not changeable. Collected during serialization.
        /// </summary>
        public int MinorVersion
        {
            get { return _minorVersion; }
        }

        /// <summary>
        /// The nameSpace of <see cref="XmlElement"/>, is not changeable. Collected during serialization.
        /// </summary>
        public string Namespace
        {
            get { return _namespace; }
        }

        /// <summary>
        /// Permits developer to get <see cref="XmlElement"/> based on <see cref="IWellAnalysisSetup"/>
        /// </summary>
        /// <returns>The <see cref="XmlElement"/> behind this business object</returns>
        public XmlElement ToXMLElement()
        {
            // This returns the internal element, not a copy, so changes made to it change this
            // setup.
            return _analysisSetupXML;
        }

        /// <summary>
        /// Permits developer to test <see cref="IWellAnalysisSetup">IWellAnslysisSetup's</see> for equality
        /// </summary>
        /// <param name="wellSetup">The <see cref="IWellAnalysisSetup">IWellAnalysisSetup</see> to test agains this <see cref="IWellAnalysisSetup">IWellAnalysisSetup</see></param>
        /// <param name="includeDispOrder">Determines whether dispensation order should be included in comparison</param>
        /// <returns>Returns true if <paramref name="wellSetup"/> and this <see cref="WellAnalysisSetup"/> have the same value for all properties</returns>
        public virtual bool Equal(IWellAnalysisSetup wellSetup, bool includeDispOrder)
        {
            throw new NotImplementedException();
        }

		public DateTime CreatedDate { get { return _createdDate; } }

        private XmlElement _analysisSetupXML;
        private readonly string _type;
        private readonly int _majorVersion;
        private readonly int _minorVersion;
        private readonly string _namespace;
		private readonly DateTime _createdDate;
    }
}
