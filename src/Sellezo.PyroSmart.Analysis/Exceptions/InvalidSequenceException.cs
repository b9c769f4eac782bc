/*
 * Signals a sequence that failed parsing or validation and carries the list of SequenceError
 * found. Constructors that take a single error wrap it in a one-item list. Those that take no
 * errors keep the empty list set by the field initializer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Exceptions
{
	/// <summary>
	/// The sequence to analyze could not be parsed or validated; carries the faults found.
	/// </summary>
	[Serializable]
	public class InvalidSequenceException : AnalysisException
	{
		/// <summary>
		/// Constructors given a list replace this empty list with that same list reference.
		/// </summary>
		private List<SequenceError> m_errorPositions = new List<SequenceError>();

		public InvalidSequenceException()
		{
		}

		public InvalidSequenceException(string message)
			: base(message)
		{
		}

		public InvalidSequenceException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Nothing is read from info here, so after deserialization the error list is the empty one
		/// from the initializer.
		/// </summary>
		protected InvalidSequenceException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public InvalidSequenceException(string message, List<SequenceError> errorPositions)
			: base(message)
		{
			m_errorPositions = errorPositions;
		}

		public InvalidSequenceException(string message, SequenceError error)
			: this(message, new List<SequenceError> { error })
		{
		}

		public InvalidSequenceException(string message, Exception inner, List<SequenceError> errorPositions)
			: base(message, inner)
		{
			m_errorPositions = errorPositions;
		}

		public InvalidSequenceException(string message, Exception inner, SequenceError error)
			: this(message, inner, new List<SequenceError> { error })
		{
		}

		/// <summary>
		/// The exception message is taken from the error itself.
		/// </summary>
		public InvalidSequenceException(SequenceError error)
			: this(error.Message, error)
		{
		}

		/// <summary>
		/// The message is the first error's message, or null for an empty list. A null list throws
		/// on Count before any base constructor runs.
		/// </summary>
		public InvalidSequenceException(List<SequenceError> errorPositions)
			: this(errorPositions.Count > 0 ? errorPositions[0].Message : null, errorPositions)
		{
		}

		/// <summary>
		/// Gets the faults found in the sequence.
		/// </summary>
		public List<SequenceError> ErrorPositions
		{
			// Returns the held list itself, so a caller's changes are seen by every holder.
			get { return m_errorPositions; }
		}
	}
}
