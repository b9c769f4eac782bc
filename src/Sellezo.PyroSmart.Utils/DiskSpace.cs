using System;
using System.IO;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Free space of a drive.</summary>
    public static class DiskSpace
    {
        /// <summary>
        /// The bytes free to the user on drive, given without its trailing separator ("C:", or "" for
        /// the root of a Unix file system); -1 when it cannot be told.
        /// </summary>
        public static long GetFreeDiskSpace(string drive)
        {
            try
            {
                return new DriveInfo(drive + Path.DirectorySeparatorChar).AvailableFreeSpace;
            }
            catch (ArgumentException)
            {
                return -1;
            }
            catch (IOException)
            {
                return -1;
            }
        }
    }
}
