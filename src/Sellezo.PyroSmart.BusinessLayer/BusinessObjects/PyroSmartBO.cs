using System;
using Sellezo.PyroSmart.BusinessLayer.Exceptions;
using Sellezo.PyroSmart.BusinessLayer.Properties;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// This is an abstract class and must be inherited from when creating business objects.
    /// Factory Method Pattern is used through PyroSmartBOFactory.
    /// This is a Template Method that encapsulates actions common to all the concreate business objects.
    /// </summary>
    public abstract class PyroSmartBO : IPyroSmartBO
    {
        /// <summary>
        /// Null once Dispose(true) has run. After that only Close and Source check for it, and
        /// every other member throws NullReferenceException.
        /// </summary>
        private PyroSmartFA _fa;

        /// <summary>
        /// template method to create new PyroSmartBO from PyroSmartDO.
        /// </summary>
        /// <param name="smartObj">data object to convert from</param>
        /// <returns>new business object</returns>
        public abstract PyroSmartBO CreateFromDataObject(PyroSmartDO smartObj);

        /// <summary>
        /// Creates a fresh accessor with no file path. Whether it already holds a data object is
        /// decided by PyroSmartFA.
        /// </summary>
        public PyroSmartBO()
            : this(new PyroSmartFA())
        {

        }

        /// <summary>
        /// This constructor is only for the PyroSmartBOFactory.
        /// </summary>
        /// <param name="smartObj"></param>
        internal PyroSmartBO(PyroSmartDO smartObj)
            : this(new PyroSmartFA(smartObj))
        {
        }

        /// <summary>
        /// The object takes ownership of fa because Dispose(true) disposes it. One accessor should
        /// therefore not be shared between two business objects.
        /// </summary>
        public PyroSmartBO(PyroSmartFA fa)
        {
            // Every constructor ends here. The object is added to the pool before _fa is assigned,
            // so FA is still null during Add.
            PyroSmartBoPool.Instance().Add(this);
            _fa = fa;
        }

        internal PyroSmartDO PyroSmartDO
        {
            get
            {
                return FA.PyroSmartDO;
            }
        }

        /// <summary>
        /// This is a verbecouse template method.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public virtual bool Load(string path)
        {
            return FA.Load(path);
        }

        /// <summary>
        /// Get an XML string representing the underlying SMART data object
        /// </summary>
        /// <returns>the XML string</returns>
        public string XMLSerialize()
        {
            return FA.XMLSerialize();
        }

        /// <summary>
        /// Deserialize the XML - this makes it so the Business Object "points" to the new 
        /// Data Object passed in.
        /// </summary>
        /// <param name="pyroSmartDOXML">The XML from which to deserialize</param>
        public void XMLDeserialize(string pyroSmartDOXML)
        {
            FA.XMLDeserialize(pyroSmartDOXML);
        }

        public bool Save(string path)
        {
            return FA.Save(path);
        }

        /// <summary>
        /// saves to the file already given and throws an exception if its a read only file.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            return FA.Save();
        }

        public void Close()
        {
            if (FA != null)
            {
                FA.Close();
            }
        }

        public string Source
        {
            get
            {
                if (FA == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.FA.FilePath;
                }

            }
        }

        protected PyroSmartFA FA
        {
            get
            {
                return _fa;
            }
        }

        /// <summary>
        ///  checks if the document has been instantiated before using it.
        /// </summary>
        /// <returns></returns>
        protected bool HasData()
        {
            // Returns false when no data object is loaded. FA itself must not be null, so this
            // throws after Dispose.
            if (FA.PyroSmartDO == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #region IReadOnly
        public bool IsReadOnly
        {
            get
            {
                return FA.IsReadOnly;
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from calling Dispose(false) on an object that is already
            // disposed.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (_fa != null)
                {
                    _fa.Dispose();
                    _fa = null;
                }
            }

            // After the disposing branch FA is null, so this Close does nothing. Only the
            // finalizer path reaches FA.Close, and that path leaves _fa undisposed.
            Close();
        }


        ~PyroSmartBO()
        {
            Dispose(false);
        }
        #endregion IDisposable Members

        #region IVersion Members

        /// <summary>
        /// The version numbers live on the data object, so these throw when no data object is
        /// loaded.
        /// </summary>
        public int Major
        {
            get
            {
                return FA.PyroSmartDO.Major;
            }
            set
            {
                FA.PyroSmartDO.Major = value;
            }
        }

        public int Minor
        {
            get
            {
                return FA.PyroSmartDO.Minor;
            }
            set
            {
                FA.PyroSmartDO.Minor = value;
            }
        }

        public int Build
        {
            get
            {
                return FA.PyroSmartDO.Build;
            }
            set
            {
                FA.PyroSmartDO.Build = value;
            }
        }

        public int Revision
        {
            get
            {
                return FA.PyroSmartDO.Revision;
            }
            set
            {
                FA.PyroSmartDO.Revision = value;
            }
        }
        #endregion IVersion Members

        #region Changelog
        public void AddChangeLogItem(string description)
        {
            CChange item = new CChange();
            // Stamped with the current user's name and local time (DateTime.Now, not UTC) at the
            // moment of the call.
            item.ChangedBy = PyroSmartUser.Instance().Name;
            item.ChangedDate = System.DateTime.Now;
            item.Description = description;
            // Index is the entry count before the add, so with three entries present the new one
            // gets 3. Indexes therefore follow insertion order.
            item.Index = this.PyroSmartDO.Changelog.Count;
            this.PyroSmartDO.Changelog.Add(item);
        }

        public void AddChangeLogItem(string description, string source, string fromValue, string toValue, AssayType type)
        {
            CChange item = new CChange();
            item.ChangedBy = PyroSmartUser.Instance().Name;
            item.ChangedDate = System.DateTime.Now;
            item.Description = description;
            item.Index = this.PyroSmartDO.Changelog.Count;
            item.Source = source;
            item.FromValue = fromValue;
            item.ToValue = toValue;
            // Stored as the enum member name, since the change item holds the type as a string.
            item.Type = type.ToString();

            this.PyroSmartDO.Changelog.Add(item);
        }

        public void AddChangeLogItem(string description, string source, string fromValue, string toValue, string wellID, AssayType type)
        {
            CChange item = new CChange();
            item.ChangedBy = PyroSmartUser.Instance().Name;
            item.ChangedDate = System.DateTime.Now;
            item.Description = description;
            item.Index = this.PyroSmartDO.Changelog.Count;
            item.Source = source;
            item.FromValue = fromValue;
            item.ToValue = toValue;
            item.Well = wellID;
            item.Type = type.ToString();

            this.PyroSmartDO.Changelog.Add(item);
        }

        public CChangelog GetChangeLog()
        {
            return this.PyroSmartDO.Changelog;
        }
        #endregion
    }
}
