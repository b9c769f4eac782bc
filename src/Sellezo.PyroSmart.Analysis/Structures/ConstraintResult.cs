using System;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// The outcome of a failed constraint: a message and the areas it concerns.
    /// </summary>
    [Serializable]
    public class ConstraintResult
    {
        public ConstraintResult()
        {
        }

        public ConstraintResult(string message, List<SequenceArea> areas)
        {
            Message = message;
            Areas = areas;
        }

        public string Message { get; private set; }

        public List<SequenceArea> Areas { get; private set; }
    }

    /// <summary>
    /// A constraint failure that makes the object invalid.
    /// </summary>
    [Serializable]
    public class ConstraintError : ConstraintResult
    {
        public ConstraintError()
        {
        }

        public ConstraintError(string message, List<SequenceArea> areas)
            : base(message, areas)
        {
        }

        /// <summary>
        /// Runs every constraint and returns the first failure, an error before a warning, or null
        /// when all pass.
        /// </summary>
        internal static ConstraintError Validate<T>(T obj, IConstraint<T>[] constraints)
        {
            ConstraintError found = null;
            foreach (IConstraint<T> constraint in constraints)
            {
                ConstraintResult result;
                if (!constraint.Validate(obj, out result))
                {
                    ConstraintError error = result as ConstraintError ?? new ConstraintError(result.Message, result.Areas);
                    if (found == null || (found is ConstraintWarning && !(error is ConstraintWarning)))
                        found = error;
                }
            }
            return found;
        }
    }

    /// <summary>
    /// A constraint failure that is shown as a warning; the object still fails validation.
    /// </summary>
    [Serializable]
    public class ConstraintWarning : ConstraintError
    {
        public ConstraintWarning(string message, List<SequenceArea> areas)
            : base(message, areas)
        {
        }
    }

    /// <summary>
    /// A stretch (start and length) of a sequence or a dispensation order.
    /// </summary>
    [Serializable]
    public class SequenceArea
    {
        public SequenceArea(int start, int length)
        {
            Start = start;
            Length = length;
        }

        public int Start { get; private set; }

        public int Length { get; private set; }
    }

    /// <summary>
    /// A fault found at a position of a sequence to analyze.
    /// </summary>
    [Serializable]
    public class SequenceError
    {
        public SequenceError(int position, string message)
        {
            Position = position;
            Message = message;
        }

        public int Position { get; private set; }

        public string Message { get; private set; }
    }
}
