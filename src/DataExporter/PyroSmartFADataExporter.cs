using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
using System.IO;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.DataLayer;
using System.Xml.Serialization;
using Sellezo.PyroSmart.DataLayer.Services;

namespace DataExporter
{
    class PyroSmartFADataExporter : PyroSmartFA
    {
        public PyroSmartFADataExporter()
        {
        }

        /// <summary>
        /// An accessor of the given document, with no file yet.
        /// </summary>
        public PyroSmartFADataExporter(PyroSmartDO pyroSmartDO) : base(pyroSmartDO)
        {
        }

        /// <summary>
        /// Save given PyroSmartDO to file.
        /// </summary>
        /// <returns>True on success, else false</returns>
        public bool Save(string path)
        {
            // A shortage of space is thrown as an exception, while a file that cannot be opened
            // only makes the method return false.
            if(!CheckDiskSpace(path))
            {
                throw new DiskFullException("Not enough space on disk.");
            }
            

            // When the path matches the current file, the stream that is already open is reused
            // instead of opening a new one.
            if (path != this.FilePath)
            {
                bool ok = this.OpenFileOverWrite(path);

                //File could not be opened properly
                if (!ok)
                {
                    return false;
                }
            }

            if (!this.FStream.CanWrite)
            {
                return false;
            }

            // Truncating before writing makes sure a shorter document leaves no leftover bytes
            // from the old content.
            this.FStream.SetLength(0);
            this.FStream.Position = 0;

            PyroSmartDOServices.XMLSerialize(this.PyroSmartDO, path, this.FStream);
            if (!File.Exists(path))
            {
                throw new FileOperationException(FormattedMessages.FA_PathDoesntExistAfterSave(path));
            }
            if (this.FStream == null)
            {
                throw new FileOperationException(FormattedMessages.FA_EmptyStreamAfterSave(path));
            }
            if (!this.FStream.CanWrite)
            {
                throw new FileOperationException(FormattedMessages.FA_CannotWriteAfterSave(path));
            }

            this.FStream.Close();
            this.FStream.Dispose();
            return true;
        }

        /// <summary>
        /// Check if there's enough space on disk to save this file
        /// </summary>
        /// <param name="path">The path to check on</param>
        /// <returns>True if ok, else false</returns>
        private bool CheckDiskSpace(string path)
        {
            // The whole object is serialized into memory only to measure its size for comparison
            // with free space.
            XmlSerializer xmlSer = new XmlSerializer(typeof(PyroSmartDO));

            MemoryStream ms = new MemoryStream();
            xmlSer.Serialize(ms, this.PyroSmartDO);

            long freeSpace = 0;
            string drive = Path.GetPathRoot(Path.GetFullPath(path));
            // For example, "C:\" becomes "C:" before the drive name is passed on.
            drive = drive.Remove(drive.Length - 1);//remove the trailing backslash

            freeSpace = DiskSpace.GetFreeDiskSpace(drive);
            if (freeSpace == -1)
            {
                // If free space cannot be determined (-1), the save is allowed to proceed.
                return true;//couldn't find it
            } 
            else if (path == this.FilePath)
            {
                //only check the DIFF in length
                FileInfo fi = new FileInfo(this.FilePath);
                // Only the growth needs free space. For example, 5000 new bytes over an existing
                // 3000-byte file need 2000 bytes free.
                if ((ms.Length - fi.Length) > freeSpace)
                {
                    ms.Close();
                    return false;
                }
            }
            else if (ms.Length > freeSpace)
            {
                
                ms.Close();
                return false;
            }
            ms.Close();
            return true;
        }

        /// <summary>
        /// Method for requesting read/write access to a file in the path specified. The file will be created it it doesn't already exist.
        /// </summary>
        /// <param name="path">The absolute path to the file to open.</param>
        /// <returns>false if the file wasn't accessed, when true the file will be opened</returns>
        private bool OpenFileOverWrite(string path)
        {
            FileStream fStream;

            bool isOpen = PyroSmartFADataExporter.OpenFileOverWrite(path, out fStream);
            if (isOpen)
            {
                // The instance takes over the stream only when opening succeeded.
                this.FStream = fStream;
            }
            else
            {
                if (fStream != null)
                {
                    fStream.Close();
                    fStream.Dispose();
                }
            }
            return isOpen;
        }

        /// <summary>
        /// Method for requesting read/write access to a file specified in the path. The file will be created it it doesn't already exist.
        /// </summary>
        /// <param name="path">The absolute path to the file to open</param>
        /// <param name="fStream"></param>
        /// <returns>false if the file wasn't accessed, when true the file will be opened</returns>
        private static bool OpenFileOverWrite(string path, out FileStream fStream)
        {
            // FileMode.Create creates the file or truncates an existing one, and FileShare.Read
            // lets others read it while it is held open.
            return PyroSmartFADataExporter.OpenFile(path, out fStream, FileAccess.ReadWrite, FileMode.Create, FileShare.Read);
        }

        /// <summary>
        /// Method for requesting read access to a file specified in the path.
        /// </summary>
        /// <param name="path">The absolute path to the file to open</param>
        /// <param name="fileStreamOut"></param>
        /// <param name="fAccess"></param>
        /// <param name="fMode"></param>
        /// <param name="fShare"></param>
        /// <returns>false if the file wasn't accessed, when true the file will be opened</returns>
        private static bool OpenFile(string path, out FileStream fileStreamOut, FileAccess fAccess, FileMode fMode, FileShare fShare)
        {
            fileStreamOut = null;
            try
            {
                fileStreamOut = new FileStream(path, fMode, fAccess, fShare);
            }
            catch (UnauthorizedAccessException)
            {
                if (fileStreamOut != null)
                {
                    fileStreamOut.Close();
                    fileStreamOut.Dispose();
                }
                fileStreamOut = null;

                // Only access-denied failures turn into false; other IO exceptions reach the
                // caller.
                return false;
            }

            return true;

        }
    }
}
