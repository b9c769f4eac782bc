using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Exceptions
{
	/// <summary>
	/// The sequence couldn't be validated
	/// </summary>
	public class SequenceConstraintException: InvalidSequenceException
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public SequenceConstraintException()
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public SequenceConstraintException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public SequenceConstraintException(string message, Exception inner)
			: base(message, inner)
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		protected SequenceConstraintException(SerializationInfo info,
			StreamingContext context)
			:base(info, context)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public SequenceConstraintException(string message,
			List<SequenceError> errorPositions)
			: base(message, errorPositions)
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public SequenceConstraintException(string message, SequenceError error)
			: base(message, error)
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public SequenceConstraintException(string message, Exception inner,
			List<SequenceError> errorPositions)
			: base(message, inner, errorPositions)
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public SequenceConstraintException(string message, Exception inner,
			SequenceError error)
			: base(message, inner, error)
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public SequenceConstraintException(SequenceError error)
			: base(error)
		{
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public SequenceConstraintException(List<SequenceError> errorPositions)
			: base(errorPositions)
		{
		}
	}
}
