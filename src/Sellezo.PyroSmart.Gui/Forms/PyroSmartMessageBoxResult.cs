namespace Sellezo.PyroSmart.Gui.Forms
{
  /// <summary>
  /// The answer given in a PyroSmartButtonMessageBoxDataExporter.
  /// </summary>
  public enum PyroSmartMessageBoxResult
  {
    Yes,
    YesToAll,
    No,
    NoToAll,
    /// <summary>The box was closed without an answer.</summary>
    Cancel
  }
}
