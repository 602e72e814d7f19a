/*
 * A fixed-size login dialog that asks for a login and password, or for Windows authentication
 * through the check box. OK and Cancel close it with their DialogResult, and Enter and Esc trigger
 * them. Ticking the box disables both text boxes, and while it is ticked Login and PW return empty
 * strings.
 */
using System;
using System.Windows.Forms;

namespace IxreZa
{
    /// <summary>
    /// Asks for login and password, or for a trusted connection.
    /// </summary>
    public class FormAnmeldung : Form
    {
        #region Controls

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelLogin;
        private System.Windows.Forms.TextBox textBoxLogin;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.CheckBox checkBoxTrusted;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        #endregion

        #region Construction

        public FormAnmeldung(string Login)
        {
            this.InitializeComponent();
            // Prefills only the login field; the password box always starts empty.
            this.textBoxLogin.Text = Login;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelLogin = new System.Windows.Forms.Label();
            this.textBoxLogin = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxTrusted = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel.Controls.Add(this.labelLogin, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.textBoxLogin, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelPassword, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.textBoxPassword, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.checkBoxTrusted, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.buttonOK, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.buttonCancel, 1, 3);
            // 
            // labelLogin
            // 
            this.labelLogin.Text = "Login:";
            this.labelLogin.AutoSize = true;
            this.labelLogin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // textBoxLogin
            // 
            this.textBoxLogin.Name = "textBoxLogin";
            this.textBoxLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labelPassword
            // 
            this.labelPassword.Text = "Passwort:";
            this.labelPassword.AutoSize = true;
            this.labelPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // checkBoxTrusted
            // 
            this.checkBoxTrusted.Name = "checkBoxTrusted";
            this.checkBoxTrusted.Text = "Windows-Anmeldung (trusted)";
            this.checkBoxTrusted.AutoSize = true;
            this.checkBoxTrusted.CheckedChanged += new System.EventHandler(this.checkBoxTrusted_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "OK";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FormAnmeldung
            // 
            this.Text = "Anmeldung";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Controls.Add(this.tableLayoutPanel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
        }

        #endregion

        #region Events

        private void checkBoxTrusted_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxLogin.Enabled = !this.checkBoxTrusted.Checked;
            this.textBoxPassword.Enabled = !this.checkBoxTrusted.Checked;
        }

        #endregion

        #region Functions

        /// <summary>
        /// The login is trimmed, but PW returns the password exactly as typed.
        /// </summary>
        public string Login() { return this.checkBoxTrusted.Checked ? "" : this.textBoxLogin.Text.Trim(); }

        public string PW() { return this.checkBoxTrusted.Checked ? "" : this.textBoxPassword.Text; }

        public bool IsTrusted() { return this.checkBoxTrusted.Checked; }

        #endregion
    }
}
