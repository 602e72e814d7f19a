// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace DiversityWorkbench.Forms
{
    /// <summary>
    /// Lists the users of the database (Settings.ConnectionString) with their roles, and adds
    /// or removes a role for the selected user.
    /// </summary>
    public class FormLoginAdministration : Form
    {
        #region Construction

        private readonly DataGridView grid;
        private readonly ComboBox comboBoxRole;
        private readonly Label labelHeader;

        public FormLoginAdministration()
        {
            this.grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            this.comboBoxRole = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            Button buttonAdd = new Button { Text = "Rolle hinzufügen", AutoSize = true };
            Button buttonRemove = new Button { Text = "Rolle entfernen", AutoSize = true };
            buttonAdd.Click += (s, e) => this.ChangeRole("EXEC sp_addrolemember @Role, @User");
            buttonRemove.Click += (s, e) => this.ChangeRole("EXEC sp_droprolemember @Role, @User");
            FlowLayoutPanel roleRow = new FlowLayoutPanel { AutoSize = true };
            roleRow.Controls.AddRange(new Control[] { FormLayout.Label("Rolle:"), this.comboBoxRole, buttonAdd, buttonRemove });
            this.labelHeader = FormLayout.Label("");
            FormLayout.Panel(this, "Benutzerverwaltung", 600, 450, this.labelHeader,
                this.grid, roleRow, FormLayout.Buttons(this, false));
            this.LoadUsers(null);
        }

        #endregion

        #region Users and roles

        /// <summary>
        /// Fills the grid (Benutzer, Rollen) and the role list; the given user is selected again.
        /// </summary>
        private void LoadUsers(string user)
        {
            DataTable principals = new DataTable();
            DataTable members = new DataTable();
            bool read = FormFunctions.SqlFillTable("SELECT principal_id, name, type FROM sys.database_principals", ref principals, "")
                && FormFunctions.SqlFillTable("SELECT role_principal_id, member_principal_id FROM sys.database_role_members", ref members, "");
            this.labelHeader.Text = read ? "Benutzer der Datenbank und ihre Rollen" : "Die Benutzer konnten nicht gelesen werden";
            Func<string, DataRow[]> ofType = t => principals.Rows.Cast<DataRow>()
                .Where(r => r["type"].ToString().Trim() == t).OrderBy(r => r["name"].ToString()).ToArray();
            DataRow[] roles = ofType("R");

            DataTable users = new DataTable();
            users.Columns.Add("Benutzer");
            users.Columns.Add("Rollen");
            foreach (DataRow u in ofType("S"))
            {
                var roleNames = roles.Where(r => members.Rows.Cast<DataRow>().Any(m =>
                    m["member_principal_id"].ToString() == u["principal_id"].ToString() && m["role_principal_id"].ToString() == r["principal_id"].ToString()))
                    .Select(r => r["name"].ToString());
                users.Rows.Add(u["name"].ToString(), string.Join(", ", roleNames));
            }
            string role = this.comboBoxRole.SelectedItem as string;
            this.comboBoxRole.Items.Clear();
            this.comboBoxRole.Items.AddRange(roles.Select(r => (object)r["name"].ToString()).ToArray());
            if (role != null && this.comboBoxRole.Items.Contains(role)) this.comboBoxRole.SelectedItem = role;
            else if (this.comboBoxRole.Items.Count > 0) this.comboBoxRole.SelectedIndex = 0;

            this.grid.DataSource = users;
            foreach (DataGridViewRow row in this.grid.Rows)
                if (user != null && row.Cells[0].Value as string == user)
                    this.grid.CurrentCell = row.Cells[0];
        }

        /// <summary>
        /// Runs sp_addrolemember or sp_droprolemember for the selected role and user, then
        /// reloads the list.
        /// </summary>
        private void ChangeRole(string SQL)
        {
            string user = this.grid.CurrentRow == null ? null : this.grid.CurrentRow.Cells[0].Value as string;
            string role = this.comboBoxRole.SelectedItem as string;
            if (user == null || role == null)
            {
                MessageBox.Show("Bitte einen Benutzer und eine Rolle auswählen");
                return;
            }
            try
            {
                using (SqlConnection con = FormFunctions.Connection(""))
                using (SqlCommand command = new SqlCommand(SQL, con))
                {
                    command.Parameters.Add(new SqlParameter("@Role", SqlDbType.NVarChar, 128) { Value = role });
                    command.Parameters.Add(new SqlParameter("@User", SqlDbType.NVarChar, 128) { Value = user });
                    con.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                FormFunctions.HandleError(ex, true);
            }
            this.LoadUsers(user);
        }

        #endregion
    }
}
