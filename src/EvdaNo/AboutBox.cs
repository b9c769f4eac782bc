/*
 * Builds a fixed-size white dialog entirely in code, with a logo, a name and version label, and a
 * flat OK button that closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvdaNo
{
  /// <summary>
  /// Names the program and its version.
  /// </summary>
  public class AboutBox : Form
  {
    /// <summary>
    /// Initializes a new instance of the AboutBox class.
    /// </summary>
    public AboutBox()
    {
      Text = "About " + Application.ProductName;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      StartPosition = FormStartPosition.CenterScreen;
      BackColor = Color.White;
      ClientSize = new Size(320, 130);

      PictureBox logo = new PictureBox();
      logo.Image = global::ElnoMex.Resource1.RalsatraLogo;
      // Zoom keeps the logo's aspect ratio inside the 71 by 57 box, so an image of another size
      // still fits without distortion.
      logo.SizeMode = PictureBoxSizeMode.Zoom;
      logo.SetBounds(10, 10, 71, 57);

      Label text = new Label();
      // The version line is read from the running application's product version.
      text.Text = "PririRa Data Converter\r\nVersion " + Application.ProductVersion;
      text.SetBounds(95, 15, 215, 50);

      Button ok = new Button();
      ok.Text = "OK";
      ok.SetBounds(210, 95, 100, 24);
      ok.FlatStyle = FlatStyle.Flat;
      Sellezo.PyroSmart.Gui.Utils.Colors.SetButtonColor(ok);
      ok.Click += delegate { Close(); };
      AcceptButton = ok;
      // Because the same button is both accept and cancel button, Enter and Escape both close the
      // dialog.
      CancelButton = ok;

      Controls.Add(logo);
      Controls.Add(text);
      Controls.Add(ok);
    }
  }
}
