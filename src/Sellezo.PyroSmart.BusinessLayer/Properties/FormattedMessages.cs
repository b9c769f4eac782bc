/*
 * Builds the user-facing file error messages by filling the given file name into the matching
 * ExceptionMessages format string with string.Format.
 */
namespace Sellezo.PyroSmart.BusinessLayer.Properties
{
	internal class FormattedMessages
	{
		internal static string CannotSaveFileIsReadOnly(string name)
		{
			return string.Format( ExceptionMessages.FileOP_CannotSaveFileIsReadOnly, name );
		}

		internal static string CannotSaveFileDoesntExist(string name)
		{
			return string.Format( ExceptionMessages.FileOp_CannotSaveFileDoesntExist, name );
		}

		internal static string FailedToSave(string name)
		{
			return string.Format( ExceptionMessages.FileOp_FailedToSave, name );
		}
	}
}
