namespace DataExporter
{
    /// <summary>
    /// Builds user-facing error texts by inserting the file path into localized resource strings,
    /// so the wording can be translated without changing code.
    /// </summary>
    public class FormattedMessages
    {
        /// <summary>
        /// File {0} had length 0 after save.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        internal static string FA_EmptyStreamAfterSave(string path)
        {
            // string.Format throws a FormatException if the resource text uses a placeholder other
            // than {0}.
            return string.Format(global::DataExporter.Properties.LocalizedUserMessages.FA_EmptyStreamAfterSave, path);
        }

        /// <summary>
        /// The file {0} could not be written.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        internal static string FA_CannotWriteAfterSave(string path)
        {
            return string.Format(global::DataExporter.Properties.LocalizedUserMessages.FA_CannotWriteAfterSave, path);
        }

        /// <summary>
        /// The path {0} cannot be written.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        internal static string FA_PathDoesntExistAfterSave(string path)
        {
            return string.Format(global::DataExporter.Properties.LocalizedUserMessages.FA_PathDoesntExistAfterSave, path);
        }

    }
}
