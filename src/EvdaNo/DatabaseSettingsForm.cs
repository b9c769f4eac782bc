using System;
using System.Drawing;
using System.Windows.Forms;
using DataExporter;
using Sellezo.PyroSmart.Gui.Utils;

namespace EvdaNo
{
  /// <summary>
  /// Database settings: server, user and password, kept in the user settings (user and password
  /// encrypted). "Test" tries a connection; "Connect" opens the program's connection and closes the
  /// dialog when it is open; the settings of a connection that opened are saved.
  /// </summary>
  public class DatabaseSettingsForm : Form
  {
    private ApplicationSettings settings = new ApplicationSettings();
    private TextBox textBoxServer = new TextBox();
    private TextBox textBoxUser = new TextBox();
    private TextBox textBoxPassword = new TextBox();
    private Button buttonTest = new Button();
    private Button buttonConnect = new Button();
    private Button buttonCancel = new Button();

    /// <summary>
    /// Initializes a new instance of the DatabaseSettingsForm class with the saved settings.
    /// </summary>
    public DatabaseSettingsForm()
    {
      Text = "Database Settings";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      StartPosition = FormStartPosition.CenterParent;
      BackColor = Color.WhiteSmoke;
      ClientSize = new Size(340, 150);

      AddField("Server:", textBoxServer, 15);
      AddField("User:", textBoxUser, 45);
      AddField("Password:", textBoxPassword, 75);
      textBoxPassword.PasswordChar = '*';
      AddButton(buttonTest, "Test", 10, ButtonTest_Click);
      AddButton(buttonConnect, "Connect", 120, ButtonConnect_Click);
      AddButton(buttonCancel, "Cancel", 230, delegate { Close(); });
      AcceptButton = buttonConnect;
      CancelButton = buttonCancel;

      textBoxServer.Text = settings.Server;
      textBoxUser.Text = settings.User;
      textBoxPassword.Text = settings.Password;
    }

    /// <summary>
    /// The database server of the last connection, as host[:port]/database.
    /// </summary>
    public string Server
    {
      get { return settings.Server; }
    }

    private void ButtonTest_Click(object sender, EventArgs e)
    {
      PSQDataExporter.TestDBConnection(textBoxServer.Text, textBoxUser.Text, textBoxPassword.Text);
    }

    private void ButtonConnect_Click(object sender, EventArgs e)
    {
      PSQDataExporter.OpenDBConnection(textBoxServer.Text, textBoxUser.Text, textBoxPassword.Text);
      if (PSQDataExporter.DatabaseConnected)
      {
        settings.Server = textBoxServer.Text;
        settings.User = textBoxUser.Text;
        settings.Password = textBoxPassword.Text;
        settings.Save();
        Close();
      }
    }

    private void AddField(string label, TextBox textBox, int top)
    {
      Label text = new Label();
      text.Text = label;
      text.SetBounds(10, top + 3, 80, 20);
      textBox.SetBounds(95, top, 235, 20);
      Controls.Add(text);
      Controls.Add(textBox);
    }

    private void AddButton(Button button, string text, int left, EventHandler click)
    {
      button.Text = text;
      button.SetBounds(left, 112, 100, 24);
      button.FlatStyle = FlatStyle.Flat;
      Colors.SetButtonColor(button);
      button.Click += click;
      Controls.Add(button);
    }
  }
}
