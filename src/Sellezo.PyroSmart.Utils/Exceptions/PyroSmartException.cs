using System;
using System.Runtime.Serialization;

namespace Sellezo.PyroSmart.Exceptions
{
    /// <summary>Root of the program's own exceptions.</summary>
    [Serializable]
    public class PyroSmartException : Exception
    {
        public PyroSmartException() { }
        public PyroSmartException(string message) : base(message) { }
        public PyroSmartException(string message, Exception inner) : base(message, inner) { }
        protected PyroSmartException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>An analysis could not be done.</summary>
    [Serializable]
    public class AnalysisException : PyroSmartException
    {
        public AnalysisException() { }
        public AnalysisException(string message) : base(message) { }
        public AnalysisException(string message, Exception inner) : base(message, inner) { }
        protected AnalysisException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>Wrong input or a failed step in an analysis method.</summary>
    [Serializable]
    public class PyroSmartAnalysisException : AnalysisException
    {
        public PyroSmartAnalysisException() { }
        public PyroSmartAnalysisException(string message) : base(message) { }
        public PyroSmartAnalysisException(string message, Exception inner) : base(message, inner) { }
        protected PyroSmartAnalysisException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>An object is in a state the code does not handle.</summary>
    [Serializable]
    public class UnsupportedStateException : PyroSmartException
    {
        public UnsupportedStateException(string message) : base(message) { }
    }

    /// <summary>A value that must be unique is already there.</summary>
    [Serializable]
    public class UniqueConstraintViolationException : PyroSmartException
    {
        public UniqueConstraintViolationException(string message) : base(message) { }
    }

    /// <summary>A file could not be read or written.</summary>
    [Serializable]
    public class FileOperationException : PyroSmartException
    {
        public FileOperationException() { }
        public FileOperationException(string message) : base(message) { }
    }
}
