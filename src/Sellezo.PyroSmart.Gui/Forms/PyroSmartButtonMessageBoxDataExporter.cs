using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.Forms
{
  /// <summary>
  /// A message box with the buttons "Yes", "Yes to all", "No" and, if asked for, "No to all", for
  /// questions asked once per run during an export. Closing the box answers Cancel.
  /// </summary>
  public class PyroSmartButtonMessageBoxDataExporter : Form
  {
    private PyroSmartMessageBoxResult m_result = PyroSmartMessageBoxResult.Cancel;
    private Label m_label = new Label();
    private FlowLayoutPanel m_buttons = new FlowLayoutPanel();

    /// <summary>
    /// Initializes a new instance of the PyroSmartButtonMessageBoxDataExporter class.
    /// </summary>
    /// <param name="showNoToAll">whether the box offers "No to all"</param>
    public PyroSmartButtonMessageBoxDataExporter(bool showNoToAll)
    {
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new Size(420, 130);
      BackColor = Color.White;

      m_label.SetBounds(12, 12, 396, 70);
      m_buttons.SetBounds(12, 90, 396, 32);
      m_buttons.FlowDirection = FlowDirection.RightToLeft;
      Controls.Add(m_label);
      Controls.Add(m_buttons);

      if (showNoToAll)
      {
        AddButton("No to all", PyroSmartMessageBoxResult.NoToAll);
      }
      AddButton("No", PyroSmartMessageBoxResult.No);
      AddButton("Yes to all", PyroSmartMessageBoxResult.YesToAll);
      AddButton("Yes", PyroSmartMessageBoxResult.Yes);
    }

    /// <summary>
    /// The answer; Cancel until a button is pressed.
    /// </summary>
    public PyroSmartMessageBoxResult Result
    {
      get { return m_result; }
    }

    /// <summary>
    /// Shows the message modally and waits for the answer (see Result).
    /// </summary>
    public void ShowDialog(string message, string caption)
    {
      m_label.Text = message;
      Text = caption;
      ShowDialog();
    }

    private void AddButton(string text, PyroSmartMessageBoxResult result)
    {
      Button button = new Button();
      button.Text = text;
      button.Size = new Size(90, 24);
      button.FlatStyle = FlatStyle.Flat;
      Gui.Utils.Colors.SetButtonColor(button);
      button.Click += delegate
      {
        m_result = result;
        Close();
      };
      m_buttons.Controls.Add(button);
    }
  }
}
