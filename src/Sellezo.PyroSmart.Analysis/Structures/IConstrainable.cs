namespace Sellezo.PyroSmart.Analysis.Structures
{
	/// <summary>
	/// Interface implemented by contrainable objects.
	/// </summary>
	public interface IConstrainable<ConstraintType>
	{
        /// <summary>
        /// Validates an object of the IConstrainable type against a set of constraints as written in the abstract
        /// Constraint class.
        /// </summary>
        /// <param name="error">Information about the error if this class fails validation one or more of the constraints.</param>
        /// <param name="constraints">One or more constraints of type T</param>
        /// <returns>False if one more more constraints has failed validation otherwise true</returns>
        bool Validate(out ConstraintError error, params ConstraintType[] constraints);

        /// <summary>
        /// Validates an object of the IConstrainable type against a set of constraints as written in the abstract
        /// Constraint class.
        /// </summary>
        /// <param name="constraints">One or more constraints of type T</param>
        /// <returns>False if one more more constraints has failed validation otherwise true</returns>
        bool Validate(params ConstraintType[] constraints);
	}
}
