using System.Drawing;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.Utils
{
  /// <summary>
  /// The colours of the PyroSmart windows: the blue and red of the header and footer bands, and the
  /// buttons' colours by their state.
  /// </summary>
  public static class Colors
  {
    /// <summary>
    /// Dark blue of the header and footer bands (the tree's line colour).
    /// </summary>
    public static readonly Color RalsatraBlue = Color.FromArgb(27, 48, 103);

    /// <summary>
    /// Red of the lines under the header and above the footer.
    /// </summary>
    public static readonly Color RalsatraRed = Color.FromArgb(200, 16, 46);

    /// <summary>
    /// Colours a button by its state: light blue when enabled (as the designer sets it), grey when not.
    /// </summary>
    public static void SetButtonColor(Button button)
    {
      button.BackColor = button.Enabled ? Color.FromArgb(206, 224, 243) : Color.Gainsboro;
      button.ForeColor = button.Enabled ? Color.Black : Color.Gray;
    }
  }
}
