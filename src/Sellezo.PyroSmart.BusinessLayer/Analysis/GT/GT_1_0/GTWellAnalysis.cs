using System;
using Sellezo.PyroSmart.DataLayer.Analysis.GT_1_0;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Quality = Sellezo.PyroSmart.Utils.Quality;
using StringencyLevel = Sellezo.PyroSmart.Utils.StringencyLevel;
using System.Collections.Generic;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.DataLayer;
using System.Linq;
using System.Xml;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.GT.GT_1_0
{
#pragma warning disable 0612
    /// <summary>
    /// An analysis result holding genotypes, qualities, warnings and edit state. Apart from the
    /// local version stamps and creation data, nearly all state sits in the wrapper and is
    /// serialized by ToXMLElement.
    /// </summary>
    class GTWellAnalysisResult : IGTWellAnalysisResult
    {
        #region Fields
        private GT_1_0_Wrapper wrapper;

        readonly DateTime createdDate;
        readonly string createdBy;
        string applicationName;
        int applicationMajorVersion;
        int applicationMinorVersion;
        int applicationRevisionVersion;
        int applicationBuildVersion;
        string _methodName;
        int _methodMajorVersion;
        int _methodMinorVersion;
        int _methodBuildVersion;
        int _methodRevisionVersion;
        #endregion Fields

        #region Constructor
        public GTWellAnalysisResult(string s2a)
        {
            createdDate = DateTime.Now;
            createdBy = PyroSmartUser.Instance().Name;
            wrapper = new GT_1_0_Wrapper(s2a);

            applicationName = Utils.ApplicationInfo.ProductName;
            applicationMajorVersion = Utils.ApplicationInfo.MajorVersion;
            applicationMinorVersion = Utils.ApplicationInfo.MinorVersion;
            applicationRevisionVersion = Utils.ApplicationInfo.RevisionVersion;
            applicationBuildVersion = Utils.ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Leaves wrapper null, so calls that reach the wrapper would throw until a wrapper is
        /// assigned.
        /// </summary>
        private GTWellAnalysisResult()
        {
            createdDate = DateTime.Now;
            createdBy = PyroSmartUser.Instance().Name;

            applicationName = Utils.ApplicationInfo.ProductName;
            applicationMajorVersion = Utils.ApplicationInfo.MajorVersion;
            applicationMinorVersion = Utils.ApplicationInfo.MinorVersion;
            applicationRevisionVersion = Utils.ApplicationInfo.RevisionVersion;
            applicationBuildVersion = Utils.ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// This constructor leaves the application name and version fields unset, so their defaults
        /// apply: null and zero.
        /// </summary>
        public GTWellAnalysisResult(GTAnalysis result)
        {
            wrapper = new GT_1_0_Wrapper(result);
            createdDate = DateTime.Now;
            createdBy = PyroSmartUser.Instance().Name;
        }

        /// <summary>
        /// The chained constructor builds the wrapper from the setup's XML. The body then
        /// overwrites the date and user with fresh values and fills in the application stamps.
        /// </summary>
        public GTWellAnalysisResult(IGTWellAnalysisSetup setup) :
            this(setup.ToXMLElement(), DateTime.Now, PyroSmartUser.Instance().Name)
        { 
            createdDate = DateTime.Now;
            createdBy = PyroSmartUser.Instance().Name;

            applicationName = Utils.ApplicationInfo.ProductName;
            applicationMajorVersion = Utils.ApplicationInfo.MajorVersion;
            applicationMinorVersion = Utils.ApplicationInfo.MinorVersion;
            applicationRevisionVersion = Utils.ApplicationInfo.RevisionVersion;
            applicationBuildVersion = Utils.ApplicationInfo.BuildVersion;
        }

        /// <summary>
        /// Application stamps are not set here, so after loading they stay null or zero unless they
        /// are assigned through the properties.
        /// </summary>
        public GTWellAnalysisResult(XmlElement xmlElement, DateTime createdDate_, string createdBy_)
        {
            createdDate = createdDate_;
            createdBy = createdBy_;

            wrapper = new GT_1_0_Wrapper(xmlElement);
        }
        #endregion Constructor

        #region IWellAnalysisResult methods

        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            return wrapper.GetIndexesForPolymorphismsInDispensation();
        }

        /// <summary>
        /// Builds a new setup from this result's XML on every call. Changes made to the returned
        /// setup do not reach this result.
        /// </summary>
        public IPolymorphismWellAnalysisSetup GetPolymorphismSetup()
        {
            IGTWellAnalysisSetup setup = new GTWellAnalysisSetup(ToXMLElement());
            return setup;
        }

        public int GetTotalNrPolymorphisms()
        {
            return wrapper.GetTotalNrPolymorphisms();
        }

        public int GetNrPolymorphismsInDispensation()
        {
            return wrapper.GetNrPolymorphismsInDispensation();
        }

        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        public int GetNrRegions()
        {
            return wrapper.GetNrRegions();
        }

        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return wrapper.GetPolymorphismFlagForAllRegions();
        }

        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            return wrapper.GetQualityiesForAllDispensatedPolymorphisms();
        }

        public void AddWarning(int regionNr, string message, WarningSeverity severity, WarningType type)
        {
            wrapper.AddWarning(regionNr, message, severity, type);
        }

        public void AddGeneralPolymorphismWarning(int regionIndex, string message, WarningSeverity severity)
        {            
            wrapper.AddWarning(regionIndex, message, severity, WarningType.POLYMORPHISM);
        }

        public void AddWarning(string message, WarningSeverity severity, WarningType type)
        {
            wrapper.AddWarning(message, severity, type);
        }

        public int NrWarnings(int regionIndex)
        {
            return wrapper.NrWarnings(regionIndex);
        }

        public int NrWarnings()
        {
            return wrapper.NrWarnings();
        }

        public IRegionWarning[] GetAllWarnings()
        {
            return wrapper.GetAllWarnings();
        }

        public IRegionWarning[] GetWarnings()
        {
            return wrapper.GetWarnings();
        }

        public IWellAnalysisSetup GetSetup()
        {
            throw new NotImplementedException();
        }

        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            return wrapper.GetWarnings(regionIndex);
        }

        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismWarnings(polymorphismIndex);
        }

        public IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex)
        {
            // The per-polymorphism warnings are filtered to the manual quality change type.
            return wrapper.GetPolymorphismWarnings(polymorphismIndex, DataLayer.Analysis.GT_1_0.STWarningType.QUALITY_MANUALLY_CHANGED_);
        }

        public IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex)
        {
            // The per-polymorphism warnings are filtered to the polymorphism type.
            return wrapper.GetPolymorphismWarnings(polymorphismIndex, DataLayer.Analysis.GT_1_0.STWarningType.POLYMORPHISM_);
        }

        public bool IsEdited()
        {
            return wrapper.IsEdited();
        }

        public bool IsEdited(int index)
        {
            return wrapper.IsEdited(index);
        }

        public Quality GetOriginalQuality(int index)
        {
            return wrapper.GetOriginalQuality(index);
        }

        /// <summary>
        /// After a region quality edit, the overall quality is recomputed from every polymorphism
        /// in the dispensation. The thresholds come from the setup embedded in this result. When no
        /// polymorphisms are dispensed, the overall quality is left unchanged.
        /// </summary>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            wrapper.EditRegionQuality(regionIndex, q);

            int[] dispPolysIdx = wrapper.GetIndexesForPolymorphismsInDispensation();
            List<Quality> qs = new List<Quality>();
            if (dispPolysIdx.Length > 0)
            {
                foreach (int i in dispPolysIdx)
                {
                    qs.Add(wrapper.GetPolymorphismQuality(i));
                }

                // The setup built by GetPolymorphismSetup is always a GTWellAnalysisSetup, so this
                // cast does not yield null.
                IGTWellAnalysisSetup setup = GetPolymorphismSetup() as IGTWellAnalysisSetup;
                SetOverallQuality(Analysis.GetTotalQuality(null, qs, setup.MaximalNrCheckedOrFailedForPassedQuality, setup.MaximalNrFailedForCheckedQuality));
            }
        }

        public PolymorphismType GetPolymorphismType(int index)
        {
            return wrapper.GetPolymorphismType(index);
        }
        public string[] GetPolymorphismAlleles(int nr)
        {
            return wrapper.GetPolymorphismAlleles(nr);
        }

        #endregion IWellAnalysisResult methods

        #region IGTWellAnalysisResult methods

        public string GetGenotype(int index)
        {
            return wrapper.GetGenotype(index);
        }

        public void SetGenotype(int index, string firstAllele, string secondAllele)
        {
            wrapper.SetGenotype(index, firstAllele, secondAllele);
        }

        public decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            throw new NotImplementedException("Not implemented for SNP mode");
        }

        /// <summary>
        /// Not called within this class.
        /// </summary>
        private void SetPolymorphismPattern(int polymorphismIndex, string polymorphismPattern)
        {
            wrapper.SetPolymorphismPattern(polymorphismIndex, polymorphismPattern);
        }

        public void SetPolymorphismQuality(int polyIdx, Quality q)
        {
            wrapper.SetPolymorphismQuality(polyIdx, q);
        }

        public void SetOverallQuality(Quality q)
        {
            wrapper.SetOverallQuality(q);
        }

        /// <summary>
        /// Writes the same overall quality as SetOverallQuality. Not called within this class.
        /// </summary>
        private void SetOverallPolymorphismQuality(Quality q)
        {
            wrapper.SetOverallQuality(q);
        }

        public Quality GetPolymorphismQuality(int polyIdx)
        {
            return wrapper.GetPolymorphismQuality(polyIdx);
        }

        public string GetPolymorphismName(int cpgIdx)
        {
            return wrapper.GetPolymorphismName(cpgIdx);
        }

        public Quality GetOverallQuality()
        {
            return wrapper.GetOverallQuality();
        }
        public bool ExistsAllele(int polymorphismIndex, string allele)
        {
            return wrapper.ExistsAllele(polymorphismIndex, allele);
        }
        #endregion IGTWellAnalysisResult methods

        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            wrapper.SetCompensatedTheoreticalPeakHeightsInRegion(nr, heights);
        }

        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {
            return wrapper.GetCompensatedTheoreticalPeakHeights();
        }

        #region dispensation order methods

        public DispensationRegionType[] RegionTypes()
        {
            return wrapper.RegionTypes();
        }

        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return wrapper.WhatRegionIsTheDispensationPartOf();
        }

        public int AnalyzableDispensationOrderLength()
        {
            return wrapper.AnalyzableDispensationOrderLength();
        }


        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }

        #endregion dispensation order methods

        #region IWellAnalysisResult methods
        public XmlElement ToXMLElement()
        {
            return wrapper.ToXMLElement();
        }

        public DateTime CreatedDate
        {
            get { return createdDate; }
        }

        public string CreatedBy
        {
            get { return createdBy; }
        }

        /// <summary>
        /// The revision is not part of this string. For example, major 1, minor 2 and build 3 give
        /// "1.2.3".
        /// </summary>
        public string GetMethodVersion()
        {
            return _methodMajorVersion + "." + _methodMinorVersion + "." + _methodBuildVersion;
        }

        public string MethodName
        {
            get { return _methodName; }
            set { _methodName = value; }
        }

        public int MethodMajorVersion
        {
            get { return _methodMajorVersion; }
            set { _methodMajorVersion = value; }
        }

        public int MethodMinorVersion
        {
            get { return _methodMinorVersion; }
            set { _methodMinorVersion = value; }
        }

        public int MethodBuildVersion
        {
            get { return _methodBuildVersion; }
            set { _methodBuildVersion = value; }
        }

        public int MethodRevisionVersion
        {
            get { return _methodRevisionVersion; }
            set { _methodRevisionVersion = value; }
        }

        public int ApplicationMajorVersion
        {
            get { return applicationMajorVersion; }
            set { applicationMajorVersion = value; }
        }

        public int ApplicationMinorVersion
        {
            get { return applicationMinorVersion; }
            set { applicationMinorVersion = value; }
        }

        public int ApplicationBuildVersion
        {
            get { return applicationBuildVersion; }
            set { applicationBuildVersion = value; }
        }

        public int ApplicationRevisionVersion
        {
            get { return applicationRevisionVersion; }
            set { applicationRevisionVersion = value; }
        }

        public string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        public string Type
        {
            get { return "GT"; }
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
            get { return "GT 1_0"; }
        }

        public DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismQualityEditedDate(polymorphismIndex);
        }

        public string GetPolymorphismQualityEditedBy(int polymorphismIndex)
        {
            return wrapper.GetPolymorphismQualityEditedBy(polymorphismIndex);
        }
        #endregion IWellAnalysisResult methods
    }

    class GTWellAnalysisSetup : IGTWellAnalysisSetup
    {
        #region Fields

        GT_1_0_Wrapper wrapper;

        readonly DateTime createdDate;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// A setup built from an S2A alone starts with default analysis and polymorphism
        /// parameters. Dispensation order parameters are set later, once an order is supplied.
        /// </summary>
        public GTWellAnalysisSetup(string s2a)
        {
            createdDate = DateTime.Now;

            wrapper = new GT_1_0_Wrapper(s2a);
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
        }

        /// <summary>
        /// Leaves wrapper null, so any member that calls the wrapper would throw until a wrapper is
        /// assigned.
        /// </summary>
        private GTWellAnalysisSetup()
        {
            createdDate = DateTime.Now;
        }

        /// <summary>
        /// These constructors keep the parameters held by the source without applying defaults.
        /// </summary>
        public GTWellAnalysisSetup(GTAnalysis setup)
        {
            createdDate = DateTime.Now;
            wrapper = new GT_1_0_Wrapper(setup);
        }

        public GTWellAnalysisSetup(XmlElement xmlElement)
        {
            createdDate = DateTime.Now;
            wrapper = new GT_1_0_Wrapper(xmlElement);
        }
        #endregion Constructor

        #region IEquatable Methods
         
        /// <summary>
        /// Compares parameter by parameter and reports false on the first difference found.
        /// Comparison still continues, since retVal is only ever set to false. A wellSetup that is
        /// null or not an IGTWellAnalysisSetup gives true.
        /// </summary>
        public bool Equal(IWellAnalysisSetup wellSetup, bool IncludeDispOrder)
        {
            bool retVal = true;

            IGTWellAnalysisSetup gtSetup = wellSetup as IGTWellAnalysisSetup;

            if (gtSetup != null)
            {
                if (APeakReductionFactor != gtSetup.APeakReductionFactor)
                {
                    retVal = false;
                }
                if (RLUCutOffCheckValue != gtSetup.RLUCutOffCheckValue)
                {
                    retVal = false;
                }
                if (RLUCutOffFailedValue != gtSetup.RLUCutOffFailedValue)
                {
                    retVal = false;
                }
                if (GenotypeStringencyValue != gtSetup.GenotypeStringencyValue)
                {
                    retVal = false;
                }
                if (SNPSumDistanceStringencyValue != gtSetup.SNPSumDistanceStringencyValue)
                {
                    retVal = false;
                }
                // The strings are compared with the string equality operator, so this is an
                // ordinal value comparison, not a reference comparison.
                if (GetS2A() != gtSetup.GetS2A())
                {
                    retVal = false;
                }

                if (IncludeDispOrder)
                {
                    if (GetDispOrder() != gtSetup.GetDispOrder())
                    {
                        retVal = false;
                    }
                }

                if (GetTotalNrPolymorphisms() != gtSetup.GetTotalNrPolymorphisms())
                {
                    retVal = false;
                }
                else
                {
                    // The per-polymorphism analyze flags are only compared when both setups have
                    // the same count, so indexing gtSetup stays in range.
                    for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
                    {
                        if (GetAnalyzePolymorphism(i) != gtSetup.GetAnalyzePolymorphism(i))
                        {
                            retVal = false;
                            break;
                        }
                    }
                }

                // Indexes the other setup's vector using this setup's length. A shorter other
                // vector counts as a difference.
                for (int i = 0; i < NonSpecificSignalSubtraction.Length; i++)
                {
                    if (i >= gtSetup.NonSpecificSignalSubtraction.Length || NonSpecificSignalSubtraction[i] != gtSetup.NonSpecificSignalSubtraction[i])
                    {
                        retVal = false;
                        break;
                    }
                }

                int cnt = 0;
                // Uses a manual counter so that ReferencePeaks on the other setup is evaluated
                // fresh on each iteration.
                foreach (bool b in ReferencePeaks)
                {
                    if (cnt >= gtSetup.ReferencePeaks.Length || b != gtSetup.ReferencePeaks[cnt++])
                    {
                        retVal = false;
                        break;
                    }
                }

            }

            return retVal;
        }
        #endregion IEquatable Methods

        public int GetTotalNrPolymorphisms()
        {
            return wrapper.GetTotalNrPolymorphisms();
        }

        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return wrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        public int GetNrPolymorphismsInDispensation()
        {
            return wrapper.GetNrPolymorphismsInDispensation();
        }

        public void SetPolymorphismName(string name, int nr)
        {
            wrapper.SetPolymorphismName(name, nr);
        }

        /// <summary>
        /// The parameters are reset to defaults only when every analysis parameter still holds its
        /// default value. If the user has changed any of them, the order is replaced and the
        /// existing values are mapped onto it.
        /// </summary>
        public void SetDispOrder(string dispOrder)
        {
            if (Analysis.HasTheParametersDefaultValues(this))
            {
                // use the default dispensation order analysis parameters
                wrapper.SetDispOrder(dispOrder);

                // use the default analysis parameters
                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);

                // Polymorphism parameters are reset here as well as dispensation order parameters,
                // because the new order can change which polymorphisms fall inside the
                // dispensation.
                Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            }
            else
            {
                // keep the analysis parameters unchanged 
                SetDispOrderWithoutParameterCheck(dispOrder);
            }
        }

        /// <summary>
        /// Replaces the dispensation order while carrying the per-dispensation parameters over to
        /// it. The new normalization, quality and non-specific subtraction vectors are worked out
        /// from the previous order before the wrapper is changed. After SetDispOrder the old order
        /// can no longer be read back, so this step must come first.
        /// </summary>
        public void SetDispOrderWithoutParameterCheck(string dispOrder)
        {
            // Obtain the analysis parameters
            string prevDispOrder = GetDispOrder();
            bool[] prevNormalizationPeaks = null;  
            bool[] prevQualityPeak = null; 
            decimal[] prevNonSpecificSignalSubstraction = null;

            // When the stored order is null or empty there is nothing to map from, so the previous
            // vectors stay null. The later branch then falls back to the default values instead of
            // assigning nulls.
            if (!String.IsNullOrEmpty(wrapper.GetDispOrder()))
            {
                prevNormalizationPeaks = Analysis.NewNormalizationPeakValues(GetS2A(), prevDispOrder, dispOrder, NormalizationPeaks);
                prevQualityPeak = Analysis.NewQualityPeakValues(GetS2A(), prevDispOrder, dispOrder, QualityPeak);
                prevNonSpecificSignalSubstraction = Analysis.NewNonSpecificSignalSubtractionValues(GetS2A(), prevDispOrder, dispOrder, NonSpecificSignalSubtraction);
            }

            // Set a new dispensation order
            wrapper.SetDispOrder(dispOrder);

            // Reset the analysis parameters
            if (!String.IsNullOrEmpty(prevDispOrder))
            {
                // Only reached when a previous order existed, so these arrays were already
                // computed above for the new order's length.
                NormalizationPeaks = prevNormalizationPeaks;
                QualityPeak = prevQualityPeak;
                NonSpecificSignalSubtraction = prevNonSpecificSignalSubstraction;
            }
            else
            {
                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
            }
        }

        public string GetDispOrder()
        {
            return wrapper.GetDispOrder();
        }

        public string GetPolymorphismName(int nr)
        {
            return wrapper.GetPolymorphismName(nr);
        }
        
        public PolymorphismType GetPolymorphismType(int polymorphismNr)
        {
            return wrapper.GetPolymorphismType(polymorphismNr);
        }

        public string GetPolymorphismPattern(int nr)
        {
            return wrapper.GetPolymorphismPattern(nr);
        }
        public string[] GetPolymorphismAlleles(int nr)
        {
            return wrapper.GetPolymorphismAlleles(nr);
        }
        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return wrapper.GetPolymorphismFlagForAllRegions();
        }

        public string GetS2A()
        {
            return wrapper.GetS2A();
        }

        public XmlElement ToXMLElement()
        {
            return wrapper.ToXMLElement();
        }

        #region IWellAnalysisSetup dispensation order analysis parameters
        
        

        /// <summary>
        /// The getter lazily repairs a length mismatch. When the stored vector's length differs
        /// from the dispensation order length, it is replaced by start values and written back. A
        /// read can therefore change the stored setup. For example, an order of length 12 with a
        /// stored vector of length 10 is overwritten with 12 start values.
        /// </summary>
        public bool[] NormalizationPeaks
        {
            get
            {
                bool[] normPeaks = wrapper.NormalizationPeaks;

                // GetDispOrder() must not be null here, because its Length is read. The same holds
                // for the other per-dispensation getters below.
                if (normPeaks.Length != GetDispOrder().Length)
                {
                    normPeaks = Analysis.NormalizationPeakStartValues(GetS2A(), GetDispOrder());
                    wrapper.NormalizationPeaks = normPeaks;
                }  

                return wrapper.NormalizationPeaks;
            }
            set
            {
                wrapper.NormalizationPeaks = value;
            }
        }

        /// <summary>
        /// A vector describing which dispensation signals that should be subtracted from
        /// the currently analyzed dispensation.
        ///
        /// An ordinary dispensation signal consists of a signal from the currently analyzed dispensation
        /// and a contribution from the non specific signals of the previous dispensations.
        /// The nonspecific part of the signal is source-dependent and therefore unpredictable
        /// and unstable for base prediction.
        /// 
        /// It is also dependent on how the template strands are going to incorporate nucleotides
        /// in the next dispensation.
        /// E.g: if c is the data point where base prediction is taking place and B is the sum
        /// of the nonspecific part of the signals of the previous nucleotides,
        /// the sum of DIG1..DIG(c-1) if the currently analyzed dispensation is DIG(c).
        ///
        /// The structure of the data in DIG(c) is: S(c) + B, where S is the signal from
        /// the sources in DIG(c).
        /// Normally, when the next dispensation will take place, the template strands
        /// determines the situation: If there is another T to incorporate, B would have a
        /// structure DIG(c+1), if there is a G to incorporate, the structure that B has
        /// is DIG(c-1:c+1).  This structure could also be observed if there are no T
        /// or G to incorporated.
        ///
        /// The result of the peak nonSpecificSignalSubtraction is intended to represent
        /// S + g*e(n), where e(n) is the nonspecific part of B for DIG(n).
        /// The peak nonSpecificSignalSubtraction allows adding different amounts of nonspecific
        /// signals by setting the parameter NonSpecificSignalSubtraction.
        ///
        /// If the NonSpecificSignalSubtraction is set to g, the data structure in the
        /// curve is: S + g*(DIG(c-1)+DIG(c)+DIG(c+1)).
        /// If the NonSpecificSignalSubtraction parameter is set to g, and the data is shaped
        /// this way it will result in to higher peak than when nothing is subtracted because
        /// the data is oversubtracted.
        ///
        /// If the data structure is shaped as: S + g_prev*DIG(c-1) + g_this*DIG(c) + g_next*DIG(c+1)
        /// it will result in a peak that is shaped nicely, with one base, where the
        /// peak cut-off value can be entered as the peakHeight.
        ///
        /// If the peak height cut-off is set to 30.0, and g_prev is 0.25, g_this is 1 and g_next is 0.75
        /// these peaks would result in base-calls in all dispensations since
        /// S + g_prev*DIG(c-1) + ... + g_next*DIG(c+1) > 30.0.
        ///
        /// If NonSpecificSignalSubtraction is instead set to 1.25, 2.0 and 1.75 the three peaks
        /// will no longer be higher than 30.0, and instead results in that no bases are predicted
        /// in the thee bases.
        /// 
        /// NB!!! g_this is decided by the resulting peak height i.e the non specific signal scaled with g_this
        /// is added to the signal for the dispensation. The peak height cut-off value is decided by
        /// the peak height before g-factors are applied. 
        /// </summary>  
        public decimal[] NonSpecificSignalSubtraction
            {
                get
                {
                    decimal[] nssS = wrapper.NonSpecificSignalSubtraction;

                    // Same length repair as NormalizationPeaks. A mismatch throws away any
                    // user-entered factors and replaces them with start values for the current
                    // order.
                    if (nssS.Length != GetDispOrder().Length)
                    {
                        nssS = Analysis.NonSpecificSignalSubtractionStartValues(GetS2A(), GetDispOrder());
                        wrapper.NonSpecificSignalSubtraction = nssS;
                    }

                    return wrapper.NonSpecificSignalSubtraction;
                }
                set
                {
                    wrapper.NonSpecificSignalSubtraction = value;
                }
            }

        /// <summary>
        /// A vector determining which peaks that are blank fail.  That is; if a dispensation is blank
        /// fail, and the peak height for the dispensation is higher than BlankPassLimit, a
        /// warning for too high blank peaks is set.
        ///
        /// If geno type analysis is performed, and any of the dispenstations found to have
        /// such a warning a global flag for too high blank peaks is set in the well.
        /// </summary>
        public bool[] BlankFail
        {
            get
            {
                bool[] bf = wrapper.BlankFail;

                // Start values come from Analysis.BlankCheckLimitStartValues, although the
                // property is named BlankFail.
                if (bf.Length != GetDispOrder().Length)
                {
                    bf = Analysis.BlankCheckLimitStartValues(GetS2A(), GetDispOrder());
                    wrapper.BlankFail = bf;
                }

                return wrapper.BlankFail;
            }
            set
            {
                wrapper.BlankFail = value;
            }
        }

        /// <summary>
        /// A vector determining which peaks that are blank check peaks. That is; if a dispensation is blank
        /// check, and the peak height for the dispensation is higher than BlankCheckLimit, a
        /// warning for too high blank peaks is set.
        ///
        /// If the quality analysis results in quality CHECK or FAILED, and any of the dispenstations found to have
        /// such a warning a global flag for too high blank peaks is set in the well.
        /// </summary>
        public bool[] BlankCheck
        {
            get
            {
                bool[] bc = wrapper.BlankCheck;

                // Start values come from Analysis.BlankPassLimitStartValues, although the property
                // is named BlankCheck.
                if (bc.Length != GetDispOrder().Length)
                {
                    bc = Analysis.BlankPassLimitStartValues(GetS2A(), GetDispOrder());
                    wrapper.BlankCheck = bc;
                }

                return wrapper.BlankCheck;
            }
            set
            {
                wrapper.BlankCheck = value;
            }
        }

        /// <summary>
        /// A vector deciding which dispensations that are quality analysis peaks. Which dispensations
        /// that are peaks that should be used in the Quality analysis. Only peaks are candidates for
        /// base calling of a reference, and the reference sequence must not contain any insertions.
        ///
        /// Quality analysis peaks must also conform to the situation that the average of the theoretical
        /// peak heightes (sum of the nonCorrectedTheoreticalPeakHeights divided by the total number
        /// of sources, as given by Template.getSize() + PrimerS2A size) must be above QualityPeakLimit.
        ///
        /// Furthermore the structure of the hot spot must conform to the information given in
        /// the dispensation order analysis parameters.
        /// </summary>
        public bool[] QualityPeak
        {
            get
            {
                bool[] qp = wrapper.QualityPeak;

                if (qp.Length != GetDispOrder().Length)
                {
                    qp = Analysis.QualityPeakStartValues(GetS2A(), GetDispOrder());
                    wrapper.QualityPeak = qp;
                }

                return wrapper.QualityPeak;
            }
            set
            {
                wrapper.QualityPeak = value;
            }
        }

        /// <summary>
        /// A reference peak is any dispensation marked as either a quality peak or a normalization
        /// peak. For example, quality [T,F,F] combined with normalization [F,F,T] gives [T,F,T].
        /// </summary>
        public bool[] ReferencePeaks
        {
            get
            {
                bool[] qualityPeak = QualityPeak;
                bool[] normalizationPeak = NormalizationPeaks;
                // Both source getters have already been resized to the order length, so indexing
                // up to size stays in range.
                int size = GetDispOrder().Length;
                bool[] retVal = new bool[size];

                for (int i = 0; i < size; i++)
                {
                    retVal[i] = qualityPeak[i] || normalizationPeak[i];
                }

                return retVal;
            }
            // Each requested flag is ANDed with whether that dispensation is allowed as a quality
            // peak or as a normalization peak. A dispensation therefore ends up in whichever of
            // the two sets permits it, or in neither.
            set
            {
                bool[] prevQualityPeak = QualityPeak;
                bool[] prevNormaliationPeak = NormalizationPeaks;

                bool[] qualityPeak = Analysis.EnableDispensationsForQualityPeak(GetS2A(), GetDispOrder());
                bool[] normalizationPeak = Analysis.EnableDispensationsForSelectionAsNormalizationPeak(GetS2A(), GetDispOrder());

                // The loop runs over value.Length, so value must be no longer than the
                // dispensation order. Entries past value.Length keep their previous flags.
                for (int i = 0; i < value.Length; i++)
                {
                    prevQualityPeak[i] = qualityPeak[i] && value[i];
                    prevNormaliationPeak[i] = normalizationPeak[i] && value[i];
                }

                QualityPeak = prevQualityPeak;
                NormalizationPeaks = prevNormaliationPeak;
            }
        }
        #endregion IWellAnalysisSetup dispensation order analysis parameters

        #region IWellAnalysisSetup analysis parameters
        public decimal APeakReductionFactor
        {
            get
            {
                return wrapper.APeakReductionFactor;
            }
            set
            {
                wrapper.APeakReductionFactor = value;
            }
        }

        public decimal RLUCutOffCheckValue
        {
            get
            {
                return wrapper.RLUCutOffCheckValue;
            }
            set
            {
                wrapper.RLUCutOffCheckValue = value;
            }
        }

        public decimal RLUCutOffFailedValue
        {
            get
            {
                return wrapper.RLUCutOffFailedValue;
            }
            set
            {
                wrapper.RLUCutOffFailedValue = value;
            }
        }

        public int MaximalNrCheckedOrFailedForPassedQuality
        {
            get
            {
                return wrapper.MaximalNrCheckedOrFailedForPassedQuality;
            }
            set
            {
                wrapper.MaximalNrCheckedOrFailedForPassedQuality = value;
            }
        }

        public int MaximalNrFailedForCheckedQuality
        {
            get
            {
                return wrapper.MaximalNrFailedForCheckedQuality;
            }
            set
            {
                wrapper.MaximalNrFailedForCheckedQuality = value;
            }
        }

        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                return wrapper.SignalToNoise_TemplateLimit;
            }
            set
            {
                wrapper.SignalToNoise_TemplateLimit = value;
            }
        }

        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get
            {
                return wrapper.SignalToNoise_PolymorphismCheckLimit;
            }
            set
            {
                wrapper.SignalToNoise_PolymorphismCheckLimit = value;
            }
        }

        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get
            {
                return wrapper.SignalToNoise_PolymorphismFailedLimit;
            }
            set
            {
                wrapper.SignalToNoise_PolymorphismFailedLimit = value;
            }
        }

        #endregion IWellAnalysisSetup analysis parameters

        #region IGTWellAnalysisSetup methods

        public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
        {
            wrapper.SetAnalyzePolymorphism(polymorphismNr, analyze);
        }

        public bool GetAnalyzePolymorphism(int polymorphismNr)
        {
            return wrapper.GetAnalyzePolymorphism(polymorphismNr);
        }

        public int[] GetAnalyzePolymorphisms()
        {
            return wrapper.GetAnalyzePolymorphisms();
        }

        public bool IgnoreHighPreSequencingSignal
        {
            get
            {
                return wrapper.IgnoreHighPreSequencingSignal;
            }
            set
            {
                wrapper.IgnoreHighPreSequencingSignal = value;
            }
        }

        public bool SaveIgnoredWarnings
        {
            get
            {
                return wrapper.SaveIgnoredWarnings;
            }
            set
            {
                wrapper.SaveIgnoredWarnings = value;
            }
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            get
            {
                return wrapper.IgnoreLowSignalToNoiseRatio;
            }
            set
            {
                wrapper.IgnoreLowSignalToNoiseRatio = value;
            }
        }

        public bool IgnoreInitialBaselineDrift
        {
            get
            {
                return wrapper.IgnoreInitialBaselineDrift;
            }
            set
            {
                wrapper.IgnoreInitialBaselineDrift = value;
            }
        }

        public bool IgnorePossibleDispensationErrors
        {
            get
            {
                return wrapper.IgnorePossibleDispensationErrors;
            }
            set
            {
                wrapper.IgnorePossibleDispensationErrors = value;
            }
        }

        public bool IgnoreWidePeaks
        {
            get
            {
                return wrapper.IgnoreWidePeaks;
            }
            set
            {
                wrapper.IgnoreWidePeaks = value;
            }
        }

        public StringencyLevel StringencyLevel
        {
            get
            {
                return wrapper.StringencyLevel;
            }
            set
            {
                wrapper.StringencyLevel = value;
            }
        }

        public string Note
        {
            get
            {
                return wrapper.Note;
            }
            set
            {
                wrapper.Note = value;
            }
        }  

        public StringencyValue GenotypeStringencyValue
        {
            get
            {
                return wrapper.GenotypingStringencyValue;
            }
            set
            {
                wrapper.GenotypingStringencyValue = value;
            }
        }

        public StringencyValue SNPSumDistanceStringencyValue
        {
            get
            {
                return wrapper.SNPSumDistanceStringencyValue;
            }
            set
            {
                wrapper.SNPSumDistanceStringencyValue = value;
            }
        }

        public DateTime CreatedDate
        {
            get { return createdDate; }
        }

        public string Type
        {
            get { return "GT"; }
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
            get { return "GT 1_0"; }
        }    
        #endregion IGTWellAnalysisSetup methods

        #region dispensation order methods

        public DispensationRegionType[] RegionTypes()
        {
            return wrapper.RegionTypes();
        }

        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return wrapper.WhatRegionIsTheDispensationPartOf();
        }

        public int AnalyzableDispensationOrderLength()
        {
            return wrapper.AnalyzableDispensationOrderLength();
        }

        public int GetNrRegions()
        {
            return wrapper.GetNrRegions();
        }

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }

        #endregion dispensation order methods

        /// <summary>
        /// Rebuilds the wrapper from the S2A alone, so every stored setting is discarded, including
        /// polymorphism names, analyze flags and the note. The dispensation order is then
        /// reapplied.
        /// </summary>
        public void ToDefault()
        {
            string s2a = GetS2A();
            string dispOrder = GetDispOrder();
            
            wrapper = new GT_1_0_Wrapper(s2a);
            // A fresh wrapper holds default parameters, so SetDispOrder takes its default path. An
            // empty or null order is skipped, which leaves the new wrapper without an order.
            if (!String.IsNullOrEmpty(dispOrder))
            {
                SetDispOrder(dispOrder);
            }
            // Runs after the order is set, because the dispensation order defaults are sized from
            // the current order.
            SetParametersToDefault();
        }

        /// <summary>
        /// Order matters. Analysis and polymorphism defaults come first, and the dispensation order
        /// vectors are reset last against the current order.
        /// </summary>
        private void SetParametersToDefault()
        {
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
        }
    }
#pragma warning restore 0612
}
