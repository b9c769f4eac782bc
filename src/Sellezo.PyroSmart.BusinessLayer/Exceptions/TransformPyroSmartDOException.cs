/*
 * Exception type derived from PyroSmartException, so handlers that catch that base type also catch
 * it. Each of its four constructors passes its arguments straight to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Sellezo.PyroSmart.BusinessLayer.Exceptions
{
    public class TransformPyroSmartDOException : PyroSmart.Exceptions.PyroSmartException
    {
        public TransformPyroSmartDOException()
            : base()
        { }


        public TransformPyroSmartDOException(System.String message)
            : base(message)
        { }


        public TransformPyroSmartDOException(System.String message, System.Exception inner)
            : base(message, inner)
        { }


        /// <summary>
        /// Lets the exception be rebuilt from serialized data.
        /// </summary>
        protected TransformPyroSmartDOException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

    }
}
