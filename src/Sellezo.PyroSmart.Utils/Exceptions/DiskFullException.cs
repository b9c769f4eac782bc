using System;

namespace Sellezo.PyroSmart.Exceptions
{
    /// <summary>There is not enough free space on the disk to save a file.</summary>
    [Serializable]
    public class DiskFullException : PyroSmartException
    {
        public DiskFullException(string message) : base(message) { }
    }
}
