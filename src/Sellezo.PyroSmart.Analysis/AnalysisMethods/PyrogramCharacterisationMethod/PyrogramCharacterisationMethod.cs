using System;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    /// <summary>
    ///C# class with the implementation for the Pyrogram characterisation
    /// analysis. The result are number of peak
    /// parameters etc for a Pyrogram.
    ///
    /// Historically there has been one big analysis method that has been
    /// replaced by many custom specialized methods but because of
    /// Pyrosmart 1 compatibillity issues the original method still has
    /// to exist.
    /// </summary>
    public class PyrogramCharacterisationMethod : BaseAnalysisMethod,
        IAnalysisMethod
    {

        private Version m_demandedAnalysisStepsVersion = new Version(1,0,0);

        public PyrogramCharacterisationMethod()
        {
            m_name = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            m_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            m_requiredAssemblyVersions.Add("PyroSmartAnalysis", Version);
            m_requiredAssemblyVersions.Add("InitialAnalysisSteps", Version);

        }


        /// <summary>
        /// Runs baseline measurement and then peak characterisation for one well. The result object
        /// must be supplied by the caller and is filled in and returned. Null is returned when any
        /// required input array is empty.
        /// </summary>
        public IAnalysisMethodResult Run(IAnalysisMethodInData inData,
            IAnalysisMethodParameters analysisMethodParameters,
            IAnalysisMethodResult analysisMethodResult)
        {
            // The result and the parameters are type-checked before any work starts, so a
            // mismatched caller gets an analysis exception instead of an invalid cast part-way
            // through the run.
            if ((analysisMethodResult as PyrogramCharacterisationMethodResult)
                == null)
            {
                throw new PyroSmartAnalysisException("Wrong in data type (" 
                    + analysisMethodResult.GetType().ToString() + 
                    ") in Pyrogram characterisation analysis method");
            }
            if ((analysisMethodParameters
                as IPyrogramCharacterisationMethodParameters) == null)
            {
                throw new PyroSmartAnalysisException("Wrong parameter type (" 
                    + analysisMethodParameters.GetType().ToString() + 
                    ") in Pyrogram characterisation analysis method");
            }
            // The cast cannot fail here, because the check above has already thrown for any other
            // type.
            PyrogramCharacterisationMethodResult result 
                = (PyrogramCharacterisationMethodResult) analysisMethodResult;

            IPyrogramCharacterisationMethodParameters parameters
                = (IPyrogramCharacterisationMethodParameters)
            analysisMethodParameters;

            // Verify that there is compable versions between assemblies
            VerifyAssemblyVersions(
                System.Reflection.Assembly.GetExecutingAssembly().GetReferencedAssemblies());
            // Check that njon shape dependent values are not 0-length.
            if (inData.DispMoments.Length > 0
                && inData.DispOrder.Length > 0
                && inData.Intensities.Length > 0
                && inData.TimeStamps.Length > 0)
            {
                // Name and version are stamped only on the non-empty path, so a result object
                // passed in with empty input keeps whatever it held before.
                result.AnalysisMethodVersion = this.Version;
                result.AnalysisMethodName = this.Name;
                // Create the data for the base line measurement step
                MeasureBaseLineInData measurebaseline_InData =
                    new MeasureBaseLineInData(inData);

                // The baseline must be measured first, because the peak step's input is built from
                // the baseline result.
                result.MeasureBaseLineAnalysisResult
                    = MeasureBaseLineAnalysis.Calculate(
                    measurebaseline_InData, parameters.MeasureBaseLineParameters);
                // A null baseline result skips peak characterisation. The result is still
                // returned, but with no peak result, so its peak-derived properties cannot be
                // read.
                if (result.MeasureBaseLineAnalysisResult != null)
                {
                    PeakCharacterisationInData peakCharacterValues =
                        new PeakCharacterisationInData(inData,
                                                       result.
                                                           MeasureBaseLineAnalysisResult);
                    result.PeakCharacterisationAnalysisResult
                        = PeakCharacterisationAnalysis.Calculate(
                        peakCharacterValues, parameters.PeakCharacterisationParameters);
                }

                // Return the result
                return result;
            }
            else
            {
                // Null here means empty input, as opposed to the exception thrown for wrong types.
                // Callers must tell the two cases apart.
                return null;
            }
            
        }

        #region IAnalysisMethod Members


        /// <summary>
        /// The explicit interface implementation returns the base class version, which the
        /// constructor set from the executing assembly.
        /// </summary>
        Version IAnalysisMethod.Version
        {
            get { return base.Version; }
        }

        #endregion
    }
}
