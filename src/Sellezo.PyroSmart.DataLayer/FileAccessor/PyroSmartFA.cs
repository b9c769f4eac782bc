using System;
using System.IO;
using System.Text;
using Sellezo.PyroSmart.DataLayer.Properties;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.DataLayer.FileAccessor
{
    /// <summary>
    /// Holds one run file document and the file it came from. Load keeps the file open (others may
    /// read it) until Close, Save or Dispose; LoadReadOnly opens it for reading only, and such a
    /// document can only be saved to another path. A file that is not a valid run file loads as no
    /// document (PyroSmartDO null, PyroSmartDOType NotPyroSmartDO).
    /// </summary>
    public class PyroSmartFA : IDisposable
    {
        private PyroSmartDO m_PyroSmartDO;
        private string m_FilePath = string.Empty;
        private bool m_IsReadOnly;

        /// <summary>
        /// A new, empty document with no file.
        /// </summary>
        public PyroSmartFA()
            : this(new PyroSmartDO())
        {
        }

        public PyroSmartFA(PyroSmartDO pyroSmartDO)
        {
            m_PyroSmartDO = pyroSmartDO;
        }

        public PyroSmartDO PyroSmartDO
        {
            get { return m_PyroSmartDO; }
        }

        /// <summary>
        /// The file the document was loaded from or last saved to; empty when it has none.
        /// </summary>
        public string FilePath
        {
            get { return m_FilePath; }
        }

        public bool IsReadOnly
        {
            get { return m_IsReadOnly; }
        }

        /// <summary>
        /// The open file, or null.
        /// </summary>
        protected FileStream FStream { get; set; }

        /// <summary>
        /// What the document holds, told by which of its document fields is set.
        /// </summary>
        public PyroSmartDOServices.PyroSmartDOType PyroSmartDOType
        {
            get
            {
                if (m_PyroSmartDO == null) return PyroSmartDOServices.PyroSmartDOType.NotPyroSmartDO;
                if (m_PyroSmartDO.__Run != null) return PyroSmartDOServices.PyroSmartDOType.Run;
                if (m_PyroSmartDO.__InstrumentSetup != null) return PyroSmartDOServices.PyroSmartDOType.InstrumentSetup;
                if (m_PyroSmartDO.__WellSetup != null) return PyroSmartDOServices.PyroSmartDOType.WellSetup;
                if (m_PyroSmartDO.__RunSetup != null) return PyroSmartDOServices.PyroSmartDOType.RunSetup;
                if (m_PyroSmartDO.__RunInfo != null) return PyroSmartDOServices.PyroSmartDOType.RunInfo;
                return PyroSmartDOServices.PyroSmartDOType.NotPyroSmartDO;
            }
        }

        /// <summary>
        /// Loads the file and keeps it open for saving; true when it held a valid document.
        /// </summary>
        public bool Load(string path)
        {
            return Load(path, FileAccess.ReadWrite, FileShare.Read, false);
        }

        /// <summary>
        /// Loads the file for reading only; true when it held a valid document.
        /// </summary>
        public bool LoadReadOnly(string path)
        {
            return Load(path, FileAccess.Read, FileShare.ReadWrite, true);
        }

        private bool Load(string path, FileAccess access, FileShare share, bool readOnly)
        {
            Close();
            FStream = new FileStream(path, FileMode.Open, access, share);
            m_FilePath = path;
            m_IsReadOnly = readOnly;
            if (!FStream.CanRead)
            {
                throw new FileOperationException(ExceptionMessages.CantReadFromFstream);
            }
            m_PyroSmartDO = new PyroSmartDOLoader().XmlDeserialize(FStream);
            return m_PyroSmartDO != null;
        }

        /// <summary>
        /// Saves to the file the document came from; a read-only document throws.
        /// </summary>
        public bool Save()
        {
            if (m_IsReadOnly)
            {
                throw new FileOperationException(FormattedMessages.FA_FileIsReadOnly(m_FilePath));
            }
            return Save(m_FilePath);
        }

        /// <summary>
        /// Writes the document to path, replacing what the file held, and closes it; the document
        /// then belongs to that file. False when the file cannot be written.
        /// </summary>
        public bool Save(string path)
        {
            if (path != m_FilePath || FStream == null)
            {
                Close();
                FStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            }
            if (!FStream.CanWrite)
            {
                return false;
            }
            FStream.SetLength(0);
            FStream.Position = 0;

            PyroSmartDOServices.XMLSerialize(m_PyroSmartDO, path, FStream);
            if (!File.Exists(path))
            {
                throw new FileOperationException(FormattedMessages.FA_PathDoesntExistAfterSave(path));
            }
            if (FStream == null)
            {
                throw new FileOperationException(FormattedMessages.FA_EmptyStreamAfterSave(path));
            }
            if (!FStream.CanWrite)
            {
                throw new FileOperationException(FormattedMessages.FA_CannotWriteAfterSave(path));
            }
            m_FilePath = path;
            m_IsReadOnly = false;
            Close();
            return true;
        }

        /// <summary>
        /// The document as XML text.
        /// </summary>
        public string XMLSerialize()
        {
            return PyroSmartDOServices.XMLSerialize(m_PyroSmartDO);
        }

        /// <summary>
        /// Replaces the document by the one in the XML text made by XMLSerialize; an invalid one
        /// gives no document.
        /// </summary>
        public void XMLDeserialize(string pyroSmartDOXML)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(pyroSmartDOXML)))
            {
                m_PyroSmartDO = new PyroSmartDOLoader().XmlDeserialize(stream);
            }
        }

        /// <summary>
        /// Closes the file; the document and its path stay.
        /// </summary>
        public void Close()
        {
            if (FStream != null)
            {
                FStream.Close();
                FStream = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
