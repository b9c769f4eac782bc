/*
 * Defines an exception type derived from PyroSmartException whose four constructors pass the
 * message, the inner exception or the serialization data unchanged to the matching base
 * constructors.
 */
using System;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.DataLayer.Exceptions
{
    public class AddRunDataException : PyroSmartException
	{
        public AddRunDataException()
			: base()
		{
		}


        public AddRunDataException(String message)
			: base(message)
		{ }


        public AddRunDataException(String message, Exception inner)
            : base(message, inner)
		{ }


        /// <summary>
        /// This follows the standard serialization constructor signature, so the base class
        /// restores its own state from info.
        /// </summary>
        protected AddRunDataException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
		{ }

    }
}
