namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Interface implemented by constraints that can validate an object.
    /// </summary>
    public interface IConstraint<ConstraintType>
    {
        /// <summary>
        /// Validates an object against this constraint.
        /// </summary>
        /// <param name="obj">The object to validate</param>
        /// <param name="result">The result of the validation</param>
        /// <returns>True if the object passed the validation otherwise false</returns>
        bool Validate(ConstraintType obj, out ConstraintResult result);
    }
}
