/*
 * Drives the main window's export, map, SQL-builder, timeout, user-role and info handlers and
 * checks the tables and texts they produce. Each test starts the window with StartMain and then
 * queues one handler per expected modal window with Then before calling the button handler. The
 * order matters because Call blocks until those windows close. Grids are copied out inside the
 * handlers and compared as joined strings built by Rows, so row order counts. Message boxes skip
 * the handler queue and land in Messages, which tests clear before asserting on one text.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxreZa.Tests
{
    /// <summary>
    /// Jobs 14–18: exports of a search, map, SQL window, timeout, user administration and info.
    /// </summary>
    public class ExportTests : ProgramTest
    {
        /// <summary>
        /// Runs the handler and returns the table of the window it opens.
        /// </summary>
        private static DataTable Shown(Dialogs D, FormIxreZa Main, string Handler)
        {
            // T is filled inside the queued handler, which runs while Call is still blocked on the
            // modal window. If the handler opens no window, T stays null and the handler stays
            // queued for whatever window comes next.
            DataTable T = null;
            // Setting DialogResult closes the modal window so that Call can return.
            D.Then(f => { T = (DataTable)Dialogs.Find<DataGridView>(f).DataSource; f.DialogResult = DialogResult.OK; });
            Call(Main, Handler);
            return T;
        }

        /// <summary>
        /// Joins the named columns of each row with ':' and the rows with '|', in table order. For
        /// example, columns TK, Quadrant and Funde holding 6238, 2 and 1 give "6238:2:1". DBNull
        /// prints as an empty string, so a missing last value leaves a trailing ':'. An empty table
        /// gives an empty string.
        /// </summary>
        private static string Rows(DataTable T, params string[] Columns)
        {
            return string.Join("|", T.Rows.Cast<DataRow>().Select(r => string.Join(":", Columns.Select(c => r[c].ToString()))));
        }

        [Fact]
        public void ExportOfTheSearchWithFindersAndItsSql()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                Search(Main, "Anemone nemorosa L.", Synonyms: true, Hierarchy: true);
                string File = null;
                DataTable T = null;
                // The label text after the 17-character prefix "Exportiert nach: " is the path of
                // the written file.
                D.Then(f => { File = Dialogs.FindAll<Label>(f).Single(l => l.Text.StartsWith("Exportiert nach: ")).Text.Substring(17); T = (DataTable)Dialogs.Find<DataGridView>(f).DataSource; f.DialogResult = DialogResult.OK; });
                Call(Main, "buttonExportSuche_Click");
                // Five findings are expected because the search includes synonyms and sub-taxa.
                Assert.Equal("101|102|103|106|110", Rows(T, "IdentificationUnitID"));
                Assert.Equal("determinavit|confirmavit|determinavit|determinavit|determinavit", Rows(T, "Bestimmungskategorie"));
                // CopyToDataTable throws if no row matches the filter, so a missing finding fails
                // here rather than at the comparison.
                Assert.Equal("Schmid, Sepp:Maier, Maria:Huber, Hans", Rows(T.Select("IdentificationUnitID = 103").CopyToDataTable(), "Finder1", "Finder2", "Finder3"));
                Assert.Equal("Maier, Maria:Huber, Hans:", Rows(T.Select("IdentificationUnitID = 102").CopyToDataTable(), "Finder1", "Finder2", "Finder3"));
                // The five exported rows give six lines, so the file holds one line more than the
                // grid.
                Assert.Equal(6, System.IO.File.ReadAllLines(File).Length);

                string Sql = null;
                D.Then(f => { Sql = Dialogs.Find<TextBox>(f).Text; f.DialogResult = DialogResult.OK; });
                Call(Main, "buttonExportSql_Click");
                // The generated SQL must list the IDs in the same order as the main window's
                // result list, joined with ", " inside "in (...)".
                Assert.Contains("in (" + string.Join(", ", Funde(Main).Rows.Cast<DataRow>().Select(r => r["IdentificationUnitID"])) + ")", Sql);
            });
        }

        [Fact]
        public void SippenTaxaAndPublicationExports()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                // This export needs no search beforehand.
                DataTable Sippen = Shown(D, Main, "buttonSippen_Click");
                Assert.Equal("6238:2:1", Rows(Sippen.Select("Sippe = 'Carex nigra (L.) Reichard'").CopyToDataTable(), "TK", "Quadrant", "Funde"));
                // Each row is one sheet and quadrant of the taxon with its count of findings.
                Assert.Equal("6013:1:1|6938:4:2|7636:2:1|7935:1:1", Rows(Sippen.Select("Sippe = 'Anemone nemorosa L.'").CopyToDataTable(), "TK", "Quadrant", "Funde"));

                Search(Main, "Anemone nemorosa L.", Synonyms: true, Hierarchy: true);
                // The taxa and literature exports run after the search with synonyms and sub-taxa,
                // whose taxa they list.
                Assert.Equal("Anemone nemorosa L.:3|Anemone nemorosa subsp. nemorosa:1|Anemonoides nemorosa (L.) Holub:1", Rows(Shown(D, Main, "buttonExportTaxa_Click"), "Taxon", "Funde"));
                // An empty Status value shows up as nothing between two colons.
                Assert.Equal("6013:1:I:2016:2016|6938:4::2018:2018|7636:2:A:2020:2020|7935:1:I:2019:2019", Rows(Shown(D, Main, "buttonLiteratur_Click"), "TK", "Quadrant", "Status", "Erstes_Jahr", "Letztes_Jahr"));
            });
        }

        [Fact]
        public void MapOfTheSearchWithStatusRestrictionAndLegend()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                // MapStati is a shared static setting. Clearing it here and again at the end keeps
                // other tests' status restrictions out of this one, and this test's restriction
                // out of theirs.
                Properties.Settings.Default.MapStati = null;
                Search(Main, "Anemone nemorosa L.", Synonyms: true, Hierarchy: true);
                D.Then(f => f.DialogResult = DialogResult.OK);
                Call(Main, "buttonSpreadsheetMap_Click");
                // With no status restriction, all four sheet-quadrant cells of the search reach
                // _DtMap.
                Assert.Equal(4, Field<DataTable>(Main, "_DtMap").Rows.Count);

                // The analysis window's checked list sets the status restriction. Ticking only the
                // indigen entry leaves two cells on the next map.
                D.Then(f => { Dialogs.Find<CheckedListBox>(f).SetItemChecked(Dialogs.Find<CheckedListBox>(f).FindStringExact("I - indigen"), true); Dialogs.Click(f, "OK"); });
                Call(Main, "buttonMapTaxonAnalysis_Click");
                D.Then(f => f.DialogResult = DialogResult.OK);
                Call(Main, "buttonSpreadsheetMap_Click");
                Assert.Equal("6013:1|7935:1", Rows(Field<DataTable>(Main, "_DtMap"), "TK", "Quadrant"));
                // Clearing Messages first lets Single fail if the legend shows anything other than
                // exactly one message box.
                D.Messages.Clear();
                Call(Main, "buttonMapLegende_Click");
                Assert.Contains("Status: I", D.Messages.Single());
                Properties.Settings.Default.MapStati = null;
            });
        }

        [Fact]
        public void SqlWindowBuildsRunsAndKeepsItsLists()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                // Resetting first empties the saved SQL lists, so the Taxa assertion below sees
                // only this test's entry.
                Call(Main, "buttonSqlReset_Click");
                DataTable T = null;
                string Query = null;
                // The three handlers take the SQL window and then the next two modal windows, in
                // the order they appear. The first handler adds the taxon, picks the grouping,
                // reads the SQL text before running it and closes the builder.
                D
                    .Then(f =>
                    {
                        Dialogs.Find<TextBox>(f).Text = "Anemone nemorosa L.";
                        Dialogs.Click(f, "Hinzufügen");
                        // The option is set on the builder object itself rather than through a
                        // control.
                        Field<SQL.GenerateSQL>(f, "_GenerateSQL").setOption(SQL.GenerateSQL.Option.Quadranten);
                        Query = Field<TextBox>(f, "textBoxSQL").Text;
                        Dialogs.Click(f, "Ausführen");
                        f.Close();
                    })
                    .Then(f => Dialogs.Click(f, "OK"))
                    .Then(f => { T = (DataTable)Dialogs.Find<DataGridView>(f).DataSource; f.DialogResult = DialogResult.OK; });
                    Call(Main, "buttonSQL_Click");
                Assert.Contains("GROUP BY", Query);
                // The taxon is bound as parameter @T0, and the SQL text shows its value.
                Assert.Contains("@T0 = Anemone nemorosa L.", Query);
                Assert.Equal("6013:1|6938:1|7935:1", Rows(T, "TK", "Funde"));
                // Adding the taxon stores it in the SQL settings, which outlive the window.
                Assert.Equal(new[] { "Anemone nemorosa L." }, SQL.SettingsSQL.Default.Taxa.Cast<string>().ToArray());
                Call(Main, "buttonSqlReset_Click");
                // Reload rereads the stored settings, so an empty list shows that the reset was
                // saved and not only changed in memory.
                SQL.SettingsSQL.Default.Reload();
                Assert.Empty(SQL.SettingsSQL.Default.Taxa);
            });
        }

        [Fact]
        public void TimeoutUserAdministrationAndInfo()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                // The base class constructor sets the timeout to 30, so a value of 120 shows that
                // the dialog's value was applied.
                D.Then(f => { Dialogs.Find<NumericUpDown>(f).Value = 120; Dialogs.Click(f, "OK"); });
                Call(Main, "buttonTimeout_Click");
                Assert.Equal(120, Connection.Timeout);

                D.Then(f =>
                {
                    DataGridView Users = Dialogs.Find<DataGridView>(f);
                    // Setting CurrentCell on that account's row selects the account that receives
                    // the role.
                    Users.CurrentCell = Users.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == "ixleser").Cells[0];
                    Dialogs.Find<ComboBox>(f).SelectedItem = "Editor";
                    Dialogs.Click(f, "Rolle hinzufügen");
                    f.DialogResult = DialogResult.OK;
                });
                Call(Main, "buttonLogins_Click");
                // The query joins role memberships to role and member names, and Scalar reads the
                // first value. The base class's Dispose resets the database roles afterwards.
                Assert.Equal("Editor", Scalar("SELECT R.name FROM sys.database_role_members M INNER JOIN sys.database_principals R ON R.principal_id = M.role_principal_id INNER JOIN sys.database_principals U ON U.principal_id = M.member_principal_id WHERE U.name = 'ixleser'"));

                D.Messages.Clear();
                Call(Main, "buttonInfo_Click");
                Assert.Contains("Datenbank: DiversityCollection_IxreZa", D.Messages.Single());
            });
        }
    }
}
