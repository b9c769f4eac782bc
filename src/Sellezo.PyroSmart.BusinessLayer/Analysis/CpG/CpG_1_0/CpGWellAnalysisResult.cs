/*
 * Holds the result of a CpG 1.0 analysis for one well, with nearly all of its data kept in a
 * CpG_1_0_Wrapper: methylation values, qualities, warnings, region layout and edit state. The
 * wrapper is built from a string, a CpGAnalysis data object, or an XML element, and setups enter
 * through their XML. Creation time and user, plus application and method versions, are held in
 * separate fields beside the wrapper. Most members simply forward to the wrapper.
 * EditRegionQuality is the main exception: after an edit it recomputes the overall quality, using
 * limits taken from a setup rebuilt from this result's own XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;

using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
    internal class CpGWellAnalysisResult : ICpGWellAnalysisResult
    {
        #region Fields

        /// <summary>
        /// Holds all analysis data, and the analysis members below forward to it. The public
        /// constructors set it; the private parameterless one does not.
        /// </summary>
        private CpG_1_0_Wrapper _wrapper;

        //createdDate & createdBy
        private readonly DateTime _createdDate;
        private readonly string _createdBy;

        /// <summary>
        /// These name and version fields live beside the wrapper, not inside it, so only this
        /// class's properties read or change them. The string and setup constructors fill the
        /// application fields, while the method fields start at null and 0 and change only through
        /// their setters.
        /// </summary>
        private string _applicationName;
        private int _applicationMajorVersion;
        private int _applicationMinorVersion;
        private int _applicationRevisionVersion;
        private int _applicationBuildVersion;
        private string _methodName;
        private int _methodMajorVersion;
        private int _methodMinorVersion;
        private int _methodBuildVersion;
        private int _methodRevisionVersion;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Fixed at construction, since no setter exists, unlike the application and method
        /// properties.
        /// </summary>
        public string CreatedBy
        {
            get { return _createdBy; }
        }

        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            return _wrapper.GetIndexesForPolymorphismsInDispensation();
        }

        /// <summary>
        /// Builds the wrapper from s2a, then stamps the current time, the current PyroSmartUser
        /// name and the running application's name and version.
        /// </summary>
        public CpGWellAnalysisResult(string s2a)
        {
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;

            _wrapper = new CpG_1_0_Wrapper(s2a);

            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Stamps time, user and application info but creates no wrapper, so _wrapper stays null
        /// after this constructor.
        /// </summary>
        private CpGWellAnalysisResult()
        {
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;

            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Wraps an existing CpGAnalysis data object. The base() call reaches only object's
        /// constructor, so ApplicationName stays null and the application versions stay 0 unless
        /// set through their properties.
        /// </summary>
        public CpGWellAnalysisResult(CpGAnalysis result)
            : base()
        {
            _wrapper = new CpG_1_0_Wrapper(result);
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;
        }

        /// <summary>
        /// Serializes the setup to XML and chains to the XML constructor with the current time and
        /// user, so the setup's XML becomes the starting data of the result. Application info is
        /// filled only after the chained call returns.
        /// </summary>
        public CpGWellAnalysisResult(ICpGWellAnalysisSetup setup)
            : this(setup.ToXMLElement(), DateTime.Now, PyroSmartUser.Instance().Name)
        {
            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Takes the creation date and user from the caller, not from the clock or the logged-in
        /// user, so a result rebuilt from stored XML keeps its original stamps. This constructor
        /// sets no application info.
        /// </summary>
        public CpGWellAnalysisResult(XmlElement xmlElement, DateTime createdDate, string createdBy)
        {
            _createdDate = createdDate;
            _createdBy = createdBy;

            _wrapper = new CpG_1_0_Wrapper(xmlElement);
        }

        #endregion Constructors

        #region Methods

        public void SetSiteMethylation(int cpgIdx, Decimal methylationPercentage)
        {
            
            _wrapper.SetMethylation(cpgIdx, methylationPercentage);
        }

        public void SetPolymorphismQuality(int cpgIdx, Quality q)
        {
            _wrapper.SetPolymorphismQuality(cpgIdx, q);
        }

        public void SetOverallQuality(Quality q)
        {
            _wrapper.SetOverallQuality(q);
        }

        public Quality GetPolymorphismQuality(int cpgIdx)
        {
            return _wrapper.GetPolymorphismQuality(cpgIdx);
        }

        public string GetPolymorphismName(int cpgIdx)
        {
            return _wrapper.GetPolymorphismName(cpgIdx);
        }


        public Quality GetOverallQuality()
        {
            return _wrapper.GetOverallQuality();
        }

        /// <summary>
        /// Builds a new setup from the current XML on every call, so the setup reflects edits made
        /// to this result so far.
        /// </summary>
        public IPolymorphismWellAnalysisSetup GetPolymorphismSetup()
        {
            IPolymorphismWellAnalysisSetup setup = new CpGWellAnalysisSetup(ToXMLElement());
            return setup;
        }


        public int GetTotalNrPolymorphisms()
        {
            return _wrapper.GetTotalNrPolymorphisms();
        }

        public int GetNrPolymorphismsInDispensation()
        {
            return _wrapper.GetNrPolymorphismsInDispensation();
        }

        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return _wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        public int[] GetIndexesForCpGsInRegion(int regionNr)
        {
            return _wrapper.GetIndexesForCpGsInRegion(regionNr);
        }

        public int GetNrCpGsInRegion(int regionNr)
        {
            return _wrapper.GetNrCpGsInRegion(regionNr);
        }

        public int GetNrRegions()
        {
            return _wrapper.GetNrRegions();
        }

        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return _wrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        public Decimal? GetPolymorphismMethylation(int cpgIdx)
        {
            if (_wrapper.GetPolymorphismType(cpgIdx) == PolymorphismType.AQ_SNP)  //if it is a CpG index, otherwise it's considered as a "general" SNP, which holds no methylation measurement
                return _wrapper.GetPolymorphismMethylation(cpgIdx);
            else
                return null;
        }

        public Decimal? GetMeanCpGMethylation()
        {
            return _wrapper.GetMeanMethylation();
        }   


        public Decimal? GetMeanCpGMethylation(Quality quality)
        {
            return _wrapper.GetMeanMethylation(quality);
        }

        public int? GetNumberOfItemsInMethylation(Quality quality)
        {
            return _wrapper.GetNumberOfItemsInMethylation(quality);
        }

        public Decimal? GetStdValue()
        {
            return _wrapper.GetStdValue();
        }

        public Decimal? GetMaxValue(Quality quality)
        {
            return _wrapper.GetMaxValue(quality);
        }

        public Decimal? GetMinValue(Quality quality)
        {
            return _wrapper.GetMinValue(quality);
        }

        public Decimal? GetStdValue(Quality quality)
        {
            return _wrapper.GetStdValue(quality);
        }

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return _wrapper.GetPolymorphismFlagForAllRegions();
        }

        public Quality[] GetQualityiesForAllDispensatedCpGs()
        {
            return _wrapper.GetQualityiesForAllDispensatedCpGs();
        }

        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            return _wrapper.GetQualityiesForAllDispensatedPolymorphisms();
        }

        public decimal[] GetMethylationForAllAnalyzedCpGs()
        {
            return _wrapper.GetMethylationForAllAnalyzedCpGs();
        }

        public int[] GetIndexesForCpGpolymorphismsInDispensation()
        {
            return _wrapper.GetIndexesForCpGPolymorphismsInDispensation();
        }

        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            _wrapper.SetCompensatedTheoreticalPeakHaightsInRegion(nr, heights);
        }

        /// <summary>
        /// Returns the compensated heights for all regions at once, while the setter above takes
        /// one region number per call.
        /// </summary>
        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {
            return _wrapper.GetCompensatedTheoreticalPeakHaights();
        }

        public XmlElement ToXMLElement()
        {
            return _wrapper.ToXMLElement();
        }

        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        /// <summary>
        /// Joins major, minor and build with dots and leaves out the revision. For 1, 0 and 5 it
        /// gives "1.0.5", and before any setter runs it gives "0.0.0".
        /// </summary>
        public string GetMethodVersion()
        {            
            return _methodMajorVersion + "." + _methodMinorVersion+ "."  + _methodBuildVersion;
        }

        public string MethodName
        {
            get
            {
                return _methodName;
            }
            set
            {
                _methodName = value;
            }
        }

        public int MethodMajorVersion
        {
            get
            {
                return _methodMajorVersion;
            }
            set
            {
                _methodMajorVersion = value;
            }
        }

        public int MethodMinorVersion
        {
            get
            {
                return _methodMinorVersion;
            }
            set
            {
                _methodMinorVersion = value;
            }
        }

        public int MethodBuildVersion
        {
            get
            {
                return _methodBuildVersion;
            }
            set
            {
                _methodBuildVersion = value;
            }
        }

        public int MethodRevisionVersion
        {
            get
            {
                return _methodRevisionVersion;
            }
            set
            {
                _methodRevisionVersion = value;
            }
        }

        /// <summary>
        /// Type, MajorVersion, MinorVersion and Namespace are constants that identify this result
        /// format and do not depend on the wrapped data.
        /// </summary>
        public string Type
        {
            get { return "CpG"; }
        }

        public int MajorVersion
        {
            get { return 1; }
        }

        public int MinorVersion
        {
            get { return 0; }
        }

        public string Namespace
        {
            get { return "CpG 1_0"; }
        }

        public int ApplicationMajorVersion
        {
            get
            {
                return _applicationMajorVersion;
            }
            set
            {
                _applicationMajorVersion = value;
            }
        }

        public int ApplicationMinorVersion
        {
            get
            {
                return _applicationMinorVersion;
            }
            set
            {
                _applicationMinorVersion = value;
            }
        }

        public int ApplicationBuildVersion
        {
            get
            {
                return _applicationBuildVersion;
            }
            set
            {
                _applicationBuildVersion = value;
            }
        }


        public int ApplicationRevisionVersion
        {
            get
            {
                return _applicationRevisionVersion;
            }
            set
            {
                _applicationRevisionVersion = value;
            }
        }

        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set
            {
                _applicationName = value;
            }
        }
        #endregion methods

        #region IWellAnalysisResult Members


        public DispensationRegionType[] RegionTypes()
        {
            return _wrapper.RegionTypes();
        }

        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return _wrapper.WhatRegionIsTheDispensationPartOf();
        }

        public int AnalyzableDispensationOrderLength()
        {
            return _wrapper.AnalyzableDispensationOrderLength();
        }

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return _wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }


        public void AddWarning(int regionNr, string message, WarningSeverity severity, WarningType type)
        {
            _wrapper.AddWarning(regionNr, message, severity, type);
        }

        /// <summary>
        /// Works like the region overload of AddWarning, except the type is fixed to
        /// GeneralPolymorphism.
        /// </summary>
        public void AddGeneralPolymorphismWarning(int regionIndex, string message, WarningSeverity severity)
        {
            _wrapper.AddWarning(regionIndex, message, severity, WarningType.GeneralPolymorphism);
        }

        public void AddWarning(string message, WarningSeverity severity, WarningType type)
        {
            _wrapper.AddWarning(message, severity, type);
        }

        public int NrWarnings(int regionIndex)
        {
            return _wrapper.NrWarnings(regionIndex);
        }

        public int NrWarnings()
        {
            return _wrapper.NrWarnings();
        }

        public Interfaces.IRegionWarning[] GetAllWarnings()
        {
            return _wrapper.GetAllWarnings();
        }

        public IRegionWarning[] GetWarnings()
        {
            return _wrapper.GetWarnings();
        }

        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            return _wrapper.GetWarnings(regionIndex);
        }

        public Interfaces.IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismWarnings(polymorphismIndex);
        }

        /// <summary>
        /// Calls the same wrapper method as GetPolymorphismInformation below; the only difference
        /// is the STWarningType filter, General here and Info there.
        /// </summary>
        public Interfaces.IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismWarnings(polymorphismIndex, DataLayer.Analysis.CpG_1_0.STWarningType.General);
        }


        public Interfaces.IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismWarnings(polymorphismIndex, DataLayer.Analysis.CpG_1_0.STWarningType.Info) ;
        }

        /// <summary>
        /// IsEdited, its indexed overload and GetOriginalQuality all read edit state held by the
        /// wrapper.
        /// </summary>
        public bool IsEdited()
        {
            return _wrapper.IsEdited();
        }

        public bool IsEdited(int index)
        {
            return _wrapper.IsEdited(index);
        }

        public Quality GetOriginalQuality(int index)
        {
            return _wrapper.GetOriginalQuality(index);
        }



        #endregion

        #region IPolymorphismWellAnalysisResult Members

        /// <summary>
        /// After one region's quality changes, the overall quality is recomputed so that it follows
        /// from the per-polymorphism qualities and not from the earlier value.
        /// </summary>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            _wrapper.EditRegionQuality(regionIndex, q);
            // Collects the quality of each polymorphism in the dispensation, in the order of the
            // returned indexes. For example, indexes {2, 5} give a two-item list: the quality at
            // 2, then the quality at 5.
            int[] intensityPositions = _wrapper.GetIndexesForPolymorphismsInDispensation();
            List<Quality> overallQuality = new List<Quality>();

            // When the dispensation holds no polymorphisms, the overall quality keeps its earlier
            // value.
            if (intensityPositions.Length > 0)
            {
                foreach (int pos in intensityPositions)
                {
                    overallQuality.Add(_wrapper.GetPolymorphismQuality(pos));
                }

                // This setup is rebuilt from the result's XML only to read the two limits that
                // GetTotalQuality needs, and is then discarded.
                ICpGWellAnalysisSetup tmpSetup = (ICpGWellAnalysisSetup)GetPolymorphismSetup();

                // The first argument is passed as null, so only the collected qualities and the
                // two limits from the setup are supplied.
                this.SetOverallQuality(Analysis.GetTotalQuality(null, overallQuality, tmpSetup.MaximalNrCheckedOrFailedForPassedQuality, tmpSetup.MaximalNrFailedForCheckedQuality));
            }
        }


        public Decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            return _wrapper.GetAlleleFrequency(polymorphismIndex, allele);
        }

        #endregion

        /// <summary>
        /// The indexed overload gives one polymorphism's flag, GetMethylationLevels gives the whole
        /// array, and the parameterless overload gives a single flag with no index.
        /// </summary>
        public MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr)
        {
            return _wrapper.GetMethylationLevel(polymorphismNr);
        }

        public Sellezo.PyroSmart.Utils.MetyhlationLevelFlag[] GetMethylationLevels()
        {
            return _wrapper.GetMethylationLevels();
        }

        public Sellezo.PyroSmart.Utils.MetyhlationLevelFlag GetMethylationLevel()
        {
            return _wrapper.GetMethylationLevel();
        }

        /// <summary>
        /// The nullable return type lets the wrapper report no edit date for a polymorphism.
        /// </summary>
        public DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismQualityEditedDate(polymorphismIndex);
        }

        public string GetPolymorphismQualityEditedBy(int polymorphismIndex)
        {
            return _wrapper.GetPolymorphismQualityEditedBy(polymorphismIndex);
        }
    }
}
