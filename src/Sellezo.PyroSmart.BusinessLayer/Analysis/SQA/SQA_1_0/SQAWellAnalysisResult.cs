using System;
using System.Xml;
using Sellezo.PyroSmart.DataLayer.Analysis.SQA_1_0;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;



namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
	/// <summary>
	/// Result of one SQA analysis for a single well. Analysis data lives in the wrapper, while
	/// creation and version details are kept in fields on this object.
	/// </summary>
	public class SQAWellAnalysisResult: ISQAWellAnalysisResult
	{

		/// <summary>
		/// Holds every analysis value. The private constructor never assigns it, so an instance
		/// built that way throws on almost every member.
		/// </summary>
		private SQA_1_0_Wrapper _wrapper;

		private readonly DateTime _createdDate;
		private readonly string _createdBy;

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


		/// <summary>
		/// Stamps creation and application details but leaves the wrapper null, so the result
		/// carries no analysis data.
		/// </summary>
		private SQAWellAnalysisResult()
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
		/// Only creation time and user are stamped here, so the application name stays null and its
		/// versions stay zero.
		/// </summary>
		public SQAWellAnalysisResult(SQAAnalysis result)
		{
			// All analysis values come from the passed SQAAnalysis through the wrapper.
			_wrapper = new SQA_1_0_Wrapper(result);
			_createdDate = DateTime.Now;
			_createdBy = PyroSmartUser.Instance().Name;

		}


		
		/// <summary>
		/// This constructor is used by the Well experiment when it "ownes" the results.
		/// </summary>
		/// <param name="setup"></param>
		public SQAWellAnalysisResult(ISQAWellAnalysisSetup setup) : this(setup.ToXMLElement(), DateTime.Now, PyroSmartUser.Instance().Name)
		{
			// These overwrite the date and user that the chained constructor just set, using a
			// second reading of the clock and the current user.
			_createdDate = DateTime.Now;
			_createdBy = PyroSmartUser.Instance().Name;

			// Application details are taken from the running application, so a result created here
			// records the version that produced it.
			_applicationName = ApplicationInfo.ProductName;
			_applicationMajorVersion = ApplicationInfo.MajorVersion;
			_applicationMinorVersion = ApplicationInfo.MinorVersion;
			_applicationRevisionVersion = ApplicationInfo.RevisionVersion;
			_applicationBuildVersion = ApplicationInfo.BuildVersion;
		}
		

		/// <summary>
		/// Used when loading a stored result. Date and user come from the caller instead of the
		/// current session, and application and method fields stay at their defaults.
		/// </summary>
		public SQAWellAnalysisResult(XmlElement xmlElement, DateTime createdDate, string createdBy)
		{
			_createdDate = createdDate;
			_createdBy = createdBy;
			// The same element serves as the setup and as the result data, which is why the setup
			// constructor can pass its own XML here.
			_wrapper = new SQA_1_0_Wrapper(xmlElement);
		}

		/// <summary>
		/// Number of good bases as reported by the current classification
		/// </summary>
		public int GetCurrentGoodBases()
		{
			return _wrapper.GetNumCurrentQualityGoodBases();
		}

		/// <summary>
		/// Number of uncertain bases as reported by the current classification
		/// </summary>
		public int GetCurrentUncertainBases()
		{
			return _wrapper.GetNumCurrentQualityUncertainBases();
		}

		/// <summary>
		/// Number of failed bases as reported by the current classification
		/// </summary>
		public int GetCurrentFailedBases()
		{
			return _wrapper.GetNumCurrentQualityFailedBases();
		}

		/// <summary>
		/// Gets the number of good bases when they were originally calculated
		/// </summary>
		/// <returns>Number of bases</returns>
		public int GetOriginalGoodBases()
		{
			return _wrapper.GetNumOriginalQualityGoodBases();
		}

		/// <summary>
		/// Gets the number of uncertain bases when they were originally calculated
		/// </summary>
		/// <returns>Number of bases</returns>
		public int GetOriginalUncertainBases()
		{
			return _wrapper.GetNumOriginalQualityUncertainBases();
		}

		///<summary>
		///Gets the number of failed bases when they were originally calculated
		///</summary>
		///<returns>Number of bases</returns>
		public int GetOriginalFailedBases()
		{
			return _wrapper.GetNumOriginalQualityFailedBases();
		}

		///<summary>
		///Gets the number of good dispensations as reported by the current classification
		///</summary>
		///<returns>Number of dispensations</returns>
		public int GetCurrentGoodDisp()
		{
			return _wrapper.GetNumCurrentQualityGoodDisp();
		}

		///<summary>
		///Gets the number of uncertain dispensations as reported by the current classification
		///</summary>
		///<returns>Number of dispensations</returns>
		public int GetCurrentUncertainDisp()
		{
			return _wrapper.GetNumCurrentQualityUncertainDisp();
		}

		///<summary>
		///Gets the number of failed dispensations as reported by the current classification
		///</summary>
		///<returns>Number of dispensations</returns>
		public int GetCurrentFailedDisp()
		{
			return _wrapper.GetNumCurrentQualityFailedDisp();
		}

		/// <summary>
		/// Sets the base called sequence
		/// </summary>
		/// <param name="sequence">The sequence</param>
		public void SetOriginalBaseCalledSequence(string sequence)
		{
			_wrapper.OriginalBaseCalledSeq = sequence;
		}


		public void SetCurrentBaseCalledSequence(string sequence)
		{
				_wrapper.CurrentBaseCalledSeq = sequence;
		}

		/// <summary>
		/// Set the normalized signal values
		/// NOTE! Should be stored with more than two decimals 
		/// </summary>
		/// <param name="values">The values</param>
		public void SetNormalizedSignalValues(decimal[] values)
		{
			// The decimals are turned into a single string before storage, so the precision kept
			// is whatever that string keeps.
			_wrapper.SetNormalizedSignalValues(ArrayAsString.ToString(values));
		}

		/// <summary>
		/// Set the drop-off curves, one row per level, one value per dispensation
		/// </summary>
		/// <param name="curves">The curves</param>
		public void SetDropOffFunctions(double[,] curves)
		{
			_wrapper.SetDropOffFunctions(curves);
		}
		
		

		/// <summary>
		/// Gets the normalized amplitudes at certain stage of the analysis.
		/// </summary>
		/// <param name="level"> The stage: DRIFT_COMP_LEVEL, OVL_POLISH_LEVEL,
		/// DISP_CORR_LEVEL, TRIMMING_LEVEL, NORM_LEVEL</param>
		/// <returns>Normalized values. NULL if the file can not be analyzed</returns>
		public double[] GetDropOffFunctions(int level)
		{
			return _wrapper.GetDropOffFunctions(level);
		}

		/// <summary>
		/// Returns an array with a classification. See BaseCallReturnCodes e.g. GOOD_BASE, GOOD_DISP etc
		/// </summary>
		public int[] GetOriginalClassification()
		{
			return _wrapper.GetOriginalClassification();
		}

		/// <summary>
		/// Set array with classification. See BaseCallReturnCodes e.g. GOOD_BASE, GOOD_DISP etc
		/// </summary>
		/// <param name="array">int[]</param>
		public void SetOriginalClassification(int[] array)
		{
			_wrapper.SetOriginalClassification( array );
		}

		/// <summary>
		/// Return the current classification
		/// </summary>
		public int[] GetCurrentClassification()
		{
			return _wrapper.GetCurrentClassification();
		}

		/// <summary>
		/// Set array with current classification. See BaseCallReturnCodes e.g. GOOD_BASE, GOOD_DISP etc
		/// </summary>
		/// <param name="array">int[]</param>
		public void SetCurrentClassification(int[] array)
		{
			_wrapper.SetCurrentClassification( array );
		}

		/// <summary>
		/// Returns the original sequence of the detected bases
		/// </summary>
		public string GetOriginalBaseCalledSequence()
		{
			return _wrapper.OriginalBaseCalledSeq;
		}

		/// <summary>
		/// Gets the current base called sequence
		/// </summary>
		public string GetCurrentBaseCalledSequence()
		{
			return _wrapper.CurrentBaseCalledSeq;
		}

		public decimal[] GetNormalizedSignalValues()
		{
			return _wrapper.GetNormalizedSignalValues();
		}


		public void SetOriginalQuality(int goodBases, int checkBases, int failedBases,       
			int goodDisp, int checkDisp, int failedDisp)
		{
			_wrapper.SetOriginalQuality( goodBases, checkBases, failedBases,       
				goodDisp, checkDisp, failedDisp);
		}


		public void SetCurrentQuality(int goodBases, int checkBases, int failedBases,       
			int goodDisp, int checkDisp, int failedDisp)
		{
			_wrapper.SetCurrentQuality( goodBases, checkBases, failedBases,       
				goodDisp, checkDisp, failedDisp);
		}

        public double NormAmp
        {
            get { return _wrapper.NormAmp; }
            set { _wrapper.NormAmp = value; }
        }

		public bool IsEdited()
		{
			return _wrapper.IsEdited();
		}

		public bool IsBaseCalledSeqChanged()
		{
			return _wrapper.IsBaseCalledSeqChanged();
		}


		public bool IsQualityChanged()
		{
			return _wrapper.IsQualityChanged();
		}

		public Quality GetOverallQuality()
		{
			// Builds a new setup from this result's XML on every call, so the quality window is
			// re-read from the serialized state.
			SQAWellAnalysisSetup s = GetSetup() as SQAWellAnalysisSetup;
			// When the setup is not an SQAWellAnalysisSetup, the result is always FAILED, whatever
			// the counts are.
			if (s!=null)
			{
				int goodBases = GetCurrentGoodBases();
				int uncertainBases = GetCurrentUncertainBases();
				int failedBases = GetCurrentFailedBases();
				
				// The overall quality is judged from the current counts, not the original ones,
				// inside the configured quality control window.
				return AnalysisUtils.GetQualityAtPosition(s.QualityControlWindow, goodBases,uncertainBases,failedBases);
			}

			return Quality.FAILED;
		}

		/// <returns>The Quality</returns>
		public Quality GetOverallQuality(int NoGoodBases, int NoUncertainBases, int NoFailedBases)
		{
			// Unlike the overload without arguments, a setup of another type is not checked for
			// null here, so the next line throws.
			SQAWellAnalysisSetup s = GetSetup() as SQAWellAnalysisSetup;
			return AnalysisUtils.GetQualityAtPosition(s.QualityControlWindow, NoGoodBases, NoUncertainBases,NoFailedBases);
		}




		/// <summary>
		/// Add a warning to the solution. The error will be found if the user takes a second look
		/// in the solution.
		/// </summary>
		/// <param name="message">The warning</param>
		/// <param name="severity">The severity of the warning - (INFORMATION, WARNING, ERROR )</param>
		/// <param name="type">The type of the warning. E.g. ANALYSIS, PREANALYSIS etc</param>
		public void AddWarning(string message, WarningSeverity severity, WarningType type)
		{
			_wrapper.AddWarning(message, severity, type);
		}

		
		/// <summary>
		/// Get all the warnings in the solution.
		/// </summary>
		/// <returns>Warnings array</returns>
		public IRegionWarning[] GetWarnings()
		{
			return _wrapper.GetWarnings();
		}

		public int GetQualityControlWindow()
		{
			// Read from the wrapper, so it can differ from a window the caller set on a setup that
			// was never written back.
			return _wrapper.QualityControlWindow;
		}

		public IWellAnalysisSetup GetSetup()
		{
			// Each call builds a fresh setup object, so changes made to it do not reach this
			// result.
			ISQAWellAnalysisSetup setup = new SQAWellAnalysisSetup( ToXMLElement() );
			return setup;
		}

		
		/// <summary>
		/// Returns an array with the quality Levels for each base
		/// </summary>
		public Quality[] GetQualityArray()
		{
			// The array has one entry per current base. Missing counts stay at the default Quality
			// value, and counts that add up to more than the sequence length throw
			// IndexOutOfRangeException.
			Quality[] qArray = new Quality[ GetCurrentBaseCalledSequence().Length];
			int index=0;

			// Qualities are filled in as contiguous runs, good then uncertain then failed. For
			// example, counts 3, 1, 1 over five bases give GOOD, GOOD, GOOD, UNCERTAIN, FAILED.
			for(int ii=0;ii<GetCurrentGoodBases();ii++)
			{
				qArray[index] = Quality.Good;
				index++;
			}
			for(int ii=0;ii<GetCurrentUncertainBases();ii++)
			{
				qArray[index] = Quality.UNCERTAIN;
				index++;
			}
			for(int ii=0;ii<GetCurrentFailedBases();ii++)
			{
				qArray[index] = Quality.FAILED;
				index++;
			}

			return qArray;
		}




		public string GetMethodVersion()
		{
			// The revision number is left out, so 2.1.5 with revision 7 is reported as "2.1.5".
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


		/// <summary>
		/// These fixed values identify this result as SQA format version 1.0. The Namespace string
		/// spells the version as "1_0".
		/// </summary>
		public string Type
		{
			get { return "SQA"; }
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
			get { return "SQA 1_0"; }
		}

		public int ApplicationMajorVersion
		{
			get { return _applicationMajorVersion; }
			set { _applicationMajorVersion = value; }
		}


		public int ApplicationMinorVersion
		{
			get { return _applicationMinorVersion; }
			set { _applicationMinorVersion = value; }
		}

		public int ApplicationBuildVersion
		{
			get { return _applicationBuildVersion; }
			set { _applicationBuildVersion = value; }
		}


		public int ApplicationRevisionVersion
		{
			get { return _applicationRevisionVersion; }
			set { _applicationRevisionVersion = value; }
		}

		public string ApplicationName
		{
			get { return _applicationName; }
			set { _applicationName = value; }
		}



		/// <summary>
		/// Only the wrapper is serialized. Creator, creation date, application and method fields
		/// are not part of this XML.
		/// </summary>
		public XmlElement ToXMLElement()
		{
			return _wrapper.ToXMLElement();
		}


		public DateTime CreatedDate
		{
			get { return _createdDate; }
		}


		public string CreatedBy
		{
			get { return _createdBy; }
		}



		public DateTime? GetCurrentBaseCalledSequenceEditedDate()
		{
			return _wrapper.CurrentBaseCalledSequenceEditedDate();
		}


		public string GetCurrentBaseCalledSequenceEditBy()
		{
			return _wrapper.CurrentBaseCalledSequenceEditBy();
		}


		/// <summary>
		/// The wrapper sets the editor and edit time itself. Call this after changing the current
		/// sequence so the edit is recorded.
		/// </summary>
		public void SetCurrentBaseCalledSequenceEditedDateAndEditedBy()
		{
			_wrapper.SetCurrentBaseCalledSequenceEditedDateAndEditedBy();
		}

		public DateTime? GetCurrentQualityEditedDate()
		{
			return _wrapper.CurrentQualityEditedDate();
		}


		public string GetCurrentQualityEditBy()
		{
			return _wrapper.CurrentQualityEditBy();
		}

		
		/// <summary>
		/// The wrapper sets the editor and edit time itself. Call this after changing the current
		/// quality so the edit is recorded.
		/// </summary>
		public void SetCurrentQualityEditedDateAndEditedBy()
		{
			_wrapper.SetCurrentQualityEditedDateAndEditedBy();
		}
	}


    /// <summary>
    /// Read and edit access to an SQA well result, with original and current values kept side by
    /// side so that edits can be detected.
    /// </summary>
    public interface ISQAWellAnalysisResult : IWellAnalysisResult
    {
        ///	<summary>
        ///	Gets the number of good bases as reported by the current classification
        ///	</summary>
        ///	<returns>
        ///	Number of bases
        ///	</returns>
        int GetCurrentGoodBases();
        ///	<summary>
        ///	Gets the number of uncertain bases as reported by the current classification
        ///	</summary>
        ///	<returns>
        ///	Number of bases
        ///	</returns>
        int GetCurrentUncertainBases();
        ///	<summary>
        ///	Gets the number of failed bases as reported by the current classification
        ///	</summary>
        ///	<returns>
        ///	Number of bases
        ///	</returns>
        int GetCurrentFailedBases();
        ///	<summary>
        ///	Gets the number of good bases when they were originally calculated
        ///	</summary>
        ///	<returns>
        ///	Number of bases
        ///	</returns>
        int GetOriginalGoodBases();
        ///	<summary>
        ///	Gets the number of uncertain bases when they were originally calculated
        ///	</summary>
        ///	<returns>
        ///	Number of bases
        ///	</returns>
        int GetOriginalUncertainBases();
        ///	<summary>
        ///	Gets the number of failed bases when they were originally calculated
        ///	</summary>
        ///	<returns>
        ///	Number of bases
        ///	</returns>
        int GetOriginalFailedBases();
        ///	<summary>
        ///	Gets the number of good dispensations as reported by the current classification
        ///	</summary>
        ///	<returns>
        ///	Number of dispensations
        ///	</returns>
        int GetCurrentGoodDisp();
        ///	<summary>
        ///	Gets the number of uncertain dispensations as reported by the current classification
        ///	</summary>
        ///	<returns>
        ///	Number of dispensations
        ///	</returns>
        int GetCurrentUncertainDisp();
        ///	<summary>
        ///	Gets the number of failed dispensations as reported by the current classification
        ///	</summary>
        ///	<returns>
        ///	Number of dispensations
        ///	</returns>
        int GetCurrentFailedDisp();

	
        ///	<summary>
        ///	Set the normalized signal values NOTE! Should be stored with more than two decimals
        ///	</summary>
        ///	<param name="values">
        ///	The value array
        ///	</param>
        void SetNormalizedSignalValues(decimal[] values);
        /// <summary>
        /// Set the drop-off curves, one row per level, one value per dispensation
        /// </summary>
        void SetDropOffFunctions(double[,] curves);

        ///	<summary>
        ///	Gets the normalized amplitudes at certain stage of the analysis.
        ///	</summary>
        ///	<param name="level">
        ///	The stage: DRIFT_COMP_LEVEL, OVL_POLISH_LEVEL, DISP_CORR_LEVEL, TRIMMING_LEVEL, NORM_LEVEL
        ///	</param>
        ///	<returns>
        ///	Normalized values. NULL if the file can not be analyzed
        ///	</returns>
        double[] GetDropOffFunctions(int level);

        ///	<summary>
        ///	Returns an array with a classification. See BaseCallReturnCodes e.g. GOOD_BASE, GOOD_DISP etc
        ///	</summary>
        ///	<returns>
        ///	Classification
        ///	</returns>
        int[] GetOriginalClassification();

        void SetOriginalClassification(int[] array);

        ///	<summary>
        ///	Returns the base called sequence
        ///	</summary>
        ///	<returns>
        ///	Base
        ///	</returns>
        string GetOriginalBaseCalledSequence();
        int[] GetCurrentClassification();

        void SetCurrentClassification(int[] array);

        ///	<summary>
        ///	Returns the base called sequence
        ///	</summary>
        ///	<returns>
        ///	Base
        ///	</returns>
        string GetCurrentBaseCalledSequence();

	
        ///	<summary>
        ///	Returns the normalized signal values
        ///	</summary>
        ///	<returns>
        ///	Normalized signal values
        ///	</returns>
        decimal[] GetNormalizedSignalValues();	

        void SetOriginalQuality(int goodBases, int checkBases, int failedBases,       
            int goodDisp, int checkDisp, int failedDisp);
        void SetCurrentQuality(int goodBases, int checkBases, int failedBases,       
            int goodDisp, int checkDisp, int failedDisp);
        /// <summary>
        /// Get the normalized amplitude
        /// </summary>
        double NormAmp { get; set; }

        bool IsBaseCalledSeqChanged();
        bool IsQualityChanged();
        /// <summary>
        /// Quality for counts given by the caller, judged with the result's own quality control
        /// window.
        /// </summary>
        Quality GetOverallQuality(int NoGoodBases, int NoUncertainBases, int NoFailedBases);

        DateTime? GetCurrentBaseCalledSequenceEditedDate();
        string GetCurrentBaseCalledSequenceEditBy();

        DateTime? GetCurrentQualityEditedDate();
        string GetCurrentQualityEditBy();
        void SetCurrentQualityEditedDateAndEditedBy();
        void SetCurrentBaseCalledSequenceEditedDateAndEditedBy();
    }

}
