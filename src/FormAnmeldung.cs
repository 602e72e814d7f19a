using System;
using System.Windows.Forms;

namespace IxreZa
{
    /// <summary>
    /// Asks for login and password, or for a trusted connection.
    /// </summary>
    public class FormAnmeldung : Form
    {
        private TextBox textBoxLogin;
        private TextBox textBoxPassword;
        private CheckBox checkBoxTrusted;

        public FormAnmeldung(string Login)
        {
            this.Text = "Anmeldung";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(6) };
            this.textBoxLogin = new TextBox { Name = "textBoxLogin", Text = Login, Dock = DockStyle.Fill };
            this.textBoxPassword = new TextBox { Name = "textBoxPassword", UseSystemPasswordChar = true, Dock = DockStyle.Fill };
            this.checkBoxTrusted = new CheckBox { Name = "checkBoxTrusted", Text = "Windows-Anmeldung (trusted)", AutoSize = true };
            this.checkBoxTrusted.CheckedChanged += (s, e) => { this.textBoxLogin.Enabled = this.textBoxPassword.Enabled = !this.checkBoxTrusted.Checked; };
            Button buttonOK = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Name = "buttonCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            panel.Controls.Add(new Label { Text = "Login:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            panel.Controls.Add(this.textBoxLogin, 1, 0);
            panel.Controls.Add(new Label { Text = "Passwort:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            panel.Controls.Add(this.textBoxPassword, 1, 1);
            panel.Controls.Add(this.checkBoxTrusted, 1, 2);
            panel.Controls.Add(buttonOK, 0, 3);
            panel.Controls.Add(buttonCancel, 1, 3);
            this.Controls.Add(panel);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
        }

        public string Login() { return this.checkBoxTrusted.Checked ? "" : this.textBoxLogin.Text.Trim(); }

        public string PW() { return this.checkBoxTrusted.Checked ? "" : this.textBoxPassword.Text; }

        public bool IsTrusted() { return this.checkBoxTrusted.Checked; }
    }
}
