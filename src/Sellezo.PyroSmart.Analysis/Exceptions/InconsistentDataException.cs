using System;
using System.Runtime.Serialization;

namespace Sellezo.PyroSmart.Exceptions
{
	/// <summary>
	/// The base exception of Data exceptions.
	/// </summary>
    public class InconsistentDataException: AnalysisException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InconsistentDataException()
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
        public InconsistentDataException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public InconsistentDataException(string message, Exception inner)
			: base(message, inner)
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		protected InconsistentDataException(SerializationInfo info,
			StreamingContext context)
			:base(info, context)
		{
		}
    }
}
