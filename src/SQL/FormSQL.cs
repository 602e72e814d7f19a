/*
 * Keeps three filter lists (taxa, status values and TK25 sheets) and an output option, and shows
 * the query that GenerateSQL builds from them together with its parameter values. Adding or
 * removing an entry rebuilds the query text. Changing the option goes through
 * GenerateSQL.setOption, which calls UpdateOption back on this window through iSQL, and that also
 * rebuilds the text. The run button builds the same query again for the current project of
 * Connection and shows the resulting table. The lists are loaded from SettingsSQL when the window
 * is built and written back when it closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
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

        /// <summary>
        /// Holds the current option and calls UpdateOption on this form each time the option is
        /// set, so the form never stores the option itself.
        /// </summary>
        private readonly GenerateSQL _GenerateSQL;

        #endregion

        #region Controls

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOption;
        private System.Windows.Forms.Label labelOption;
        private System.Windows.Forms.ComboBox comboBoxOption;
        private System.Windows.Forms.Label labelTaxa;
        private System.Windows.Forms.ListBox listBoxTaxa;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTaxa;
        private System.Windows.Forms.TextBox textBoxTaxon;
        private System.Windows.Forms.Button buttonTaxaAdd;
        private System.Windows.Forms.Button buttonTaxaRemove;
        private System.Windows.Forms.Label labelStati;
        private System.Windows.Forms.ListBox listBoxStati;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStati;
        private System.Windows.Forms.Button buttonStatiAdd;
        private System.Windows.Forms.Button buttonStatiRemove;
        private System.Windows.Forms.Label labelTKs;
        private System.Windows.Forms.ListBox listBoxTKs;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTKs;
        private System.Windows.Forms.Button buttonTKsAdd;
        private System.Windows.Forms.Button buttonTKsRemove;
        private System.Windows.Forms.TextBox textBoxSQL;
        private System.Windows.Forms.Button buttonRun;

        #endregion

        #region Construction

        public FormSQL()
        {
            this._GenerateSQL = new GenerateSQL(this);
            this.InitializeComponent();
            // The lists are filled straight into the list boxes; no query text exists until the
            // setOption call below triggers ShowQuery.
            this.Fill(this.listBoxTaxa, SettingsSQL.Default.Taxa);
            this.Fill(this.listBoxStati, SettingsSQL.Default.Stati);
            this.Fill(this.listBoxTKs, SettingsSQL.Default.TKs);
            // This has to come last, because setOption calls UpdateOption back. That call selects
            // the option in comboBoxOption and builds the query from the three lists, so the
            // controls must exist and the lists must be filled first.
            this._GenerateSQL.setOption(GenerateSQL.Option.Funde);
        }

        /// <summary>
        /// Fills the list with the values kept in the settings (none before the first save).
        /// </summary>
        private void Fill(ListBox list, StringCollection values)
        {
            if (values != null)
            {
                foreach (string value in values)
                    list.Items.Add(value);
            }
        }

        #endregion

        #region Lists

        private void comboBoxOption_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is raised only by a user selection, so setting SelectedItem
            // in UpdateOption does not lead back here.
            this._GenerateSQL.setOption((GenerateSQL.Option)this.comboBoxOption.SelectedItem);
        }

        /// <summary>
        /// The empty status value stands for findings without status.
        /// </summary>
        private void listBoxStati_Format(object sender, ListControlConvertEventArgs e)
        {
            // Only the shown text changes. The item stays the empty string, which reaches the
            // query and matches ISNULL(A.AnalysisResult, '') there.
            if (e.ListItem as string == "")
                e.Value = "(ohne Status)";
        }

        private void buttonTaxaAdd_Click(object sender, EventArgs e)
        {
            // AddTaxon may add nothing (no match, cancel, duplicate); the query is rebuilt anyway
            // and then simply stays the same.
            this.AddTaxon();
            this.ShowQuery();
        }

        private void buttonTaxaRemove_Click(object sender, EventArgs e)
        {
            // RemoveSelected rebuilds the query itself, so the remove handlers need no ShowQuery
            // call of their own.
            this.RemoveSelected(this.listBoxTaxa);
        }

        private void buttonStatiAdd_Click(object sender, EventArgs e)
        {
            // AnalysisResult is stored and DisplayText is shown. The empty first row of Stati() is
            // the only empty value that AddFromList lets into a list.
            this.AddFromList(this.listBoxStati, Stati(), "DisplayText", "AnalysisResult", "Status", "Bitte einen Status auswählen");
            this.ShowQuery();
        }

        private void buttonStatiRemove_Click(object sender, EventArgs e)
        {
            this.RemoveSelected(this.listBoxStati);
        }

        private void buttonTKsAdd_Click(object sender, EventArgs e)
        {
            // The sheet value is both shown and stored, and the query later compares it with
            // L.Location1.
            this.AddFromList(this.listBoxTKs, Connection.dtTkList(), "TK", "TK", "TK25", "Bitte ein TK25-Blatt auswählen");
            this.ShowQuery();
        }

        private void buttonTKsRemove_Click(object sender, EventArgs e)
        {
            this.RemoveSelected(this.listBoxTKs);
        }

        /// <summary>
        /// Offers the taxa starting with the text of the text box (% as wildcard).
        /// </summary>
        private void AddTaxon()
        {
            DataTable dt = Connection.Taxa(this.textBoxTaxon.Text);
            // With no match the picker is never opened; the caller still rebuilds the query.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Kein Taxon gefunden");
                return;
            }
            // The taxon name is both shown and stored, because GenerateSQL compares the list
            // entries with I.TaxonomicName.
            this.AddFromList(this.listBoxTaxa, dt, "TaxonName", "TaxonName", "Taxon", "Bitte ein Taxon auswählen");
        }

        /// <summary>
        /// Lets the user pick one row of the table and adds its value to the list unless it is
        /// there already.
        /// </summary>
        private void AddFromList(ListBox list, DataTable dt, string display, string value, string title, string header)
        {
            // Any failure while picking is only logged, and the list stays unchanged.
            try
            {
                DiversityWorkbench.Forms.FormGetStringFromList f = new DiversityWorkbench.Forms.FormGetStringFromList(dt, display, value, title, header);
                // ShowDialog is modal, so the result is read only after the picker closes. The
                // check below skips cancel, a missing selection, a value already in the list and
                // empty values, except in the status list.
                f.ShowDialog();
                // The empty TK row of the TK list means "all sheets" and is not taken.
                if (f.DialogResult == DialogResult.OK && f.SelectedValue != null && !list.Items.Contains(f.SelectedValue)
                    && (f.SelectedValue.Length > 0 || list == this.listBoxStati))
                    list.Items.Add(f.SelectedValue);
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        /// <summary>
        /// Removes the selected entry of the list (if any) and builds the query again.
        /// </summary>
        private void RemoveSelected(ListBox list)
        {
            // With nothing selected SelectedIndex is -1, so nothing is removed, but the query is
            // still rebuilt.
            if (list.SelectedIndex > -1)
                list.Items.RemoveAt(list.SelectedIndex);
            this.ShowQuery();
        }

        /// <summary>
        /// The status values (AnalysisResult, DisplayText) with an empty value for "(ohne Status)"
        /// first.
        /// </summary>
        internal static DataTable Stati()
        {
            DataTable dt = new DataTable();
            // The first SELECT of the union supplies the empty value. UNION drops duplicates, and
            // ORDER BY AnalysisResult sorts '' before every non-empty result, so "(ohne Status)"
            // comes first. AnalysisID 2 is the same value that GenerateSQL.FromFunde joins on for
            // the status.
            Connection.FillTable("SELECT '' AS AnalysisResult, '(ohne Status)' AS DisplayText UNION SELECT AnalysisResult, DisplayText FROM AnalysisResult WHERE AnalysisID = @AnalysisID ORDER BY AnalysisResult",
                dt, true, new SqlParameter("@AnalysisID", 2));
            return dt;
        }

        /// <summary>
        /// The entries of the list as text, in their order.
        /// </summary>
        private static List<string> Values(ListBox list)
        {
            List<string> values = new List<string>();
            // The items are strings, so ToString returns them unchanged. Their order sets the
            // parameter numbering in GenerateSQL, for example the first taxon becomes @T0.
            foreach (object o in list.Items)
                values.Add(o.ToString());
            return values;
        }

        #endregion

        #region Query

        /// <summary>
        /// Called by GenerateSQL when its option changed: shows the option and builds the query
        /// again.
        /// </summary>
        public void UpdateOption(GenerateSQL.Option option)
        {
            // Boxed enum values compare by value. On the first call from the constructor nothing
            // is selected yet, so Funde gets selected; after a user pick the selection already
            // matches and is left alone.
            if (!option.Equals(this.comboBoxOption.SelectedItem))
                this.comboBoxOption.SelectedItem = option;
            this.ShowQuery();
        }

        /// <summary>
        /// Shows the query of the current lists and option with the values of its parameters.
        /// </summary>
        private void ShowQuery()
        {
            try
            {
                List<SqlParameter> Parameters;
                // Any exception while building is logged and leaves the previous text in the box,
                // for example a project ID that int.Parse rejects inside Sql.
                string SQL = this._GenerateSQL.Sql(Values(this.listBoxTaxa), Values(this.listBoxStati), Values(this.listBoxTKs), out Parameters);
                // The text box shows the query with its placeholders, followed by one "-- @name =
                // value" line per parameter.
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
                // A project ID of "-1" is taken to mean that no project is chosen; the user is
                // told and nothing runs.
                if (Connection.ProjectID() == "-1")
                {
                    MessageBox.Show("Bitte ein Projekt auswählen");
                    return;
                }
                List<SqlParameter> Parameters;
                // The query is built again from the lists rather than read from textBoxSQL,
                // because that text also holds the parameter comment lines.
                string SQL = this._GenerateSQL.Sql(Values(this.listBoxTaxa), Values(this.listBoxStati), Values(this.listBoxTKs), out Parameters);
                // Spaces in the project name become underscores, so a project "Mein Projekt" gives
                // the table name "SQL_Mein_Projekt".
                DataTable dt = new DataTable("SQL_" + Connection.Project().Replace(" ", "_"));
                this.Cursor = Cursors.WaitCursor;
                bool OK = Connection.FillTable(SQL, dt, true, Parameters.ToArray());
                this.Cursor = Cursors.Default;
                // A failed fill returns false and shows no result window.
                if (!OK) return;
                DiversityWorkbench.Forms.FormTableContent f = new DiversityWorkbench.Forms.FormTableContent("SQL " + Connection.Project(), "Export mit SQL aus " + Connection.Project(), dt, true);
                f.setIcon(IxreZa.Properties.Resources.SQL);
                f.ShowDialog();
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
            // This also runs after the catch, so the wait cursor is cleared even when FillTable
            // throws.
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
                // All three lists are replaced before a single Save writes them together.
                SettingsSQL.Default.Taxa = Collection(this.listBoxTaxa);
                SettingsSQL.Default.Stati = Collection(this.listBoxStati);
                SettingsSQL.Default.TKs = Collection(this.listBoxTKs);
                SettingsSQL.Default.Save();
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        /// <summary>
        /// The entries of the list as a collection for the settings.
        /// </summary>
        private static StringCollection Collection(ListBox list)
        {
            StringCollection values = new StringCollection();
            // An empty list is saved as an empty collection rather than null, so Fill adds nothing
            // the next time.
            values.AddRange(Values(list).ToArray());
            return values;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the window: the option in the first row, one column each for taxa, status
        /// values and TK sheets (title, list, buttons), below them the query and the button to
        /// run it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelOption = new System.Windows.Forms.FlowLayoutPanel();
            this.labelOption = new System.Windows.Forms.Label();
            this.comboBoxOption = new System.Windows.Forms.ComboBox();
            this.labelTaxa = new System.Windows.Forms.Label();
            this.listBoxTaxa = new System.Windows.Forms.ListBox();
            this.flowLayoutPanelTaxa = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxTaxon = new System.Windows.Forms.TextBox();
            this.buttonTaxaAdd = new System.Windows.Forms.Button();
            this.buttonTaxaRemove = new System.Windows.Forms.Button();
            this.labelStati = new System.Windows.Forms.Label();
            this.listBoxStati = new System.Windows.Forms.ListBox();
            this.flowLayoutPanelStati = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonStatiAdd = new System.Windows.Forms.Button();
            this.buttonStatiRemove = new System.Windows.Forms.Button();
            this.labelTKs = new System.Windows.Forms.Label();
            this.listBoxTKs = new System.Windows.Forms.ListBox();
            this.flowLayoutPanelTKs = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonTKsAdd = new System.Windows.Forms.Button();
            this.buttonTKsRemove = new System.Windows.Forms.Button();
            this.textBoxSQL = new System.Windows.Forms.TextBox();
            this.buttonRun = new System.Windows.Forms.Button();
            // 
            // FormSQL
            // 
            this.Text = "Export mit SQL";
            this.Size = new System.Drawing.Size(900, 600);
            // 
            // comboBoxOption
            // 
            this.comboBoxOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOption.Width = 200;
            foreach (GenerateSQL.Option option in Enum.GetValues(typeof(GenerateSQL.Option)))
                this.comboBoxOption.Items.Add(option);
            this.comboBoxOption.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOption_SelectionChangeCommitted);
            // 
            // textBoxTaxon
            // 
            this.textBoxTaxon.Width = 90;
            // 
            // listBoxTaxa
            // 
            this.listBoxTaxa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxTaxa.IntegralHeight = false;
            // 
            // listBoxStati
            // 
            this.listBoxStati.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxStati.IntegralHeight = false;
            this.listBoxStati.FormattingEnabled = true;
            this.listBoxStati.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxStati_Format);
            // 
            // listBoxTKs
            // 
            this.listBoxTKs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxTKs.IntegralHeight = false;
            // 
            // textBoxSQL
            // 
            this.textBoxSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSQL.Multiline = true;
            this.textBoxSQL.ReadOnly = true;
            this.textBoxSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSQL.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
            // 
            // buttonRun
            // 
            this.buttonRun.Text = "Ausführen";
            this.buttonRun.AutoSize = true;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // flowLayoutPanelOption
            // 
            this.flowLayoutPanelOption.AutoSize = true;
            this.flowLayoutPanelOption.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labelOption
            // 
            this.labelOption.Text = "Ausgabe je:";
            this.labelOption.AutoSize = true;
            this.labelOption.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.flowLayoutPanelOption.Controls.Add(this.labelOption);
            this.flowLayoutPanelOption.Controls.Add(this.comboBoxOption);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelOption, 0, 0);
            this.tableLayoutPanel.SetColumnSpan(this.flowLayoutPanelOption, 3);
            // 
            // labelTaxa
            // 
            this.labelTaxa.Text = "Taxa";
            this.labelTaxa.AutoSize = true;
            this.tableLayoutPanel.Controls.Add(this.labelTaxa, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.listBoxTaxa, 0, 2);
            // 
            // flowLayoutPanelTaxa
            // 
            this.flowLayoutPanelTaxa.AutoSize = true;
            this.flowLayoutPanelTaxa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelTaxa.Controls.Add(this.textBoxTaxon);
            // 
            // buttonTaxaAdd
            // 
            this.buttonTaxaAdd.Text = "Hinzufügen";
            this.buttonTaxaAdd.AutoSize = true;
            this.buttonTaxaAdd.Click += new System.EventHandler(this.buttonTaxaAdd_Click);
            // 
            // buttonTaxaRemove
            // 
            this.buttonTaxaRemove.Text = "Entfernen";
            this.buttonTaxaRemove.AutoSize = true;
            this.buttonTaxaRemove.Click += new System.EventHandler(this.buttonTaxaRemove_Click);
            this.flowLayoutPanelTaxa.Controls.Add(this.buttonTaxaAdd);
            this.flowLayoutPanelTaxa.Controls.Add(this.buttonTaxaRemove);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelTaxa, 0, 3);
            // 
            // labelStati
            // 
            this.labelStati.Text = "Status";
            this.labelStati.AutoSize = true;
            this.tableLayoutPanel.Controls.Add(this.labelStati, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.listBoxStati, 1, 2);
            // 
            // flowLayoutPanelStati
            // 
            this.flowLayoutPanelStati.AutoSize = true;
            this.flowLayoutPanelStati.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // buttonStatiAdd
            // 
            this.buttonStatiAdd.Text = "Hinzufügen";
            this.buttonStatiAdd.AutoSize = true;
            this.buttonStatiAdd.Click += new System.EventHandler(this.buttonStatiAdd_Click);
            // 
            // buttonStatiRemove
            // 
            this.buttonStatiRemove.Text = "Entfernen";
            this.buttonStatiRemove.AutoSize = true;
            this.buttonStatiRemove.Click += new System.EventHandler(this.buttonStatiRemove_Click);
            this.flowLayoutPanelStati.Controls.Add(this.buttonStatiAdd);
            this.flowLayoutPanelStati.Controls.Add(this.buttonStatiRemove);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelStati, 1, 3);
            // 
            // labelTKs
            // 
            this.labelTKs.Text = "TK25-Blätter";
            this.labelTKs.AutoSize = true;
            this.tableLayoutPanel.Controls.Add(this.labelTKs, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.listBoxTKs, 2, 2);
            // 
            // flowLayoutPanelTKs
            // 
            this.flowLayoutPanelTKs.AutoSize = true;
            this.flowLayoutPanelTKs.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // buttonTKsAdd
            // 
            this.buttonTKsAdd.Text = "Hinzufügen";
            this.buttonTKsAdd.AutoSize = true;
            this.buttonTKsAdd.Click += new System.EventHandler(this.buttonTKsAdd_Click);
            // 
            // buttonTKsRemove
            // 
            this.buttonTKsRemove.Text = "Entfernen";
            this.buttonTKsRemove.AutoSize = true;
            this.buttonTKsRemove.Click += new System.EventHandler(this.buttonTKsRemove_Click);
            this.flowLayoutPanelTKs.Controls.Add(this.buttonTKsAdd);
            this.flowLayoutPanelTKs.Controls.Add(this.buttonTKsRemove);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelTKs, 2, 3);
            // 
            // tableLayoutPanel (query and run)
            // 
            this.tableLayoutPanel.Controls.Add(this.textBoxSQL, 0, 4);
            this.tableLayoutPanel.SetColumnSpan(this.textBoxSQL, 3);
            this.tableLayoutPanel.Controls.Add(this.buttonRun, 2, 5);
            this.buttonRun.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Controls.Add(this.tableLayoutPanel);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSQL_FormClosing);
        }

        #endregion
    }
}
