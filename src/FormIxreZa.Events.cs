/*
 * Event handlers for the main form's buttons. The qualifier button offers a choice of
 * identification qualifiers, writes the chosen one to the latest identification and reloads the
 * form's data. The export buttons gather the unit IDs shown in the taxa list box and build one SQL
 * batch from them. That batch either fills a table shown in a viewer or is shown as text. Other
 * handlers change the connection timeout or login, start an external collection program for the
 * current unit, open further dialogs or clear saved SQL settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace IxreZa
{
    public partial class FormIxreZa : Form
    {

        private void buttonQualifier_Click(object sender, EventArgs e)
        {
            // Only row 0 of LastIdentification is read and updated, so the handler does nothing
            // until at least one identification row has been loaded.
            if (dataSetFund.LastIdentification.Rows.Count > 0)
            {
                DataTable tableQualifier = new DataTable();
                // The list is limited to the qualifier codes named in the IN clause, sorted by
                // code.
                string SQL = "SELECT Code FROM CollIdentificationQualifier_Enum WHERE Code IN ('cf. sp.',  'cf. gen.') ORDER BY Code";
                // ToString turns a DBNull qualifier into "", so Qualifier is never null and can be
                // passed straight to the dialog as its current value.
                string Qualifier = dataSetFund.LastIdentification.Rows[0]["IdentificationQualifier"].ToString();
                Connection.FillTable(SQL, tableQualifier, false);
                DiversityWorkbench.Forms.FormGetStringFromList f = new DiversityWorkbench.Forms.FormGetStringFromList(
                    tableQualifier, "Code", "Code",
                    "Qualifier", "Bitte Qualifier auswählen", Qualifier, false, true, false, null);
                f.StartPosition = FormStartPosition.CenterParent;
                f.TopMost = true;
                f.ShowDialog();
                // An update is sent only on OK with a value that differs from the current one. A
                // null selection against a current "" still differs and writes an empty qualifier,
                // because of the ?? "" below.
                if (f.DialogResult == DialogResult.OK && f.SelectedValue != Qualifier)
                {
                    // Doubling single quotes keeps a selected value that contains an apostrophe
                    // from ending the SQL literal early. The row is addressed by the unit ID and
                    // identification sequence from the same row 0.
                    string SQLUpdate = "UPDATE I SET IdentificationQualifier = '" + (f.SelectedValue ?? "").Replace("'", "''") + "' "
                        + " FROM Identification I "
                        + " WHERE I.IdentificationUnitID = " + dataSetFund.LastIdentification.Rows[0]["IdentificationUnitID"].ToString()
                        + " AND I.IdentificationSequence = " + dataSetFund.LastIdentification.Rows[0]["IdentificationSequence"].ToString();
                    // FillFund runs only when ExecuteSQL reports success, so a failed update
                    // leaves the form's data as it was.
                    if (Connection.ExecuteSQL(SQLUpdate))
                    {
                        FillFund();
                    }
                }
            }
        }

        private void buttonExportSuche_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable T = ExportSuche();
                // ExportSuche catches its own errors and returns an empty table, so zero rows here
                // means no units were listed, the query failed or it matched nothing.
                if (T.Rows.Count > 0)
                {
                    DiversityWorkbench.Forms.FormTableContent FE = new DiversityWorkbench.Forms.FormTableContent("Export " + this.comboBoxProject.Text, "Export von Daten aus " + this.comboBoxProject.Text, T, true);
                    FE.setIcon(IxreZa.Properties.Resources.IxreZa);
                    FE.ShowDialog();
                }
                else MessageBox.Show("Export failed");
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }
        /// <summary>
        /// Returns an empty table named after the project unless the list box holds at least one
        /// unit ID. For example, project "North Area" gives the table name "Suche_North_Area".
        /// </summary>
        private DataTable ExportSuche()
        {
            DataTable T = new DataTable("Suche_" + this.comboBoxProject.Text.Replace(" ", "_"));
            // UnitIDs is evaluated here and again inside SqlExportQuery, so the list box rows are
            // read twice per export.
            if (UnitIDs().Any())
            {
                try
                {  Connection.FillTable(SqlExportQuery(), T, false); }
                catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
            }
            return T;
        }
        /// <summary>
        /// Reads IdentificationUnitID from each row of the list box's DataTable source and keeps
        /// the first occurrence of each value, in row order. For example, rows 5, 7, 5 and DBNull
        /// give [5, 7], because "" does not parse. A source that is not a DataTable makes the cast
        /// throw, which is logged, and the list comes back empty.
        /// </summary>
        private List<Int32> UnitIDs()
        {
            List<Int32> Ns = new List<int>();
            if (this.listBoxTaxa.DataSource != null)
            {
                try
                {
                    foreach (DataRow R in ((DataTable)this.listBoxTaxa.DataSource).Rows)
                    {
                        Int32 I;
                        if (Int32.TryParse(R["IdentificationUnitID"].ToString(), out I) && !Ns.Contains(I)) Ns.Add(I);
                    }
                }
                catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
            }
            return Ns;
        }

        /// <summary>
        /// Builds the whole export batch as one string, with the current unit IDs inlined into an
        /// IN list.
        /// </summary>
        private String SqlExportQuery()
        {
            string SQL = "";

            try
            {
                // Joins the IDs with ", ". For example, [5, 7] becomes "5, 7".
                foreach (int i in UnitIDs())
                {
                    if (SQL.Length > 0)
                        SQL += ", ";
                    SQL += i.ToString();  
                }
                // The batch copies the IDs into @UnitIDs, collects their specimens in @SpecimenIDs
                // and numbers the collectors per specimen by CollectorsSequence in @Agents. The
                // loop takes the lowest specimen ID and writes its first three collectors into
                // Finder1 to Finder3, deleting each one once used. It then deletes the specimen's
                // remaining collectors. For example, collectors A, B, C, D fill the three columns
                // with A, B, C, and D is dropped. The final SELECT keeps only events that have a
                // localisation row with system '3', because that join is INNER. The first and last
                // identifications come from the min and max IdentificationSequence. A unit in
                // several parts, or a specimen with several references, yields several rows.
                SQL = "declare @UnitIDs TABLE(IdentificationUnitID int primary key); insert into @UnitIDs(IdentificationUnitID) select distinct IdentificationUnitID from IdentificationUnit U where u.IdentificationUnitID in (" + SQL + "); declare @SpecimenIDs TABLE(CollectionSpecimenID int primary key); insert into @SpecimenIDs(CollectionSpecimenID) select distinct CollectionSpecimenID from IdentificationUnit U inner join @UnitIDs I on U.IdentificationUnitID = I.IdentificationUnitID; declare @Agents TABLE(RowNumber int primary key, CollectionSpecimenID int, CollectorsName nvarchar(255)) insert into @Agents(RowNumber, CollectionSpecimenID, CollectorsName) select ROW_NUMBER() OVER(Order by A.CollectionSpecimenID, A.CollectorsSequence) AS RowNumber, A.CollectionSpecimenID, a.CollectorsName from CollectionAgent A inner join @SpecimenIDs S on A.CollectionSpecimenID = S.CollectionSpecimenID order by A.CollectionSpecimenID, A.CollectorsSequence; declare @Finder TABLE(CollectionSpecimenID int primary key, Finder1 nvarchar(255) NULL, Finder2 nvarchar(255) NULL, Finder3 nvarchar(255) NULL); insert into @Finder(CollectionSpecimenID) select distinct CollectionSpecimenID from @Agents; declare @CollectionSpecimenID int; declare @RowNumber int; declare @Count int; declare @c int; declare @i int; set @i = (select COUNT(*) from @Agents); while @i > 0 begin set @CollectionSpecimenID = (select min(CollectionSpecimenID) from @Agents) set @Count = (select count(*) from @Agents A where A.CollectionSpecimenID = @CollectionSpecimenID) if (@Count > 3) begin set @Count = 3 end set @c = 0; while @c < @Count begin set @RowNumber = (select min(RowNumber) from @Agents A where A.CollectionSpecimenID = @CollectionSpecimenID) set @c = @c + 1 if @c = 1 begin Update F set Finder1 = A.CollectorsName from @Finder F, @Agents A where F.CollectionSpecimenID = @CollectionSpecimenID and A.RowNumber = @RowNumber end if @c = 2 begin Update F set Finder2 = A.CollectorsName from @Finder F, @Agents A where F.CollectionSpecimenID = @CollectionSpecimenID and A.RowNumber = @RowNumber end if @c = 3 begin Update F set Finder3 = A.CollectorsName from @Finder F, @Agents A where F.CollectionSpecimenID = @CollectionSpecimenID and A.RowNumber = @RowNumber end delete A from @Agents A where A.CollectionSpecimenID = @CollectionSpecimenID and A.RowNumber = @RowNumber end delete A from @Agents A where A.CollectionSpecimenID = @CollectionSpecimenID set @i = (select COUNT(*) from @Agents) end; SELECT A1_E.CollectorsEventNumber AS[Fundortnummer], A1_E.LocalityDescription AS[Fundort], A1_E.HabitatDescription AS[Habitat], A1_E.CollectionYear AS [Jahr], A1_E.CollectionMonth AS [Monat], A1_E.CollectionDay AS [Tag], A1_E.CollectionEndYear AS [Jahr_bis], A1_E.CollectionEndMonth AS [Monat_bis], A1_E.CollectionEndDay AS [Tag_bis], A2_EL.Location1 AS[TK25], A2_EL.Location2 AS[Quadrant], A2_EL.LocationAccuracy AS [Unschärfe], Round(A2_EWGS.AverageLatitudeCache, 4) AS [Lat], Round(A2_EWGS.AverageLongitudeCache, 4) AS [Long], A2_EWGS.LocationAccuracy AS [Unschärfe2], S.Finder1, S.Finder2, S.Finder3, E0_U.IdentificationUnitID AS [IdentificationUnitID], E0_U.Notes AS[Allgemeine Anmerkung], E1_IF.TaxonomicName AS [Erste Bestimmung], E1_IL.TaxonomicName AS [Letzte Bestimmung], E1_I.IdentificationCategory AS [Bestimmungskategorie], E1_IL.ResponsibleName AS [Bestimmer], E2_UA.AnalysisResult AS [Aktueller Status], E2_UA.ResponsibleName AS[Verantwortlicher], E1_IL.IdentificationQualifier AS[Bestimmungssicherheit(cf.)], C2_E.ExternalDatasourceName AS[Quelle], C3_R.ReferenceTitle AS[Literatur], G2_C.CollectionName AS[Herbar] FROM[CollectionEvent] AS A1_E INNER JOIN[CollectionEventLocalisation] AS A2_EL ON A2_EL.CollectionEventID = A1_E.CollectionEventID AND A2_EL.LocalisationSystemID = '3' LEFT OUTER JOIN[CollectionEventLocalisation] AS A2_EWGS ON A2_EWGS.CollectionEventID = A1_E.CollectionEventID AND A2_EWGS.LocalisationSystemID = '8' INNER JOIN[CollectionSpecimen] AS C0_S ON C0_S.CollectionEventID = A1_E.CollectionEventID left outer join @Finder AS S on S.CollectionSpecimenID = C0_S.CollectionSpecimenID LEFT OUTER JOIN[CollectionExternalDatasource] AS C2_E ON C2_E.ExternalDatasourceID = C0_S.ExternalDatasourceID LEFT OUTER JOIN[CollectionSpecimenReference] AS C3_R ON C3_R.CollectionSpecimenID = C0_S.CollectionSpecimenID AND C3_R.IdentificationUnitID IS NULL INNER JOIN[IdentificationUnit] AS E0_U ON E0_U.CollectionSpecimenID = C0_S.CollectionSpecimenID inner join @UnitIDs AS U on U.IdentificationUnitID = E0_U.IdentificationUnitID LEFT OUTER JOIN[Identification] AS E1_I ON E1_I.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E1_I.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select* from [dbo].[Identification] L where E1_I.CollectionSpecimenID = L.CollectionSpecimenID and E1_I.IdentificationUnitID = L.IdentificationUnitID group by L.CollectionSpecimenID, L.IdentificationUnitID having E1_I.IdentificationSequence = max(L.IdentificationSequence)) LEFT OUTER JOIN[Identification] AS E1_IF ON E1_IF.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E1_IF.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select* from [dbo].[Identification] L where E1_IF.CollectionSpecimenID = L.CollectionSpecimenID and E1_IF.IdentificationUnitID = L.IdentificationUnitID group by L.CollectionSpecimenID, L.IdentificationUnitID having E1_IF.IdentificationSequence = min(L.IdentificationSequence)) LEFT OUTER JOIN[Identification] AS E1_IL ON E1_IL.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E1_IL.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select* from [dbo].[Identification] L where E1_IL.CollectionSpecimenID = L.CollectionSpecimenID and E1_IL.IdentificationUnitID = L.IdentificationUnitID group by L.CollectionSpecimenID, L.IdentificationUnitID having E1_IL.IdentificationSequence = max(L.IdentificationSequence)) LEFT OUTER JOIN[IdentificationUnitAnalysis] AS E2_UA ON E2_UA.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E2_UA.IdentificationUnitID = E0_U.IdentificationUnitID AND exists(select* from [dbo].[IdentificationUnitAnalysis] L where E2_UA.CollectionSpecimenID = L.CollectionSpecimenID and E2_UA.IdentificationUnitID = L.IdentificationUnitID and E2_UA.AnalysisID = L.AnalysisID group by L.CollectionSpecimenID, L.IdentificationUnitID, L.AnalysisID having E2_UA.AnalysisNumber = max(L.AnalysisNumber))   AND E2_UA.AnalysisID = '2' LEFT OUTER JOIN[IdentificationUnitAnalysis] AS E2_UA_N_Status ON E2_UA_N_Status.CollectionSpecimenID = E0_U.CollectionSpecimenID AND E2_UA_N_Status.IdentificationUnitID = E0_U.IdentificationUnitID AND E2_UA_N_Status.AnalysisNumber IS NULL AND E2_UA_N_Status.AnalysisID = '2' LEFT OUTER JOIN[IdentificationUnitInPart] AS G0_UP ON G0_UP.CollectionSpecimenID = E0_U.CollectionSpecimenID AND G0_UP.IdentificationUnitID = E0_U.IdentificationUnitID LEFT OUTER JOIN[CollectionSpecimenPart] AS G1_P ON G1_P.CollectionSpecimenID = G0_UP.CollectionSpecimenID AND G1_P.SpecimenPartID = G0_UP.SpecimenPartID LEFT OUTER JOIN[Collection] AS G2_C ON G2_C.CollectionID = G1_P.CollectionID ORDER BY[IdentificationUnitID]";
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
            return SQL;
        }

        private void buttonExportSql_Click(object sender, EventArgs e)
        {
            // Shows the same batch text that ExportSuche runs, built from the list box as it
            // stands now.
            DiversityWorkbench.Forms.FormEditText f = new DiversityWorkbench.Forms.FormEditText("SQL for export", SqlExportQuery(), true);
            f.ShowDialog();
        }

        private void buttonTimeout_Click(object sender, EventArgs e)
        {
            // The dialog starts with the current timeout, and its prompt tells the user that 0
            // means no limit.
            DiversityWorkbench.Forms.FormGetInteger FGI = new DiversityWorkbench.Forms.FormGetInteger(Connection.Timeout
                            , "Timeout", "Do you want to change the timeout?\r\n0 means forever!", "");
            FGI.setIcon(global::IxreZa.Properties.Resources.Time);
            FGI.ShowDialog();
            if (FGI.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // setTimeout is called only when a number was entered and it differs from the
                // current value.
                if (FGI.Integer.HasValue)
                    if (Connection.Timeout != FGI.Integer.Value)
                        Connection.setTimeout(FGI.Integer.Value);
            }

        }

        private void buttonStartDC_Click(object sender, EventArgs e)
        {
            // The program is started for row 0 of Identification, so at least one find must have
            // been loaded first.
            if (this.dataSetFund.Identification.Rows.Count == 0)
            {
                MessageBox.Show("Bitte erst einen Fund suchen");
                return;
            }
            string E = "";
            System.IO.DirectoryInfo CD = new System.IO.DirectoryInfo(Application.StartupPath);
            // First looks for a folder with the program's name beside the startup folder, in the
            // startup folder's parent.
            string Path = CD.Parent.FullName + "\\DiversityCollection";
            if (new System.IO.DirectoryInfo(Path).Exists)
                E = Path + "\\DiversityCollection.exe";
            else
            {
                // Fallback: the startup path with "Ixreza" swapped for "DiversityCollection".
                // Replace is case-sensitive, so a path spelled differently stays unchanged.
                Path = CD.FullName.Replace("Ixreza", "DiversityCollection");
                if (new System.IO.DirectoryInfo(Path).Exists)
                    E = Path + "\\DiversityCollection.exe";
            }
            // Both folder checks set E only when a folder exists, so the file check below also
            // confirms the executable itself is there.
            System.IO.FileInfo File = new System.IO.FileInfo(E);
            if (File.Exists)
            {
                // Space-separated arguments: mode word, server, a fixed port value, database,
                // specimen ID and unit ID, with the two IDs taken from row 0.
                string Par = "singleUnit " + DiversityWorkbench.Settings.DatabaseServer + " 5432"
                    + " " + Connection.Database() + " "
                    + this.dataSetFund.Identification.Rows[0]["CollectionSpecimenID"].ToString()
                    + " " + this.dataSetFund.Identification.Rows[0]["IdentificationUnitID"].ToString();
                System.Diagnostics.Process.Start(File.FullName, Par);
            }
            else MessageBox.Show("Sie müssen DiversityCollection installieren um diese Funktion zu nutzen");
        }

        private void buttonSQL_Click(object sender, EventArgs e)
        {
            IxreZa.SQL.FormSQL f = new SQL.FormSQL();
            f.StartPosition = FormStartPosition.CenterParent;
            // Sizes the dialog 10 pixels smaller than this form in each direction, so it fits
            // inside it when centred.
            f.Width = this.Width - 10;
            f.Height = this.Height - 10;
            f.ShowDialog();
        }

        private void buttonSqlReset_Click(object sender, EventArgs e)
        {
            // Each saved list is cleared only if it exists, and Save writes the cleared state back
            // to the user settings.
            if (SQL.SettingsSQL.Default.Taxa != null) SQL.SettingsSQL.Default.Taxa.Clear();
            if (SQL.SettingsSQL.Default.Stati != null) SQL.SettingsSQL.Default.Stati.Clear();
            if (SQL.SettingsSQL.Default.TKs != null) SQL.SettingsSQL.Default.TKs.Clear();
            SQL.SettingsSQL.Default.Save();
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current login name.
            IxreZa.FormAnmeldung f = new IxreZa.FormAnmeldung(IxreZa.Connection.Login());
            f.ShowDialog();
            if (f.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // New credentials are stored only when both name and password are non-empty. A
                // trusted login resets the roles without changing stored credentials. In every
                // other case nothing changes, but the connection string is still tested below.
                if (f.Login().Length > 0 && f.PW().Length > 0)
                {
                    IxreZa.Connection.setLogin(f.Login());
                    IxreZa.Connection.setPassword(f.PW());
                    IxreZa.Connection.ResetDatabaseRoles();
                }
                else if (f.IsTrusted())
                    IxreZa.Connection.ResetDatabaseRoles();
                // A non-empty connection string counts as a successful login and reinitialises the
                // form. Otherwise an error message asks the user to try again.
                if (IxreZa.Connection.ConnectionString(false, 0).Length > 0)
                {
                    initForm(true, true);
                }
                else
                    System.Windows.Forms.MessageBox.Show("Login fehlgeschlagen. Bitte nochmal versuchen", "Fehler" , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCYLAVAN_Click(object sender, EventArgs e)
        {
            IxreZa.CYLAVAN.FormCYLAVAN f = new IxreZa.CYLAVAN.FormCYLAVAN();
            // Uses the same sizing as the SQL dialog: 10 pixels smaller than this form in each
            // direction, centred on it.
            f.Width = this.Width - 10;
            f.Height = this.Height - 10;
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog();

        }

        private void buttonLogins_Click(object sender, EventArgs e)
        {
            DiversityWorkbench.Forms.FormLoginAdministration F = new DiversityWorkbench.Forms.FormLoginAdministration();
            F.ShowDialog();

        }

        /// <summary>
        /// With disposing true, the designer's components container is released first, then the
        /// base class releases the form itself. With false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
