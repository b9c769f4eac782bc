using System;
using System.IO;
using Sellezo.PyroSmart.BusinessLayer.Exceptions;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// CreatedBy, CreatedDate, Name and Note are not stored in the data object. Reads return fixed
    /// values and writes are discarded.
    /// </summary>
    public class RunSetupBO : PyroSmartBO, IRunSetup
    {
        public RunSetupBO()
            : base()
        {
        }

        /// <summary>
        /// Note - you MUST Dispose this object manually before letting it go out of scope so the File Accessor
        /// object can be disposed, which will release the file it may have open.
        /// Unless you release the file, other processes will not be able to access it, and will
        /// get errors.  Use:
        /// 
        /// using (RunSetupBO theOneYouJustMade = (RunSetupBO)BoFactory.Create(path))
        /// </summary>
        /// <param name="smartObj">A PyroSmartDO to go along with this object</param>
        public RunSetupBO(PyroSmartDO smartObj)
            : base(smartObj)
        {
        }

        /// <summary>
        /// Disposing this object disposes fa, so the caller gives up ownership of it.
        /// </summary>
        public RunSetupBO(PyroSmartFA fa): base(fa){}

        #region PyroSmartBO abstract functions
        /// <summary>
        /// Note - you MUST Dispose this object manually before letting it go out of scope so the File Accessor
        /// object can be disposed, which will release the file it may have open.
        /// Unless you release the file, other processes will not be able to access it, and will
        /// get errors.  Use:
        /// 
        /// using (RunSetupBO theOneYouJustMade = (RunSetupBO)BoFactory.Create(path))
        /// </summary>
        /// <param name="smartObj"></param>
        /// <returns></returns>
        public override PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj)
        {
            PyroSmartBO newObj = new RunSetupBO(smartObj);
            return newObj;
        }
        #endregion

        public string CreatedBy
        {
            // Always returns an empty string. An assigned value is dropped, so it does not survive
            // a round trip through IRunSetup.
            get { return ""; }
            set { }

        }

        public DateTime CreatedDate
        {
            // Returns the current time on every read, so two reads differ and nothing set here is
            // kept.
            get { return DateTime.Now; }
            set { }
        }

        public string Name
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        public string Note
        {
            get { return ""; }
            set { }
        }
    }
}
