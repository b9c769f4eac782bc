/*
 * Business object for run information that is built from a data object or a file accessor through
 * the PyroSmartBO base constructors, and that exposes the IRunInfo members. Those members keep no
 * state: the getters return empty strings or the current time, and the setters discard the value
 * they are given.
 */
using System;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.Utils.Instrument;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    public class RunInfoBO : PyroSmartBO, IRunInfo
    {
        #region Public Constructors

        public RunInfoBO()
        {
        }

        public RunInfoBO(PyroSmartDO smartObj)
            : base(smartObj)
        {
        }

        public RunInfoBO(PyroSmartFA fa)
            : base(fa)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns a new RunInfoBO wrapping smartObj, typed as the base class, so code holding any
        /// PyroSmartBO gets this concrete type back.
        /// </summary>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            PyroSmartBO bo = new RunInfoBO(smartObj);
            return bo;
        }

        #endregion

        #region Implementation of IRunInfo

        public string CreatedBy
        {
            get
            {
                return string.Empty;
            }
            // The assigned value is dropped, so a following get still returns the empty string.
            set
            {

            }
        }

        public DateTime CreatedDate
        {
            get
            {
                // Not stored, so each read gives the clock time at that moment, and two reads
                // differ.
                return DateTime.Now;
            }
            set
            {

            }
        }

        public string Name
        {
            get
            {
                return string.Empty;
            }
            set
            {

            }
        }

        public string Note
        {
            get
            {
                return string.Empty;
            }
            set
            {

            }
        }

        #endregion
    }
}
