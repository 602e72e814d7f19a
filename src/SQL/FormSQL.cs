using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxreZa.SQL
{
    /// <summary>
    /// "Export mit SQL": lists of taxa, status values and TK sheets (kept in SettingsSQL), the
    /// option of GenerateSQL, the query built from them and its result.
    /// </summary>
    public class FormSQL : Form, iSQL
    {
        #region Parameters

        private readonly GenerateSQL _GenerateSQL;
        private ComboBox comboBoxOption;
        private ListBox listBoxTaxa;
        private ListBox listBoxStati;
        private ListBox listBoxTKs;
        private TextBox textBoxTaxon;
        private TextBox textBoxSQL;

        #endregion

        #region Construction

        public FormSQL()
        {
            this._GenerateSQL = new GenerateSQL(this);
            this.InitializeComponent();
            this.Fill(this.listBoxTaxa, SettingsSQL.Default.Taxa);
            this.Fill(this.listBoxStati, SettingsSQL.Default.Stati);
            this.Fill(this.listBoxTKs, SettingsSQL.Default.TKs);
            this._GenerateSQL.setOption(GenerateSQL.Option.Funde);
        }

        private void InitializeComponent()
        {
            this.Text = "Export mit SQL";
            this.Size = new Size(900, 600);
            this.comboBoxOption = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            this.comboBoxOption.Items.AddRange(Enum.GetValues(typeof(GenerateSQL.Option)).Cast<object>().ToArray());
            this.comboBoxOption.SelectionChangeCommitted += (s, e) => this._GenerateSQL.setOption((GenerateSQL.Option)this.comboBoxOption.SelectedItem);
            this.textBoxTaxon = new TextBox { Width = 90 };
            this.listBoxTaxa = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            this.listBoxStati = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, FormattingEnabled = true };
            // The empty status value stands for findings without status.
            this.listBoxStati.Format += (s, e) => { if (e.ListItem as string == "") e.Value = "(ohne Status)"; };
            this.listBoxTKs = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            this.textBoxSQL = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Font = new Font(FontFamily.GenericMonospace, 9) };
            Button buttonRun = new Button { Text = "Ausführen", AutoSize = true };
            buttonRun.Click += this.buttonRun_Click;

            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 6 };
            for (int c = 0; c < 3; c++) panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 40));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 60));
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            FlowLayoutPanel option = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            option.Controls.Add(new Label { Text = "Ausgabe je:", AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            option.Controls.Add(this.comboBoxOption);
            panel.Controls.Add(option, 0, 0);
            panel.SetColumnSpan(option, 3);
            this.AddList(panel, 0, "Taxa", this.listBoxTaxa, this.AddTaxon, this.textBoxTaxon);
            this.AddList(panel, 1, "Status", this.listBoxStati, this.AddStatus, null);
            this.AddList(panel, 2, "TK25-Blätter", this.listBoxTKs, this.AddTK, null);
            panel.Controls.Add(this.textBoxSQL, 0, 4);
            panel.SetColumnSpan(this.textBoxSQL, 3);
            panel.Controls.Add(buttonRun, 2, 5);
            buttonRun.Anchor = AnchorStyles.Right;
            this.Controls.Add(panel);
            this.FormClosing += this.FormSQL_FormClosing;
        }

        /// <summary>
        /// Column of the panel with title, list and the buttons to add (after the optional text
        /// box) and to remove entries.
        /// </summary>
        private void AddList(TableLayoutPanel panel, int column, string title, ListBox list, Action add, TextBox text)
        {
            panel.Controls.Add(new Label { Text = title, AutoSize = true }, column, 1);
            panel.Controls.Add(list, column, 2);
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            if (text != null) buttons.Controls.Add(text);
            Button buttonAdd = new Button { Text = "Hinzufügen", AutoSize = true };
            buttonAdd.Click += (s, e) => { add(); this.ShowQuery(); };
            Button buttonRemove = new Button { Text = "Entfernen", AutoSize = true };
            buttonRemove.Click += (s, e) =>
            {
                if (list.SelectedIndex > -1) list.Items.RemoveAt(list.SelectedIndex);
                this.ShowQuery();
            };
            buttons.Controls.Add(buttonAdd);
            buttons.Controls.Add(buttonRemove);
            panel.Controls.Add(buttons, column, 3);
        }

        private void Fill(ListBox list, StringCollection values)
        {
            if (values != null)
                foreach (string value in values) list.Items.Add(value);
        }

        #endregion

        #region Lists

        /// <summary>
        /// Offers the taxa starting with the text of the text box (% as wildcard).
        /// </summary>
        private void AddTaxon()
        {
            DataTable dt = Connection.Taxa(this.textBoxTaxon.Text);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Kein Taxon gefunden");
                return;
            }
            this.AddFromList(this.listBoxTaxa, dt, "TaxonName", "TaxonName", "Taxon", "Bitte ein Taxon auswählen");
        }

        private void AddStatus()
        {
            this.AddFromList(this.listBoxStati, Stati(), "DisplayText", "AnalysisResult", "Status", "Bitte einen Status auswählen");
        }

        private void AddTK()
        {
            this.AddFromList(this.listBoxTKs, Connection.dtTkList(), "TK", "TK", "TK25", "Bitte ein TK25-Blatt auswählen");
        }

        private void AddFromList(ListBox list, DataTable dt, string display, string value, string title, string header)
        {
            try
            {
                DiversityWorkbench.Forms.FormGetStringFromList f = new DiversityWorkbench.Forms.FormGetStringFromList(dt, display, value, title, header);
                f.ShowDialog();
                // The empty TK row of the TK list means "all sheets" and is not taken.
                if (f.DialogResult == DialogResult.OK && f.SelectedValue != null && !list.Items.Contains(f.SelectedValue)
                    && (f.SelectedValue.Length > 0 || list == this.listBoxStati))
                    list.Items.Add(f.SelectedValue);
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        /// <summary>
        /// The status values (AnalysisResult, DisplayText) with an empty value for "(ohne Status)"
        /// first.
        /// </summary>
        internal static DataTable Stati()
        {
            DataTable dt = new DataTable();
            Connection.FillTable("SELECT '' AS AnalysisResult, '(ohne Status)' AS DisplayText UNION SELECT AnalysisResult, DisplayText FROM AnalysisResult WHERE AnalysisID = @AnalysisID ORDER BY AnalysisResult",
                dt, true, new SqlParameter("@AnalysisID", 2));
            return dt;
        }

        private static List<string> Values(ListBox list)
        {
            return list.Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        #endregion

        #region Query

        /// <summary>
        /// Called by GenerateSQL when its option changed: shows the option and builds the query
        /// again.
        /// </summary>
        public void UpdateOption(GenerateSQL.Option option)
        {
            if (!option.Equals(this.comboBoxOption.SelectedItem)) this.comboBoxOption.SelectedItem = option;
            this.ShowQuery();
        }

        private void ShowQuery()
        {
            try
            {
                List<SqlParameter> Parameters;
                string SQL = this._GenerateSQL.Sql(Values(this.listBoxTaxa), Values(this.listBoxStati), Values(this.listBoxTKs), out Parameters);
                this.textBoxSQL.Text = GenerateSQL.Text(SQL, Parameters);
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        /// <summary>
        /// Runs the query and shows (and exports) its result, named after the project.
        /// </summary>
        private void buttonRun_Click(object sender, EventArgs e)
        {
            try
            {
                if (Connection.ProjectID() == "-1")
                {
                    MessageBox.Show("Bitte ein Projekt auswählen");
                    return;
                }
                List<SqlParameter> Parameters;
                string SQL = this._GenerateSQL.Sql(Values(this.listBoxTaxa), Values(this.listBoxStati), Values(this.listBoxTKs), out Parameters);
                DataTable dt = new DataTable("SQL_" + Connection.Project().Replace(" ", "_"));
                this.Cursor = Cursors.WaitCursor;
                bool OK = Connection.FillTable(SQL, dt, true, Parameters.ToArray());
                this.Cursor = Cursors.Default;
                if (!OK) return;
                DiversityWorkbench.Forms.FormTableContent f = new DiversityWorkbench.Forms.FormTableContent("SQL " + Connection.Project(), "Export mit SQL aus " + Connection.Project(), dt, true);
                f.setIcon(IxreZa.Properties.Resources.SQL);
                f.ShowDialog();
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Settings

        /// <summary>
        /// Keeps the three lists for the next time the window opens.
        /// </summary>
        private void FormSQL_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                SettingsSQL.Default.Taxa = Collection(this.listBoxTaxa);
                SettingsSQL.Default.Stati = Collection(this.listBoxStati);
                SettingsSQL.Default.TKs = Collection(this.listBoxTKs);
                SettingsSQL.Default.Save();
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        private static StringCollection Collection(ListBox list)
        {
            StringCollection values = new StringCollection();
            values.AddRange(Values(list).ToArray());
            return values;
        }

        #endregion
    }
}
