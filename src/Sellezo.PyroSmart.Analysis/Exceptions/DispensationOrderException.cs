/*
 * A distinct exception type that catch blocks can tell apart from its base,
 * PyroSmartAnalysisException. Its constructors pass everything straight through and add no state.
 */
using System;
using System.Runtime.Serialization;

namespace Sellezo.PyroSmart.Exceptions 
{
    public class DispensationOrderException : PyroSmartAnalysisException
    {
        public DispensationOrderException()
        { }

        public DispensationOrderException(string message)
                : base(message)
        { }


        public DispensationOrderException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Serialization uses this constructor to rebuild the exception.
        /// </summary>
        protected DispensationOrderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

    }

}
