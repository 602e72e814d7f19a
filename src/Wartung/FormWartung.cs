/*
 * Runs maintenance work on the collection database from a form with three tabs, using the
 * Connection helper for all SQL. The Sperren search rebuilds the temp table #TK with events whose
 * grid quadrant is outside the list from Connection.SqlBayernQuadranten and shows their specimens;
 * the withholding step then relies on that #TK. The Status tab fills _DtStatus, adds a status to
 * each row by scalar lookups in a linked taxon-name database, and inserts the checked rows as
 * analysis records. The Quadranten tab reads TK/quadrant pairs from a text file into a grid and
 * searches once per row, keeping results in _QuadTables for a later insert in the same row order.
 * Excluded projects are stored in WartungSettings and restrict both of those queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IxreZa.Wartung
{
    public class FormWartung : Form
    {
        /// <summary>
        /// Result of the last StatusSuchen call. Column 0 is the OK bit that the insert handler
        /// reads, and AnalysisResult is filled during the per-row lookups.
        /// </summary>
        DataTable _DtStatus;
        /// <summary>
        /// Bound to the exclusion list box. It is rebuilt from WartungSettings each time that list
        /// changes, and it always has Project and ProjectID columns, even when it holds no rows.
        /// </summary>
        DataTable _DtProjekteAusgeschlossen;
        /// <summary>
        /// One table per quadrant grid row, in grid order. The insert handler pairs table index
        /// with grid row index, so the grid must stay unchanged between search and insert. If the
        /// search stops in its catch, the list holds fewer tables than the grid has rows.
        /// </summary>
        private List<DataTable> _QuadTables;

        /// <summary>
        /// InitializeComponent must run first because both init methods bind combo boxes that it
        /// creates.
        /// </summary>
        public FormWartung()
        {
            this.InitializeComponent();
            initStatus();
            initQuadranten();
        }

        #region Sperren

        /// <summary>
        /// First, #TK is created, or emptied if it already exists, so the search can be repeated.
        /// It gets one row per event that has LocalisationSystemID 3 and a specimen that is not
        /// withheld. The quadrant is the first four characters of Location1 plus the first
        /// character of Location2, with '' used for a null Location2. For example, "7835" and "21"
        /// give "78352". Events in the listed quadrants are then deleted. The final select returns
        /// one row per project link, so specimens without a project stay in #TK but are not shown.
        /// </summary>
        private void buttonSucheNichtBayern_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A failed index creation, for instance when the index is left over from an
                // earlier run, is swallowed by the empty catch.
                string SQL = "/*begin try drop table #TK; end try begin catch delete from #TK end catch;*/ begin try create table #TK (ID [int] Primary key, Quadrant varchar(5)); end try begin catch delete from #TK end catch; delete from #TK; insert into #TK(ID, Quadrant) SELECT L.CollectionEventID, MAX(substring(L.Location1, 1, 4) + SUBSTRING(CASE WHEN L.Location2 IS NULL THEN '' ELSE L.Location2 END, 1, 1)) FROM CollectionSpecimen AS S INNER JOIN CollectionEventLocalisation AS L ON S.CollectionEventID = L.CollectionEventID WHERE(L.LocalisationSystemID = 3) AND(S.DataWithholdingReason IS NULL OR S.DataWithholdingReason = '') group by L.CollectionEventID; begin try CREATE NONCLUSTERED INDEX[IX_Quadrant] ON #TK (Quadrant ASC) end try begin catch end catch ; delete T from #TK AS T where T.Quadrant IN (" + Connection.SqlBayernQuadranten() + "); SELECT L.Location1, L.Location2, PP.Project, S.CollectionSpecimenID FROM  CollectionProject AS P INNER JOIN CollectionSpecimen AS S ON P.CollectionSpecimenID = S.CollectionSpecimenID INNER JOIN ProjectProxy AS PP ON P.ProjectID = PP.ProjectID INNER JOIN CollectionEventLocalisation AS L ON S.CollectionEventID = L.CollectionEventID INNER JOIN #TK AS T ON T.ID = L.CollectionEventID WHERE (L.LocalisationSystemID = 3) AND (S.DataWithholdingReason IS NULL OR S.DataWithholdingReason = '')ORDER BY L.Location1, L.Location2, PP.Project;";
                Connection.FillTableWithDefaultConnection(SQL, 0, dt);
                this.dataGridViewSperren.DataSource = dt;
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            // The catch does not return, so the cursor is reset and the count is shown even after
            // an error. In that case the count is the number of rows dt held when the fill
            // stopped.
            this.Cursor = Cursors.Default;
            MessageBox.Show(dt.Rows.Count.ToString() + " Funde ausserhalb Bayerns gefunden");
        }

        private void buttonSperreEintragen_Click(object sender, EventArgs e)
        {
            // Every query here treats NULL and '' alike as "not withheld", so an empty reason
            // would leave the rows looking unwithheld.
            if (this.textBoxSperrgrund.Text.Length == 0)
            { MessageBox.Show("Bitte Grund für die Sperrung angeben"); return; }

            // Withholds every specimen not yet withheld whose event is still in #TK, so the search
            // must have run first in the same session. Single quotes in the reason are doubled
            // before being spliced into the SQL literal.
            if (Connection.ExecuteSQL("UPDATE C SET C.DataWithholdingReason = '" + this.textBoxSperrgrund.Text.Replace("'", "''") + "' from CollectionSpecimen C where c.CollectionSpecimenID in ( SELECT S.CollectionSpecimenID FROM  CollectionSpecimen AS S INNER JOIN CollectionEventLocalisation AS L ON S.CollectionEventID = L.CollectionEventID INNER JOIN #TK AS T ON T.ID = L.CollectionEventID WHERE(L.LocalisationSystemID = 3) AND (S.DataWithholdingReason IS NULL OR S.DataWithholdingReason = ''))"))
            { MessageBox.Show("Sperrung eingetragen"); }
        }

        #endregion

        #region Status

        /// <summary>
        /// The ValueMember settings are what StatusSuchen reads back through SelectedValue.
        /// </summary>
        private void initStatus()
        {
            this.comboBoxStatusProject.DataSource = Connection.dtProjectList();
            this.comboBoxStatusProject.DisplayMember = "Project";
            this.comboBoxStatusProject.ValueMember = "ProjectID";

            this.comboBoxExternalSource.DataSource = Connection.dtExternalSource();
            this.comboBoxExternalSource.DisplayMember = "ExternalDatasourceName";
            this.comboBoxExternalSource.ValueMember = "ExternalDatasourceID";
        }

        /// <summary>
        /// Only the search button is enabled here, so a detail search needs a project the user
        /// chose. The count button is not disabled in the designer, so it can run with the default
        /// selection.
        /// </summary>
        private void comboBoxStatusProject_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.buttonStatusStartQuery.Enabled = true;
        }

        /// <summary>
        /// Returns true once the project ID parses and the grid is bound. It returns false when the
        /// ID does not parse or when any step throws. With Anzahl false, the query yields one row
        /// per identification unit, all pre-checked. With Anzahl true, it groups by taxon name with
        /// distinct specimen and unit counts, and every OK value starts unchecked.
        /// </summary>
        private bool StatusSuchen(bool Anzahl = false)
        {
            bool OK = false;
            try
            {
                this.progressBarStatus.Value = 0;
                // An unselected source (index -1) or a value that does not parse leaves
                // ExternalSourceID null, so no source filter is applied.
                int? ExternalSourceID = null;
                int ExternalID;
                if (this.comboBoxExternalSource.SelectedIndex > -1 
                    && int.TryParse(this.comboBoxExternalSource.SelectedValue.ToString(), out ExternalID))
                { ExternalSourceID = ExternalID; }

                int ProjectID;
                if (int.TryParse(this.comboBoxStatusProject.SelectedValue.ToString(), out ProjectID))
                {
                    // The column order matters: OK at index 0 and the two ID or count columns at 1
                    // and 2 are addressed by position in the grid code below and by r[0].
                    string SQL = "SELECT CAST(1 AS bit) AS OK, I.CollectionSpecimenID, I.IdentificationUnitID, I.TaxonomicName, I.NameURI, '' AS AnalysisResult FROM Identification AS I INNER JOIN CollectionProject AS P ON I.CollectionSpecimenID = P.CollectionSpecimenID ";
                    if (Anzahl)
                    { SQL = "SELECT CAST(0 AS bit) AS OK, COUNT (DISTINCT I.CollectionSpecimenID) AS [Anzahl Specimen], COUNT (DISTINCT I.IdentificationUnitID) AS [Anzahl Units], I.TaxonomicName, I.NameURI, '' AS AnalysisResult FROM Identification AS I INNER JOIN CollectionProject AS P ON I.CollectionSpecimenID = P.CollectionSpecimenID "; }
                    // The specimen join is added only when a filter needs it, and the filters are
                    // attached to its ON clause with AND. Because it is an inner join, this still
                    // drops rows that do not match.
                    if (ExternalSourceID != null || checkBoxImportDate.Checked)
                    {
                        SQL += " INNER JOIN CollectionSpecimen S ON I.CollectionSpecimenID = S.CollectionSpecimenID ";
                        if (ExternalSourceID != null)
                        { SQL += " AND S.ExternalDatasourceID = " + ExternalSourceID.ToString(); }
                        // CONVERT style 102 renders year.month.day separated by dots, the same
                        // shape as the picker value formatted "yyyy.MM.dd". The time part is
                        // ignored on both sides.
                        if (checkBoxImportDate.Checked)
                        { SQL += " AND CONVERT(varchar(10), S.LogCreatedWhen, 102) = '" + dateTimePickerImportDate.Value.ToString("yyyy.MM.dd") + "' "; }
                    }
                        
                    // The first EXISTS keeps only the identification with the highest
                    // IdentificationSequence for each unit. The NameURI prefix limits rows to the
                    // plant taxon names. The NOT EXISTS drops units that already have an
                    // IdentificationUnitAnalysis row with AnalysisID 2, which is also what the
                    // insert writes. As a result, units handled by an earlier insert disappear
                    // from the next search.
                    SQL += " WHERE EXISTS(select * from Identification L where I.CollectionSpecimenID = L.CollectionSpecimenID and I.IdentificationUnitID = L.IdentificationUnitID group by L.CollectionSpecimenID, L.IdentificationUnitID having I.IdentificationSequence = MAX(L.IdentificationSequence)) AND I.NameURI LIKE 'http://tnt.diversityworkbench.de/TaxonNames_Plants/%' AND NOT EXISTS(select * from IdentificationUnitAnalysis AS A where a.CollectionSpecimenID = I.CollectionSpecimenID and a.IdentificationUnitID = i.IdentificationUnitID and a.AnalysisID = 2) AND P.ProjectID = " + ProjectID.ToString();
                    if (Anzahl)
                    { SQL += "GROUP BY I.TaxonomicName, I.NameURI ORDER BY I.TaxonomicName"; }
                    this._DtStatus = new DataTable();
                    Connection.FillTable(SQL, _DtStatus, false);
                    if (_DtStatus.Rows.Count > 0)
                    {
                        this.progressBarStatus.Maximum = _DtStatus.Rows.Count;
                        // This select expression replaces the value 'H' with 'I' and passes every
                        // other value through unchanged.
                        string Result = "CASE WHEN A.AnalysisValue = 'H' THEN 'I' ELSE A.AnalysisValue END AS AnalysisValue ";
                        foreach (DataRow r in _DtStatus.Rows)
                        {
                            // The guard keeps Value from going past Maximum, since setting it
                            // above Maximum throws.
                            if (this.progressBarStatus.Value < this.progressBarStatus.Maximum)
                                this.progressBarStatus.Value++;
                            int TaxonID;
                            // The taxon ID is whatever remains after Connection.TaxonNameUriBase
                            // is removed from NameURI. For example, the base followed by "12345"
                            // gives 12345. Rows whose remainder is not an integer get no lookup
                            // and keep their initial OK and AnalysisResult values.
                            if (Int32.TryParse(r["NameURI"].ToString().Replace(Connection.TaxonNameUriBase, ""), out TaxonID))
                            {
                                SQL = "SELECT TOP 1 " + Result + "FROM [TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].[TaxonNameListAnalysis] A WHERE A.AnalysisID = 2 AND LEN (A.AnalysisValue) = 1 AND A.ProjectID = 1129 AND LEN(A.AnalysisValue) = 1 AND A.NameID = " + TaxonID.ToString();
                                // The lookup takes the first single-character value with
                                // AnalysisID 2 in list project 1129 for this name. An empty string
                                // means no status was found.
                                string Status = Connection.ExecuteScalar(SQL, true);
                                if (Status.Length > 0)
                                { r.BeginEdit(); r["AnalysisResult"] = Status; r.EndEdit(); }
                                // In detail mode a second lookup may replace or confirm the
                                // status. In count mode, a row without a direct status simply
                                // stays unchecked.
                                if (!Anzahl)
                                {
                                    // With a status of "x" and synonyms included, the lookup
                                    // follows TaxonSynonymy from NameID to SynNameID and takes the
                                    // status of that name if it is listed in TaxonAcceptedName.
                                    // With no status, it goes the other way, from SynNameID back
                                    // to NameID. With "x" and synonyms excluded, the row keeps "x"
                                    // and stays checked.
                                    if (Status.Length == 0 || (this.checkBoxStatusIncludeSynonyms.Checked && Status == "x"))
                                    // Wenn kein Status vorliegt oder wenn ein Synonym gefunden wurde
                                    {
                                        if (Status == "x")
                                        { SQL = "SELECT TOP 1 " + Result + "FROM [TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].[TaxonNameListAnalysis] A, [TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].[TaxonSynonymy] S, [TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].[TaxonAcceptedName] T WHERE A.AnalysisID = 2 AND LEN(A.AnalysisValue) = 1 AND A.ProjectID = 1129 AND S.ProjectID = 1128 AND T.NameID = A.NameID AND T.ProjectID = 1128 AND S.SynNameID = T.NameID AND S.NameID = " + TaxonID.ToString(); }
                                        else
                                        { SQL = "SELECT TOP 1 " + Result + "FROM [TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].[TaxonNameListAnalysis] A, [TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].[TaxonSynonymy] S WHERE A.AnalysisID = 2 AND LEN(A.AnalysisValue) = 1 AND A.ProjectID = 1129 AND S.ProjectID = 1128 AND S.NameID = A.NameID AND S.SynNameID = " + TaxonID.ToString(); }
                                        Status = Connection.ExecuteScalar(SQL, true);
                                        if (Status.Length > 0)
                                        { r.BeginEdit(); r["AnalysisResult"] = Status; r.EndEdit(); }
                                        else
                                        { r[0] = false; }
                                    }
                                }
                                else if (Status.Length == 0)
                                { r[0] = false; }
                            }
                        }
                    }
                    // Columns 1 and 2 hold IDs in detail mode and counts in count mode. The counts
                    // are always shown, while the IDs are shown only when the checkbox asks for
                    // them.
                    this.dataGridViewStatus.DataSource = _DtStatus;
                    for (int i = 1; i < 3; i++)
                    {
                        this.dataGridViewStatus.Columns[i].Visible = this.checkBoxStatusIDsZeigen.Checked | Anzahl;
                        this.dataGridViewStatus.Columns[i].ReadOnly = true;
                    }
                    for (int i = 1; i < this.dataGridViewStatus.ColumnCount; i++)
                    { this.dataGridViewStatus.Columns[i].ReadOnly = true; }
                    // Only the OK column stays editable in detail mode, so the user can uncheck
                    // rows before inserting. In count mode every column is read-only.
                    this.dataGridViewStatus.Columns[0].ReadOnly = Anzahl;
                    OK = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                OK = false;
            }
            return OK;
        }

        /// <summary>
        /// The insert button is enabled only after a successful detail search, because count rows
        /// carry no IDs to insert.
        /// </summary>
        private void buttonStatusStartQuery_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (this.StatusSuchen())
            { this.buttonStatusInsert.Enabled = true; }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Each row whose OK value reads "True" becomes one IdentificationUnitAnalysis row. It has
        /// AnalysisID 2, AnalysisNumber '1', the looked-up result with single quotes doubled, and a
        /// fixed note. Unchecked rows are skipped. Afterwards the grid is cleared and the button
        /// disabled, so the same table cannot be inserted twice; a new search is needed.
        /// </summary>
        private void buttonStatusInsert_Click(object sender, EventArgs e)
        {
            this.progressBarStatus.Maximum = _DtStatus.Rows.Count;
            this.progressBarStatus.Value = 0;
            foreach (DataRow r in _DtStatus.Rows)
            {
                bool a = false;
                if (Boolean.TryParse(r["OK"].ToString(), out a) && a == true)
                    Connection.ExecuteScalar("INSERT INTO IdentificationUnitAnalysis (CollectionSpecimenID, IdentificationUnitID, AnalysisID, AnalysisNumber, AnalysisResult, Notes) VALUES(" + r["CollectionSpecimenID"].ToString() + ", " + r["IdentificationUnitID"].ToString() + ", 2, '1', '" + r["AnalysisResult"].ToString().Replace("'", "''") + "', 'Status aus Bayernstatus abgeleitet und ergänzt')", false);
                if (this.progressBarStatus.Value < this.progressBarStatus.Maximum)
                    this.progressBarStatus.Value++;
            }
            this.dataGridViewStatus.DataSource = null;
            this.buttonStatusInsert.Enabled = false;
        }

        /// <summary>
        /// The check on Columns.Count keeps this from failing before any search has bound the grid.
        /// In count mode, unchecking the box here also hides the count columns that StatusSuchen
        /// showed.
        /// </summary>
        private void checkBoxStatusIDsZeigen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewStatus.Columns.Count > 0)
            { for (int i = 1; i < 3; i++)
                this.dataGridViewStatus.Columns[i].Visible = this.checkBoxStatusIDsZeigen.Checked; }
        }

        /// <summary>
        /// Count rows hold aggregates, so inserting is disabled after this search even if an
        /// earlier detail search had enabled it.
        /// </summary>
        private void buttonZeigeAnzahl_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (this.StatusSuchen(true))
            { this.buttonStatusInsert.Enabled = false; }
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Quadranten

        /// <summary>
        /// Initialize the query tab
        /// </summary>
        private void initQuadranten()
        {
            // The source combo uses the list that includes a null entry. QuadrantenEinschraenkung
            // ignores index 0, so the first entry means no source restriction.
            try
            {
                this.comboBoxQuadrantenProjekt.DataSource = Connection.dtProjectList();
                this.comboBoxQuadrantenProjekt.DisplayMember = "Project";
                this.comboBoxQuadrantenProjekt.ValueMember = "ProjectID";
                this.comboBoxQuadrantenProjektQuelle.DataSource = Connection.dtProjectListIncludingNull();
                this.comboBoxQuadrantenProjektQuelle.DisplayMember = "Project";
                this.comboBoxQuadrantenProjektQuelle.ValueMember = "ProjectID";
                this.initQuadrantenProjekteAusgeschlossen();
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Initializes the list of projects that should not be considered for projects check (since they will be checked seperately)
        /// </summary>
        private void initQuadrantenProjekteAusgeschlossen()
        {
            // With no excluded IDs, the query WHERE 1 = 0 still returns the Project and ProjectID
            // columns. That lets the list box bind its DisplayMember and ValueMember to an empty
            // table.
            try
            {
                _DtProjekteAusgeschlossen = new DataTable();
                string ProjectIDs = this.QuadrantenProjekteAusgeschlossen();
                if (ProjectIDs.Length > 0)
                {
                    ProjectIDs = "SELECT Project, ProjectID FROM ProjectProxy WHERE ProjectID IN ( " + ProjectIDs + ")";
                    Connection.FillTableWithDefaultConnection(ProjectIDs, 0, _DtProjekteAusgeschlossen);
                }
                else
                {
                    ProjectIDs = "SELECT Project, ProjectID FROM ProjectProxy WHERE 1 = 0";
                    Connection.FillTableWithDefaultConnection(ProjectIDs, 0, _DtProjekteAusgeschlossen);
                    _DtProjekteAusgeschlossen.Clear();
                }
                this.listBoxQuadrantenProjektAusschluss.DataSource = _DtProjekteAusgeschlossen;
                this.listBoxQuadrantenProjektAusschluss.DisplayMember = "Project";
                this.listBoxQuadrantenProjektAusschluss.ValueMember = "ProjectID";
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Returns the project IDs to be excluded
        /// </summary>
        /// <returns></returns>
        private string QuadrantenProjekteAusgeschlossen()
        {
            // Joins the stored IDs with ", " for use inside an SQL IN list. For example, "12" and
            // "40" become "12, 40". A null collection is replaced with an empty one but not saved.
            // It returns "" when nothing is excluded or when reading the settings throws.
            string ProjectIDs = "";
            try
            {
                if (WartungSettings.Default.ProjekteAusgeschlossen == null)
                    WartungSettings.Default.ProjekteAusgeschlossen = new System.Collections.Specialized.StringCollection();
                foreach (string ID in WartungSettings.Default.ProjekteAusgeschlossen)
                {
                    if (ProjectIDs.Length > 0)
                        ProjectIDs += ", ";
                    ProjectIDs += ID;
                }
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
            return ProjectIDs;
        }

        /// <summary>
        /// Get the from the exel sheet exported quadrant data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonQuadrantenEinlesen_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click, so its FileName starts empty and stays empty
            // when the user cancels. That keeps the check after ShowDialog from loading anything.
            // The initial folder is the folder of the current file, or otherwise the workbench
            // import folder, which is created if missing.
            try
            {
                this.openFileDialog = new OpenFileDialog();
                this.openFileDialog.RestoreDirectory = true;
                this.openFileDialog.Multiselect = false;
                if (this.textBoxQuadrantenFile.Text.Length > 0)
                {
                    System.IO.FileInfo f = new System.IO.FileInfo(this.textBoxQuadrantenFile.Text);
                    this.openFileDialog.InitialDirectory = f.DirectoryName;
                }
                else
                {
                    System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(DiversityWorkbench.WorkbenchResources.WorkbenchDirectory.Folder(DiversityWorkbench.WorkbenchResources.WorkbenchDirectory.FolderType.Import));
                    if (!d.Exists)
                        d.Create();
                    this.openFileDialog.InitialDirectory = d.FullName;
                }
                this.openFileDialog.Filter = "Text Files|*.txt|All Files|*.*";
                this.openFileDialog.ShowDialog();
                if (this.openFileDialog.FileName.Length > 0)
                {
                    FileInfo f = new FileInfo(this.openFileDialog.FileName);
                    this.textBoxQuadrantenFile.Text = f.FullName;
                    DiversityWorkbench.Import.Import.FileName = f.FullName;
                    this.SetFile(true);
                }
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Reads the file and show the content within the dataGridView
        /// </summary>
        /// <param name="setLineRange"></param>
        private void SetFile(bool setLineRange)
        {
            // The file is read as ASCII into the quadrant grid. Column 0 is then treated as TK and
            // column 1 as quadrant. The search writes its counts into Cells[2], so a third column
            // must exist, which is why the Status column is added here.
            try
            {
                System.IO.FileInfo f = new FileInfo(this.textBoxQuadrantenFile.Text);
                DiversityWorkbench.Import.Import.FileName = f.FullName;
                DiversityWorkbench.Import.Import.readFileInDataGridView(f, this.dataGridViewQuadranten, System.Text.Encoding.ASCII);
                this.dataGridViewQuadranten.Columns[0].HeaderText = "TK";
                this.dataGridViewQuadranten.Columns[0].ReadOnly = true;
                this.dataGridViewQuadranten.Columns[1].HeaderText = "Quadrant";
                this.dataGridViewQuadranten.Columns[1].ReadOnly = true;
                this.dataGridViewQuadranten.Columns.Add("columnStatus", "Status");
                this.dataGridViewQuadranten.Columns[2].ReadOnly = true;
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Search for quadrants that are not assigned to the project yet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonQuadrantenSuchen_Click(object sender, EventArgs e)
        {
            // For each grid row, this finds specimens whose Location1 equals the trimmed TK and
            // whose Location2 starts with the trimmed quadrant, skipping those already in the
            // target project. For example, TK "7835" with quadrant "3" matches Location2 values
            // "3", "31" and "34". The restriction fragment is appended, and a row with an empty
            // cell ends the loop through the catch.
            this._QuadTables = new List<DataTable>();
            try
            {
                foreach (DataGridViewRow r in this.dataGridViewQuadranten.Rows)
                {
                    string TK = r.Cells[0].Value.ToString();
                    string Q = r.Cells[1].Value.ToString();
                    string ProjectID = this.comboBoxQuadrantenProjekt.SelectedValue.ToString();
                    string SQL = "SELECT S.CollectionSpecimenID " +
                        "FROM CollectionEventLocalisation AS L " +
                        "INNER JOIN CollectionSpecimen AS S ON L.CollectionEventID = S.CollectionEventID " +
                        "WHERE (L.LocalisationSystemID = 3) " +
                        "AND (L.Location1 = N'" + TK.Trim().Replace("'", "''") + "') " +
                        "AND (L.Location2 LIKE N'" + Q.Trim().Replace("'", "''") + "%') " +
                        "AND NOT EXISTS " +
                        "(SELECT * FROM CollectionProject AS P WHERE P.ProjectID = " + ProjectID + " AND S.CollectionSpecimenID = P.CollectionSpecimenID) " +
                        this.QuadrantenEinschraenkung();
                    DataTable dt = new DataTable();
                    Connection.FillTable(SQL, dt, false);
                    this._QuadTables.Add(dt);
                    r.Cells[2].Value = dt.Rows.Count.ToString() + " specimen missing";
                }

            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }
        /// <summary>
        /// Inserting the new project information to the database
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonQuadrantenZuordnungEintragen_Click(object sender, EventArgs e)
        {
            // Each INSERT selects the specimen again, with a NOT EXISTS guard. A specimen that is
            // already linked, or that has joined an excluded project since the search, is skipped
            // without error. The final cell text reports the table's row count, not the number of
            // rows actually inserted. Application.DoEvents lets the grid repaint the running
            // counter during the loop.
            try
            {
                string ProjectID = this.comboBoxQuadrantenProjekt.SelectedValue.ToString();
                int RowCounter = 0;
                foreach (DataTable dt in this._QuadTables)
                {
                    int counter = 0;
                    foreach (DataRow r in dt.Rows)
                    {
                        Connection.ExecuteSQL("INSERT INTO CollectionProject (CollectionSpecimenID, ProjectID) SELECT S.CollectionSpecimenID, " +
                            ProjectID + " AS ProjectID FROM CollectionSpecimen S WHERE S.CollectionSpecimenID = " + r[0].ToString() +
                            " AND (NOT EXISTS (SELECT * FROM CollectionProject AS p WHERE (CollectionSpecimenID = " + r[0].ToString() +
                            " ) AND (ProjectID = " + ProjectID + ")))" + this.QuadrantenEinschraenkung());

                        counter++;
                        this.dataGridViewQuadranten.Rows[RowCounter].Cells[2].Value = counter.ToString() + " specimen inserted";
                        Application.DoEvents();
                    }
                    this.dataGridViewQuadranten.Rows[RowCounter].Cells[2].Value = dt.Rows.Count.ToString() + " specimen inserted";
                    RowCounter++;

                }
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Handle the SQL for restricting the project query
        /// </summary>
        /// <returns></returns>
        private string QuadrantenEinschraenkung()
        {
            // Builds an SQL fragment that starts with AND and refers to alias S, so the calling
            // query must name CollectionSpecimen as S. For example, excluded "12, 40" and source
            // project 7 give a NOT EXISTS over IN (12, 40) followed by an EXISTS with Q.ProjectID
            // = 7. With neither option set, it returns "".
            string SQL = "";
            string ProjekteAusgeschlossen = this.QuadrantenProjekteAusgeschlossen();
            if (ProjekteAusgeschlossen.Length > 0)
            {
                SQL += " AND NOT EXISTS (SELECT * FROM CollectionProject AS A WHERE A.ProjectID IN ( " + ProjekteAusgeschlossen + ") AND A.CollectionSpecimenID = S.CollectionSpecimenID) ";
            }
            if (this.comboBoxQuadrantenProjektQuelle.SelectedItem != null
                && this.comboBoxQuadrantenProjektQuelle.SelectedIndex > 0)
            {
                DataRowView r = (DataRowView)this.comboBoxQuadrantenProjektQuelle.SelectedItem;
                SQL += " AND EXISTS (SELECT * FROM CollectionProject AS Q WHERE Q.ProjectID = " + r["ProjectID"].ToString() + " AND Q.CollectionSpecimenID = S.CollectionSpecimenID) ";
            }
            return SQL;
        }

        /// <summary>
        /// Adding a project to the excluded ones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonQuadrantenProjektAusschlussAdd_Click(object sender, EventArgs e)
        {
            // A project already in the list is not added again. The settings are saved immediately
            // and the list box is rebuilt from them.
            try
            {
                DiversityWorkbench.Forms.FormGetStringFromList f = new DiversityWorkbench.Forms.FormGetStringFromList(Connection.dtProjectList(), "Project", "ProjectID", "Please select a project", "Project that should be excluded");
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                {
                    if (WartungSettings.Default.ProjekteAusgeschlossen == null)
                        WartungSettings.Default.ProjekteAusgeschlossen = new System.Collections.Specialized.StringCollection();
                    if (!WartungSettings.Default.ProjekteAusgeschlossen.Contains(f.SelectedValue))
                    {
                        WartungSettings.Default.ProjekteAusgeschlossen.Add(f.SelectedValue);
                        WartungSettings.Default.Save();
                        this.initQuadrantenProjekteAusgeschlossen();
                    }
                }

            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Removing a project to the excluded ones
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonQuadrantenProjektAusschlussDelete_Click(object sender, EventArgs e)
        {
            // The list box rows come from the stored IDs, so the ProjectID read from the selected
            // row matches the stored string exactly.
            try
            {
                if (this.listBoxQuadrantenProjektAusschluss.SelectedItem != null)
                {
                    DataRowView r = (DataRowView)this.listBoxQuadrantenProjektAusschluss.SelectedItem;
                    if (WartungSettings.Default.ProjekteAusgeschlossen.Contains(r["ProjectID"].ToString()))
                    {
                        WartungSettings.Default.ProjekteAusgeschlossen.Remove(r["ProjectID"].ToString());
                        WartungSettings.Default.Save();
                        this.initQuadrantenProjekteAusgeschlossen();
                    }
                }

            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the tool tip component, so Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs. The Status search and insert buttons start disabled, and the
        /// synonyms checkbox starts checked. The quadrant grid has three predefined columns, and
        /// the Status tab's second split panel is collapsed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWartung));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSperren = new System.Windows.Forms.TabPage();
            this.splitContainerSperren = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelSperren = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSucheNichtBayern = new System.Windows.Forms.Button();
            this.labelSperrgrund = new System.Windows.Forms.Label();
            this.buttonSperreEintragen = new System.Windows.Forms.Button();
            this.textBoxSperrgrund = new System.Windows.Forms.TextBox();
            this.dataGridViewSperren = new System.Windows.Forms.DataGridView();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.splitContainerStatus = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.labelStatusProject = new System.Windows.Forms.Label();
            this.comboBoxStatusProject = new System.Windows.Forms.ComboBox();
            this.dataGridViewStatus = new System.Windows.Forms.DataGridView();
            this.buttonStatusStartQuery = new System.Windows.Forms.Button();
            this.buttonStatusInsert = new System.Windows.Forms.Button();
            this.checkBoxStatusIncludeSynonyms = new System.Windows.Forms.CheckBox();
            this.labelStatusHeader = new System.Windows.Forms.Label();
            this.labelExternalSource = new System.Windows.Forms.Label();
            this.comboBoxExternalSource = new System.Windows.Forms.ComboBox();
            this.dateTimePickerImportDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxImportDate = new System.Windows.Forms.CheckBox();
            this.progressBarStatus = new System.Windows.Forms.ProgressBar();
            this.checkBoxStatusIDsZeigen = new System.Windows.Forms.CheckBox();
            this.buttonZeigeAnzahl = new System.Windows.Forms.Button();
            this.tabPageQuadranten = new System.Windows.Forms.TabPage();
            this.splitContainerQuadranten = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelQuadranten = new System.Windows.Forms.TableLayoutPanel();
            this.buttonQuadrantenEinlesen = new System.Windows.Forms.Button();
            this.buttonQuadrantenZuordnungEintragen = new System.Windows.Forms.Button();
            this.buttonQuadrantenSuchen = new System.Windows.Forms.Button();
            this.comboBoxQuadrantenProjekt = new System.Windows.Forms.ComboBox();
            this.textBoxQuadrantenFile = new System.Windows.Forms.TextBox();
            this.labelQuadrantenProjekt = new System.Windows.Forms.Label();
            this.toolStripQuadrantenProjektAusschluss = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelQuadrantenProjektAusschluss = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonQuadrantenProjektAusschlussAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonQuadrantenProjektAusschlussDelete = new System.Windows.Forms.ToolStripButton();
            this.listBoxQuadrantenProjektAusschluss = new System.Windows.Forms.ListBox();
            this.labelQuadrantenProjektQuelle = new System.Windows.Forms.Label();
            this.comboBoxQuadrantenProjektQuelle = new System.Windows.Forms.ComboBox();
            this.dataGridViewQuadranten = new System.Windows.Forms.DataGridView();
            this.ColumnTK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl.SuspendLayout();
            this.tabPageSperren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSperren)).BeginInit();
            this.splitContainerSperren.Panel1.SuspendLayout();
            this.splitContainerSperren.Panel2.SuspendLayout();
            this.splitContainerSperren.SuspendLayout();
            this.tableLayoutPanelSperren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSperren)).BeginInit();
            this.tabPageStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerStatus)).BeginInit();
            this.splitContainerStatus.Panel1.SuspendLayout();
            this.splitContainerStatus.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatus)).BeginInit();
            this.tabPageQuadranten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerQuadranten)).BeginInit();
            this.splitContainerQuadranten.Panel1.SuspendLayout();
            this.splitContainerQuadranten.Panel2.SuspendLayout();
            this.splitContainerQuadranten.SuspendLayout();
            this.tableLayoutPanelQuadranten.SuspendLayout();
            this.toolStripQuadrantenProjektAusschluss.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewQuadranten)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSperren);
            this.tabControl.Controls.Add(this.tabPageStatus);
            this.tabControl.Controls.Add(this.tabPageQuadranten);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(618, 483);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageSperren
            // 
            this.tabPageSperren.Controls.Add(this.splitContainerSperren);
            this.tabPageSperren.Location = new System.Drawing.Point(4, 22);
            this.tabPageSperren.Name = "tabPageSperren";
            this.tabPageSperren.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSperren.Size = new System.Drawing.Size(610, 457);
            this.tabPageSperren.TabIndex = 0;
            this.tabPageSperren.Text = "Sperren";
            this.tabPageSperren.UseVisualStyleBackColor = true;
            // 
            // splitContainerSperren
            // 
            this.splitContainerSperren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSperren.Location = new System.Drawing.Point(3, 3);
            this.splitContainerSperren.Name = "splitContainerSperren";
            this.splitContainerSperren.Panel1.Controls.Add(this.tableLayoutPanelSperren);
            this.splitContainerSperren.Panel2.Controls.Add(this.dataGridViewSperren);
            this.splitContainerSperren.Size = new System.Drawing.Size(604, 451);
            this.splitContainerSperren.SplitterDistance = 200;
            this.splitContainerSperren.TabIndex = 0;
            // 
            // tableLayoutPanelSperren
            // 
            this.tableLayoutPanelSperren.ColumnCount = 1;
            this.tableLayoutPanelSperren.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSperren.Controls.Add(this.buttonSucheNichtBayern, 0, 0);
            this.tableLayoutPanelSperren.Controls.Add(this.labelSperrgrund, 0, 1);
            this.tableLayoutPanelSperren.Controls.Add(this.buttonSperreEintragen, 0, 3);
            this.tableLayoutPanelSperren.Controls.Add(this.textBoxSperrgrund, 0, 2);
            this.tableLayoutPanelSperren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSperren.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSperren.Name = "tableLayoutPanelSperren";
            this.tableLayoutPanelSperren.RowCount = 4;
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSperren.Size = new System.Drawing.Size(200, 451);
            this.tableLayoutPanelSperren.TabIndex = 0;
            // 
            // buttonSucheNichtBayern
            // 
            this.buttonSucheNichtBayern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSucheNichtBayern.Location = new System.Drawing.Point(3, 3);
            this.buttonSucheNichtBayern.Name = "buttonSucheNichtBayern";
            this.buttonSucheNichtBayern.Size = new System.Drawing.Size(194, 63);
            this.buttonSucheNichtBayern.TabIndex = 0;
            this.buttonSucheNichtBayern.Text = "Suche nach Funden mit TK/Quadrant ausserhalb Bayerns";
            this.buttonSucheNichtBayern.UseVisualStyleBackColor = true;
            this.buttonSucheNichtBayern.Click += new System.EventHandler(this.buttonSucheNichtBayern_Click);
            // 
            // labelSperrgrund
            // 
            this.labelSperrgrund.AutoSize = true;
            this.labelSperrgrund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelSperrgrund.Location = new System.Drawing.Point(3, 162);
            this.labelSperrgrund.Name = "labelSperrgrund";
            this.labelSperrgrund.Size = new System.Drawing.Size(194, 13);
            this.labelSperrgrund.TabIndex = 1;
            this.labelSperrgrund.Text = "Grund für Sperrung";
            // 
            // buttonSperreEintragen
            // 
            this.buttonSperreEintragen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonSperreEintragen.Image = global::IxreZa.Properties.Resources.Stop3;
            this.buttonSperreEintragen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSperreEintragen.Location = new System.Drawing.Point(3, 425);
            this.buttonSperreEintragen.Name = "buttonSperreEintragen";
            this.buttonSperreEintragen.Size = new System.Drawing.Size(194, 23);
            this.buttonSperreEintragen.TabIndex = 3;
            this.buttonSperreEintragen.Text = "Sperre eintragen";
            this.buttonSperreEintragen.UseVisualStyleBackColor = true;
            this.buttonSperreEintragen.Click += new System.EventHandler(this.buttonSperreEintragen_Click);
            // 
            // textBoxSperrgrund
            // 
            this.textBoxSperrgrund.BackColor = System.Drawing.Color.Pink;
            this.textBoxSperrgrund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSperrgrund.Location = new System.Drawing.Point(3, 178);
            this.textBoxSperrgrund.Name = "textBoxSperrgrund";
            this.textBoxSperrgrund.Size = new System.Drawing.Size(194, 20);
            this.textBoxSperrgrund.TabIndex = 2;
            this.textBoxSperrgrund.Text = "Ausserhalb Bayerns";
            // 
            // dataGridViewSperren
            // 
            this.dataGridViewSperren.AllowUserToAddRows = false;
            this.dataGridViewSperren.AllowUserToDeleteRows = false;
            this.dataGridViewSperren.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSperren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSperren.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSperren.Name = "dataGridViewSperren";
            this.dataGridViewSperren.RowHeadersVisible = false;
            this.dataGridViewSperren.Size = new System.Drawing.Size(400, 451);
            this.dataGridViewSperren.TabIndex = 0;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.splitContainerStatus);
            this.tabPageStatus.Location = new System.Drawing.Point(4, 22);
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.Size = new System.Drawing.Size(610, 457);
            this.tabPageStatus.TabIndex = 1;
            this.tabPageStatus.Text = "Status";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // splitContainerStatus
            // 
            this.splitContainerStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerStatus.Location = new System.Drawing.Point(0, 0);
            this.splitContainerStatus.Name = "splitContainerStatus";
            this.splitContainerStatus.Panel1.Controls.Add(this.tableLayoutPanelStatus);
            this.splitContainerStatus.Panel2Collapsed = true;
            this.splitContainerStatus.Size = new System.Drawing.Size(610, 457);
            this.splitContainerStatus.SplitterDistance = 169;
            this.splitContainerStatus.TabIndex = 0;
            // 
            // tableLayoutPanelStatus
            // 
            this.tableLayoutPanelStatus.ColumnCount = 5;
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStatus.Controls.Add(this.labelStatusProject, 0, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.comboBoxStatusProject, 1, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.dataGridViewStatus, 0, 4);
            this.tableLayoutPanelStatus.Controls.Add(this.buttonStatusStartQuery, 0, 3);
            this.tableLayoutPanelStatus.Controls.Add(this.buttonStatusInsert, 0, 6);
            this.tableLayoutPanelStatus.Controls.Add(this.checkBoxStatusIncludeSynonyms, 3, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.labelStatusHeader, 0, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.labelExternalSource, 0, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.comboBoxExternalSource, 1, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.dateTimePickerImportDate, 4, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.checkBoxImportDate, 3, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.progressBarStatus, 0, 5);
            this.tableLayoutPanelStatus.Controls.Add(this.checkBoxStatusIDsZeigen, 3, 3);
            this.tableLayoutPanelStatus.Controls.Add(this.buttonZeigeAnzahl, 2, 3);
            this.tableLayoutPanelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStatus.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelStatus.Name = "tableLayoutPanelStatus";
            this.tableLayoutPanelStatus.RowCount = 7;
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStatus.Size = new System.Drawing.Size(610, 457);
            this.tableLayoutPanelStatus.TabIndex = 0;
            // 
            // labelStatusProject
            // 
            this.labelStatusProject.AutoSize = true;
            this.labelStatusProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusProject.Location = new System.Drawing.Point(3, 20);
            this.labelStatusProject.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelStatusProject.Name = "labelStatusProject";
            this.labelStatusProject.Size = new System.Drawing.Size(43, 27);
            this.labelStatusProject.TabIndex = 0;
            this.labelStatusProject.Text = "Projekt:";
            this.labelStatusProject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxStatusProject
            // 
            this.tableLayoutPanelStatus.SetColumnSpan(this.comboBoxStatusProject, 2);
            this.comboBoxStatusProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxStatusProject.FormattingEnabled = true;
            this.comboBoxStatusProject.Location = new System.Drawing.Point(46, 23);
            this.comboBoxStatusProject.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.comboBoxStatusProject.Name = "comboBoxStatusProject";
            this.comboBoxStatusProject.Size = new System.Drawing.Size(414, 21);
            this.comboBoxStatusProject.TabIndex = 1;
            this.comboBoxStatusProject.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStatusProject_SelectionChangeCommitted);
            // 
            // dataGridViewStatus
            // 
            this.dataGridViewStatus.AllowUserToAddRows = false;
            this.dataGridViewStatus.AllowUserToDeleteRows = false;
            this.dataGridViewStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanelStatus.SetColumnSpan(this.dataGridViewStatus, 5);
            this.dataGridViewStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStatus.Location = new System.Drawing.Point(3, 107);
            this.dataGridViewStatus.Name = "dataGridViewStatus";
            this.dataGridViewStatus.RowHeadersVisible = false;
            this.dataGridViewStatus.Size = new System.Drawing.Size(604, 307);
            this.dataGridViewStatus.TabIndex = 3;
            // 
            // buttonStatusStartQuery
            // 
            this.tableLayoutPanelStatus.SetColumnSpan(this.buttonStatusStartQuery, 2);
            this.buttonStatusStartQuery.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonStatusStartQuery.Enabled = false;
            this.buttonStatusStartQuery.Image = global::IxreZa.Properties.Resources.Find;
            this.buttonStatusStartQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStatusStartQuery.Location = new System.Drawing.Point(3, 77);
            this.buttonStatusStartQuery.Name = "buttonStatusStartQuery";
            this.buttonStatusStartQuery.Size = new System.Drawing.Size(119, 24);
            this.buttonStatusStartQuery.TabIndex = 2;
            this.buttonStatusStartQuery.Text = "Suche starten";
            this.buttonStatusStartQuery.UseVisualStyleBackColor = true;
            this.buttonStatusStartQuery.Click += new System.EventHandler(this.buttonStatusStartQuery_Click);
            // 
            // buttonStatusInsert
            // 
            this.tableLayoutPanelStatus.SetColumnSpan(this.buttonStatusInsert, 2);
            this.buttonStatusInsert.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonStatusInsert.Enabled = false;
            this.buttonStatusInsert.Image = global::IxreZa.Properties.Resources.Insert;
            this.buttonStatusInsert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStatusInsert.Location = new System.Drawing.Point(3, 430);
            this.buttonStatusInsert.Name = "buttonStatusInsert";
            this.buttonStatusInsert.Size = new System.Drawing.Size(119, 24);
            this.buttonStatusInsert.TabIndex = 4;
            this.buttonStatusInsert.Text = "Eintragen";
            this.toolTip.SetToolTip(this.buttonStatusInsert, "Die gefundenen Stati aus DTN in DC eintragen");
            this.buttonStatusInsert.UseVisualStyleBackColor = true;
            this.buttonStatusInsert.Click += new System.EventHandler(this.buttonStatusInsert_Click);
            // 
            // checkBoxStatusIncludeSynonyms
            // 
            this.checkBoxStatusIncludeSynonyms.AutoSize = true;
            this.checkBoxStatusIncludeSynonyms.Checked = true;
            this.checkBoxStatusIncludeSynonyms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanelStatus.SetColumnSpan(this.checkBoxStatusIncludeSynonyms, 2);
            this.checkBoxStatusIncludeSynonyms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxStatusIncludeSynonyms.Location = new System.Drawing.Point(466, 23);
            this.checkBoxStatusIncludeSynonyms.Name = "checkBoxStatusIncludeSynonyms";
            this.checkBoxStatusIncludeSynonyms.Size = new System.Drawing.Size(141, 21);
            this.checkBoxStatusIncludeSynonyms.TabIndex = 5;
            this.checkBoxStatusIncludeSynonyms.Text = "Synonyme einschliessen";
            this.checkBoxStatusIncludeSynonyms.UseVisualStyleBackColor = true;
            // 
            // labelStatusHeader
            // 
            this.labelStatusHeader.AutoSize = true;
            this.tableLayoutPanelStatus.SetColumnSpan(this.labelStatusHeader, 5);
            this.labelStatusHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusHeader.Location = new System.Drawing.Point(3, 0);
            this.labelStatusHeader.Name = "labelStatusHeader";
            this.labelStatusHeader.Size = new System.Drawing.Size(604, 20);
            this.labelStatusHeader.TabIndex = 6;
            this.labelStatusHeader.Text = "Eintrag des Status aus DTN falls bilslang kein Status eingetragen wurde";
            this.labelStatusHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelExternalSource
            // 
            this.labelExternalSource.AutoSize = true;
            this.labelExternalSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExternalSource.Location = new System.Drawing.Point(3, 47);
            this.labelExternalSource.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelExternalSource.Name = "labelExternalSource";
            this.labelExternalSource.Size = new System.Drawing.Size(43, 27);
            this.labelExternalSource.TabIndex = 7;
            this.labelExternalSource.Text = "Quelle:";
            this.labelExternalSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxExternalSource
            // 
            this.tableLayoutPanelStatus.SetColumnSpan(this.comboBoxExternalSource, 2);
            this.comboBoxExternalSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxExternalSource.FormattingEnabled = true;
            this.comboBoxExternalSource.Location = new System.Drawing.Point(46, 50);
            this.comboBoxExternalSource.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.comboBoxExternalSource.Name = "comboBoxExternalSource";
            this.comboBoxExternalSource.Size = new System.Drawing.Size(414, 21);
            this.comboBoxExternalSource.TabIndex = 8;
            this.toolTip.SetToolTip(this.comboBoxExternalSource, "Einschränken auf die externe Datenquelle");
            // 
            // dateTimePickerImportDate
            // 
            this.dateTimePickerImportDate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerImportDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerImportDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerImportDate.Location = new System.Drawing.Point(524, 50);
            this.dateTimePickerImportDate.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.dateTimePickerImportDate.Name = "dateTimePickerImportDate";
            this.dateTimePickerImportDate.Size = new System.Drawing.Size(83, 20);
            this.dateTimePickerImportDate.TabIndex = 10;
            // 
            // checkBoxImportDate
            // 
            this.checkBoxImportDate.AutoSize = true;
            this.checkBoxImportDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxImportDate.Location = new System.Drawing.Point(466, 50);
            this.checkBoxImportDate.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.checkBoxImportDate.Name = "checkBoxImportDate";
            this.checkBoxImportDate.Size = new System.Drawing.Size(58, 21);
            this.checkBoxImportDate.TabIndex = 11;
            this.checkBoxImportDate.Text = "Import:";
            this.toolTip.SetToolTip(this.checkBoxImportDate, "Einschränkung auf das Datum des Imports");
            this.checkBoxImportDate.UseVisualStyleBackColor = true;
            // 
            // progressBarStatus
            // 
            this.tableLayoutPanelStatus.SetColumnSpan(this.progressBarStatus, 5);
            this.progressBarStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarStatus.Location = new System.Drawing.Point(3, 417);
            this.progressBarStatus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.progressBarStatus.Name = "progressBarStatus";
            this.progressBarStatus.Size = new System.Drawing.Size(604, 10);
            this.progressBarStatus.TabIndex = 12;
            // 
            // checkBoxStatusIDsZeigen
            // 
            this.checkBoxStatusIDsZeigen.AutoSize = true;
            this.tableLayoutPanelStatus.SetColumnSpan(this.checkBoxStatusIDsZeigen, 2);
            this.checkBoxStatusIDsZeigen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxStatusIDsZeigen.Location = new System.Drawing.Point(466, 77);
            this.checkBoxStatusIDsZeigen.Name = "checkBoxStatusIDsZeigen";
            this.checkBoxStatusIDsZeigen.Size = new System.Drawing.Size(141, 24);
            this.checkBoxStatusIDsZeigen.TabIndex = 13;
            this.checkBoxStatusIDsZeigen.Text = "Zeige IDs";
            this.checkBoxStatusIDsZeigen.UseVisualStyleBackColor = true;
            this.checkBoxStatusIDsZeigen.CheckedChanged += new System.EventHandler(this.checkBoxStatusIDsZeigen_CheckedChanged);
            // 
            // buttonZeigeAnzahl
            // 
            this.buttonZeigeAnzahl.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonZeigeAnzahl.Image = global::IxreZa.Properties.Resources.Lupe;
            this.buttonZeigeAnzahl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonZeigeAnzahl.Location = new System.Drawing.Point(339, 77);
            this.buttonZeigeAnzahl.Name = "buttonZeigeAnzahl";
            this.buttonZeigeAnzahl.Size = new System.Drawing.Size(121, 24);
            this.buttonZeigeAnzahl.TabIndex = 14;
            this.buttonZeigeAnzahl.Text = "Zeige Anzahl";
            this.buttonZeigeAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonZeigeAnzahl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonZeigeAnzahl, "Zeige die Anzahl der unterschiedlichen Statusangaben. Synononyme werden dabei nicht berücksichtigt");
            this.buttonZeigeAnzahl.UseVisualStyleBackColor = true;
            this.buttonZeigeAnzahl.Click += new System.EventHandler(this.buttonZeigeAnzahl_Click);
            // 
            // tabPageQuadranten
            // 
            this.tabPageQuadranten.Controls.Add(this.splitContainerQuadranten);
            this.tabPageQuadranten.Location = new System.Drawing.Point(4, 22);
            this.tabPageQuadranten.Name = "tabPageQuadranten";
            this.tabPageQuadranten.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQuadranten.Size = new System.Drawing.Size(610, 457);
            this.tabPageQuadranten.TabIndex = 2;
            this.tabPageQuadranten.Text = "Quadranten zuordnen";
            this.tabPageQuadranten.UseVisualStyleBackColor = true;
            // 
            // splitContainerQuadranten
            // 
            this.splitContainerQuadranten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerQuadranten.Location = new System.Drawing.Point(3, 3);
            this.splitContainerQuadranten.Name = "splitContainerQuadranten";
            this.splitContainerQuadranten.Panel1.Controls.Add(this.tableLayoutPanelQuadranten);
            this.splitContainerQuadranten.Panel2.Controls.Add(this.dataGridViewQuadranten);
            this.splitContainerQuadranten.Size = new System.Drawing.Size(604, 451);
            this.splitContainerQuadranten.SplitterDistance = 200;
            this.splitContainerQuadranten.TabIndex = 1;
            // 
            // tableLayoutPanelQuadranten
            // 
            this.tableLayoutPanelQuadranten.ColumnCount = 1;
            this.tableLayoutPanelQuadranten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelQuadranten.Controls.Add(this.buttonQuadrantenEinlesen, 0, 0);
            this.tableLayoutPanelQuadranten.Controls.Add(this.buttonQuadrantenZuordnungEintragen, 0, 9);
            this.tableLayoutPanelQuadranten.Controls.Add(this.buttonQuadrantenSuchen, 0, 8);
            this.tableLayoutPanelQuadranten.Controls.Add(this.comboBoxQuadrantenProjekt, 0, 7);
            this.tableLayoutPanelQuadranten.Controls.Add(this.textBoxQuadrantenFile, 0, 1);
            this.tableLayoutPanelQuadranten.Controls.Add(this.labelQuadrantenProjekt, 0, 6);
            this.tableLayoutPanelQuadranten.Controls.Add(this.toolStripQuadrantenProjektAusschluss, 0, 2);
            this.tableLayoutPanelQuadranten.Controls.Add(this.listBoxQuadrantenProjektAusschluss, 0, 3);
            this.tableLayoutPanelQuadranten.Controls.Add(this.labelQuadrantenProjektQuelle, 0, 4);
            this.tableLayoutPanelQuadranten.Controls.Add(this.comboBoxQuadrantenProjektQuelle, 0, 5);
            this.tableLayoutPanelQuadranten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelQuadranten.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelQuadranten.Name = "tableLayoutPanelQuadranten";
            this.tableLayoutPanelQuadranten.RowCount = 10;
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelQuadranten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelQuadranten.Size = new System.Drawing.Size(200, 451);
            this.tableLayoutPanelQuadranten.TabIndex = 0;
            // 
            // buttonQuadrantenEinlesen
            // 
            this.buttonQuadrantenEinlesen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonQuadrantenEinlesen.Image = global::IxreZa.Properties.Resources.Copy2;
            this.buttonQuadrantenEinlesen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonQuadrantenEinlesen.Location = new System.Drawing.Point(3, 3);
            this.buttonQuadrantenEinlesen.Name = "buttonQuadrantenEinlesen";
            this.buttonQuadrantenEinlesen.Size = new System.Drawing.Size(194, 23);
            this.buttonQuadrantenEinlesen.TabIndex = 0;
            this.buttonQuadrantenEinlesen.Text = "Datei einlesen";
            this.buttonQuadrantenEinlesen.UseVisualStyleBackColor = true;
            this.buttonQuadrantenEinlesen.Click += new System.EventHandler(this.buttonQuadrantenEinlesen_Click);
            // 
            // buttonQuadrantenZuordnungEintragen
            // 
            this.buttonQuadrantenZuordnungEintragen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonQuadrantenZuordnungEintragen.Image = global::IxreZa.Properties.Resources.Project;
            this.buttonQuadrantenZuordnungEintragen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonQuadrantenZuordnungEintragen.Location = new System.Drawing.Point(3, 425);
            this.buttonQuadrantenZuordnungEintragen.Name = "buttonQuadrantenZuordnungEintragen";
            this.buttonQuadrantenZuordnungEintragen.Size = new System.Drawing.Size(194, 23);
            this.buttonQuadrantenZuordnungEintragen.TabIndex = 3;
            this.buttonQuadrantenZuordnungEintragen.Text = "Projekt eintragen";
            this.buttonQuadrantenZuordnungEintragen.UseVisualStyleBackColor = true;
            this.buttonQuadrantenZuordnungEintragen.Click += new System.EventHandler(this.buttonQuadrantenZuordnungEintragen_Click);
            // 
            // buttonQuadrantenSuchen
            // 
            this.buttonQuadrantenSuchen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonQuadrantenSuchen.Image = global::IxreZa.Properties.Resources.Find;
            this.buttonQuadrantenSuchen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonQuadrantenSuchen.Location = new System.Drawing.Point(3, 346);
            this.buttonQuadrantenSuchen.Name = "buttonQuadrantenSuchen";
            this.buttonQuadrantenSuchen.Size = new System.Drawing.Size(194, 23);
            this.buttonQuadrantenSuchen.TabIndex = 4;
            this.buttonQuadrantenSuchen.Text = "Quadranten suchen";
            this.buttonQuadrantenSuchen.UseVisualStyleBackColor = true;
            this.buttonQuadrantenSuchen.Click += new System.EventHandler(this.buttonQuadrantenSuchen_Click);
            // 
            // comboBoxQuadrantenProjekt
            // 
            this.comboBoxQuadrantenProjekt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.comboBoxQuadrantenProjekt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuadrantenProjekt.FormattingEnabled = true;
            this.comboBoxQuadrantenProjekt.Location = new System.Drawing.Point(3, 319);
            this.comboBoxQuadrantenProjekt.Name = "comboBoxQuadrantenProjekt";
            this.comboBoxQuadrantenProjekt.Size = new System.Drawing.Size(194, 21);
            this.comboBoxQuadrantenProjekt.TabIndex = 5;
            // 
            // textBoxQuadrantenFile
            // 
            this.textBoxQuadrantenFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxQuadrantenFile.Location = new System.Drawing.Point(3, 32);
            this.textBoxQuadrantenFile.Name = "textBoxQuadrantenFile";
            this.textBoxQuadrantenFile.ReadOnly = true;
            this.textBoxQuadrantenFile.Size = new System.Drawing.Size(194, 20);
            this.textBoxQuadrantenFile.TabIndex = 6;
            this.textBoxQuadrantenFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelQuadrantenProjekt
            // 
            this.labelQuadrantenProjekt.AutoSize = true;
            this.labelQuadrantenProjekt.Location = new System.Drawing.Point(3, 303);
            this.labelQuadrantenProjekt.Name = "labelQuadrantenProjekt";
            this.labelQuadrantenProjekt.Size = new System.Drawing.Size(60, 13);
            this.labelQuadrantenProjekt.TabIndex = 7;
            this.labelQuadrantenProjekt.Text = "Ziel-Projekt";
            // 
            // toolStripQuadrantenProjektAusschluss
            // 
            this.toolStripQuadrantenProjektAusschluss.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripQuadrantenProjektAusschluss.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelQuadrantenProjektAusschluss,
            this.toolStripButtonQuadrantenProjektAusschlussAdd,
            this.toolStripButtonQuadrantenProjektAusschlussDelete});
            this.toolStripQuadrantenProjektAusschluss.Location = new System.Drawing.Point(0, 55);
            this.toolStripQuadrantenProjektAusschluss.Name = "toolStripQuadrantenProjektAusschluss";
            this.toolStripQuadrantenProjektAusschluss.Size = new System.Drawing.Size(200, 25);
            this.toolStripQuadrantenProjektAusschluss.TabIndex = 8;
            this.toolStripQuadrantenProjektAusschluss.Text = "toolStrip1";
            // 
            // toolStripLabelQuadrantenProjektAusschluss
            // 
            this.toolStripLabelQuadrantenProjektAusschluss.Name = "toolStripLabelQuadrantenProjektAusschluss";
            this.toolStripLabelQuadrantenProjektAusschluss.Size = new System.Drawing.Size(124, 22);
            this.toolStripLabelQuadrantenProjektAusschluss.Text = "Projekte ausschliessen";
            // 
            // toolStripButtonQuadrantenProjektAusschlussAdd
            // 
            this.toolStripButtonQuadrantenProjektAusschlussAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonQuadrantenProjektAusschlussAdd.Image = global::IxreZa.Properties.Resources.Add;
            this.toolStripButtonQuadrantenProjektAusschlussAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQuadrantenProjektAusschlussAdd.Name = "toolStripButtonQuadrantenProjektAusschlussAdd";
            this.toolStripButtonQuadrantenProjektAusschlussAdd.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonQuadrantenProjektAusschlussAdd.Text = "toolStripButton1";
            this.toolStripButtonQuadrantenProjektAusschlussAdd.Click += new System.EventHandler(this.toolStripButtonQuadrantenProjektAusschlussAdd_Click);
            // 
            // toolStripButtonQuadrantenProjektAusschlussDelete
            // 
            this.toolStripButtonQuadrantenProjektAusschlussDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonQuadrantenProjektAusschlussDelete.Image = global::IxreZa.Properties.Resources.Delete;
            this.toolStripButtonQuadrantenProjektAusschlussDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonQuadrantenProjektAusschlussDelete.Name = "toolStripButtonQuadrantenProjektAusschlussDelete";
            this.toolStripButtonQuadrantenProjektAusschlussDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonQuadrantenProjektAusschlussDelete.Text = "toolStripButton1";
            this.toolStripButtonQuadrantenProjektAusschlussDelete.Click += new System.EventHandler(this.toolStripButtonQuadrantenProjektAusschlussDelete_Click);
            // 
            // listBoxQuadrantenProjektAusschluss
            // 
            this.listBoxQuadrantenProjektAusschluss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxQuadrantenProjektAusschluss.FormattingEnabled = true;
            this.listBoxQuadrantenProjektAusschluss.Location = new System.Drawing.Point(3, 83);
            this.listBoxQuadrantenProjektAusschluss.Name = "listBoxQuadrantenProjektAusschluss";
            this.listBoxQuadrantenProjektAusschluss.Size = new System.Drawing.Size(194, 177);
            this.listBoxQuadrantenProjektAusschluss.TabIndex = 9;
            // 
            // labelQuadrantenProjektQuelle
            // 
            this.labelQuadrantenProjektQuelle.AutoSize = true;
            this.labelQuadrantenProjektQuelle.Location = new System.Drawing.Point(3, 263);
            this.labelQuadrantenProjektQuelle.Name = "labelQuadrantenProjektQuelle";
            this.labelQuadrantenProjektQuelle.Size = new System.Drawing.Size(173, 13);
            this.labelQuadrantenProjektQuelle.TabIndex = 10;
            this.labelQuadrantenProjektQuelle.Text = "Auf ein Quell-Projekt einschränken:";
            // 
            // comboBoxQuadrantenProjektQuelle
            // 
            this.comboBoxQuadrantenProjektQuelle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxQuadrantenProjektQuelle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuadrantenProjektQuelle.FormattingEnabled = true;
            this.comboBoxQuadrantenProjektQuelle.Location = new System.Drawing.Point(3, 279);
            this.comboBoxQuadrantenProjektQuelle.Name = "comboBoxQuadrantenProjektQuelle";
            this.comboBoxQuadrantenProjektQuelle.Size = new System.Drawing.Size(194, 21);
            this.comboBoxQuadrantenProjektQuelle.TabIndex = 11;
            // 
            // dataGridViewQuadranten
            // 
            this.dataGridViewQuadranten.AllowUserToAddRows = false;
            this.dataGridViewQuadranten.AllowUserToDeleteRows = false;
            this.dataGridViewQuadranten.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewQuadranten.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewQuadranten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewQuadranten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTK,
            this.ColumnQ,
            this.ColumnStatus});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewQuadranten.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewQuadranten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewQuadranten.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewQuadranten.Name = "dataGridViewQuadranten";
            this.dataGridViewQuadranten.RowHeadersVisible = false;
            this.dataGridViewQuadranten.Size = new System.Drawing.Size(400, 451);
            this.dataGridViewQuadranten.TabIndex = 0;
            // 
            // ColumnTK
            // 
            this.ColumnTK.HeaderText = "TK";
            this.ColumnTK.Name = "ColumnTK";
            this.ColumnTK.ReadOnly = true;
            this.ColumnTK.Width = 46;
            // 
            // ColumnQ
            // 
            this.ColumnQ.HeaderText = "Quadrant";
            this.ColumnQ.Name = "ColumnQ";
            this.ColumnQ.ReadOnly = true;
            this.ColumnQ.Width = 76;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.HeaderText = "Status";
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.ReadOnly = true;
            this.ColumnStatus.Width = 62;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // FormWartung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 483);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormWartung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wartung";
            this.tabControl.ResumeLayout(false);
            this.tabPageSperren.ResumeLayout(false);
            this.splitContainerSperren.Panel1.ResumeLayout(false);
            this.splitContainerSperren.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSperren)).EndInit();
            this.splitContainerSperren.ResumeLayout(false);
            this.tableLayoutPanelSperren.ResumeLayout(false);
            this.tableLayoutPanelSperren.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSperren)).EndInit();
            this.tabPageStatus.ResumeLayout(false);
            this.splitContainerStatus.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerStatus)).EndInit();
            this.splitContainerStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatus)).EndInit();
            this.tabPageQuadranten.ResumeLayout(false);
            this.splitContainerQuadranten.Panel1.ResumeLayout(false);
            this.splitContainerQuadranten.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerQuadranten)).EndInit();
            this.splitContainerQuadranten.ResumeLayout(false);
            this.tableLayoutPanelQuadranten.ResumeLayout(false);
            this.tableLayoutPanelQuadranten.PerformLayout();
            this.toolStripQuadrantenProjektAusschluss.ResumeLayout(false);
            this.toolStripQuadrantenProjektAusschluss.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewQuadranten)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These controls are created in InitializeComponent, and the handlers above reach them by
        /// name.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageSperren;
        private System.Windows.Forms.SplitContainer splitContainerSperren;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSperren;
        private System.Windows.Forms.Button buttonSucheNichtBayern;
        private System.Windows.Forms.Label labelSperrgrund;
        private System.Windows.Forms.Button buttonSperreEintragen;
        private System.Windows.Forms.TextBox textBoxSperrgrund;
        private System.Windows.Forms.DataGridView dataGridViewSperren;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.SplitContainer splitContainerStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStatus;
        private System.Windows.Forms.Label labelStatusProject;
        private System.Windows.Forms.ComboBox comboBoxStatusProject;
        private System.Windows.Forms.Button buttonStatusStartQuery;
        private System.Windows.Forms.DataGridView dataGridViewStatus;
        private System.Windows.Forms.Button buttonStatusInsert;
        private System.Windows.Forms.CheckBox checkBoxStatusIncludeSynonyms;
        private System.Windows.Forms.Label labelStatusHeader;
        private System.Windows.Forms.TabPage tabPageQuadranten;
        private System.Windows.Forms.SplitContainer splitContainerQuadranten;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelQuadranten;
        private System.Windows.Forms.Button buttonQuadrantenEinlesen;
        private System.Windows.Forms.Button buttonQuadrantenZuordnungEintragen;
        /// <summary>
        /// Its row order matches _QuadTables, and Cells[2] carries the per-row status text.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewQuadranten;
        private System.Windows.Forms.Button buttonQuadrantenSuchen;
        private System.Windows.Forms.ComboBox comboBoxQuadrantenProjekt;
        /// <summary>
        /// Replaced by a new instance on each click of the read-file button.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox textBoxQuadrantenFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTK;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
        private System.Windows.Forms.Label labelQuadrantenProjekt;
        private System.Windows.Forms.ToolStrip toolStripQuadrantenProjektAusschluss;
        private System.Windows.Forms.ToolStripButton toolStripButtonQuadrantenProjektAusschlussAdd;
        private System.Windows.Forms.ListBox listBoxQuadrantenProjektAusschluss;
        private System.Windows.Forms.ToolStripLabel toolStripLabelQuadrantenProjektAusschluss;
        private System.Windows.Forms.ToolStripButton toolStripButtonQuadrantenProjektAusschlussDelete;
        private System.Windows.Forms.Label labelQuadrantenProjektQuelle;
        private System.Windows.Forms.ComboBox comboBoxQuadrantenProjektQuelle;
        private System.Windows.Forms.Label labelExternalSource;
        private System.Windows.Forms.ComboBox comboBoxExternalSource;
        /// <summary>
        /// Only its Value is used in SQL. The display format here does not affect the date string
        /// sent in the query.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerImportDate;
        private System.Windows.Forms.CheckBox checkBoxImportDate;
        /// <summary>
        /// Shared by the status search and the insert, each of which resets Maximum and Value
        /// before counting.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBarStatus;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox checkBoxStatusIDsZeigen;
        private System.Windows.Forms.Button buttonZeigeAnzahl;

        #endregion
    }
}
