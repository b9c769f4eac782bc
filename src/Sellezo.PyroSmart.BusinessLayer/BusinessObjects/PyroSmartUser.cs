/*
 * Keeps one shared object per process that holds the Windows account name of the current identity.
 * The name is captured once, when Instance is first called, and is then served through Name. A
 * Mutex guards the null check in Instance so that concurrent first calls create only one object.
 */
using System;
using System.Threading;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// This class is used to get information about the current user running the CPG-program.
    /// </summary>
    public class PyroSmartUser
    {
        #region Private Constructors

        /// <summary>
        /// Runs once for the life of the process, so later identity changes never show in Name. If
        /// the identity lookup throws, a placeholder text from the resources is used for the name.
        /// </summary>
        private PyroSmartUser()
        {
            try
            {
                System.Security.Principal.WindowsIdentity user = System.Security.Principal.WindowsIdentity.GetCurrent();
                _userName = user.Name;
            }
            catch (Exception)
            {
                _userName = Properties.Resources.PlaceholderForUnidentifiedUser;
            }
        }

        #endregion
        #region Public Methods

        public static PyroSmartUser Instance()
        {
            try
            {
                // Held across both the check and the creation, so two threads can't each see null
                // and build separate instances.
                _mutex.WaitOne();

                if (_instance == null)
                {
                    _instance = new PyroSmartUser();
                }
                _mutex.ReleaseMutex();

            }
            catch (Exception)
            {
                _mutex.ReleaseMutex();
            }

            return _instance;
        }

        #endregion

        #region Public Properties

        public string Name
        {
            get
            {
                return _userName;
            }
        }

        #endregion

        #region Private Attributes

        private string _userName;
        static PyroSmartUser _instance = null;
        /// <summary>
        /// An unnamed mutex, so it serializes threads within this process only.
        /// </summary>
        private static Mutex _mutex = new Mutex();

        #endregion
    }
}
