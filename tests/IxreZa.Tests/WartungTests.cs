/*
 * Tests the maintenance window and the CYLAVAN window, both opened from the main window. Each test
 * starts the main window inside Ui.Run, queues a handler with D.Then for the window a button click
 * opens, and then clicks that button through Call. The handler drives the window's controls and
 * checks grids, labels, messages and database rows with Scalar. An exception from the handler is
 * kept and rethrown after the click returns, and the window is closed with DialogResult.OK in any
 * case. Some checks run after the window has closed, against the main window or the database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxreZa.Tests
{
    /// <summary>
    /// Jobs 19–22: the maintenance window as the main window opens it, and the CYLAVAN window.
    /// </summary>
    public class WartungTests : ProgramTest
    {
        /// <summary>
        /// Opens the maintenance window from the main window and runs the job in it.
        /// </summary>
        private static void InWartung(Dialogs D, FormIxreZa Main, Action<Form> Job)
        {
            // Holds an exception from the job, because throwing inside the handler would leave the
            // window open and keep the click from returning.
            Exception Error = null;
            D.Then(f =>
            {
                try { Job(f); } catch (Exception ex) { Error = ex; }
                // Set even when the job failed, so the window closes and the click below returns.
                f.DialogResult = DialogResult.OK;
            });
            Call(Main, "buttonWartung_Click");
            if (Error != null) throw Error;
        }

        [Fact]
        public void FindingsOutsideBavariaAreListedAndWithheld()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                InWartung(D, Main, f =>
                {
                    // Clears Location2 for event 4 and moves specimen 9 to event 6 with a
                    // withholding reason already set, so the search has data to find and the test
                    // can check that an existing reason is kept.
                    Scalar("UPDATE CollectionEventLocalisation SET Location2 = NULL WHERE CollectionEventID = 4 AND LocalisationSystemID = 3");
                    Scalar("UPDATE CollectionSpecimen SET CollectionEventID = 6, DataWithholdingReason = 'Fundort privat' WHERE CollectionSpecimenID = 9");
                    // Messages from opening and setup are dropped, so the list checked below holds
                    // only this search and the two entries.
                    D.Messages.Clear();
                    Call(f, "buttonSucheNichtBayern_Click");
                    Assert.Equal(new[] { "6013", "7420" }, ((DataTable)Field<DataGridView>(f, "dataGridViewSperren").DataSource).Rows.Cast<DataRow>().Select(r => r["Location1"].ToString()).ToArray());
                    // Entering with an empty reason must only yield the request for a reason; the
                    // second entry then uses a real reason.
                    Field<TextBox>(f, "textBoxSperrgrund").Text = "";
                    Call(f, "buttonSperreEintragen_Click");
                    Field<TextBox>(f, "textBoxSperrgrund").Text = "außerhalb Bayerns";
                    Call(f, "buttonSperreEintragen_Click");
                    Assert.Equal(new[] { "2 Funde ausserhalb Bayerns gefunden", "Bitte Grund für die Sperrung angeben", "Sperrung eingetragen" }, D.Messages);
                });
                Search(Main, "Anemone pulsatilla L.");
                Assert.Equal("Daten gesperrt: außerhalb Bayerns", Field<Label>(Main, "labelDataWithhold").Text);
                // Specimen 5 is expected to have no reason, while specimen 9 below keeps the
                // reason set before the entry.
                Assert.Equal("", Scalar("SELECT DataWithholdingReason FROM CollectionSpecimen WHERE CollectionSpecimenID = 5"));
                Assert.Equal("Fundort privat", Scalar("SELECT DataWithholdingReason FROM CollectionSpecimen WHERE CollectionSpecimenID = 9"));
            });
        }

        [Fact]
        public void StatusFromTheTaxonListIsFoundCountedAndInserted()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                InWartung(D, Main, f =>
                {
                    ComboBox Project = Field<ComboBox>(f, "comboBoxStatusProject");
                    Project.SelectedValue = 1;
                    Field<CheckBox>(f, "checkBoxStatusIncludeSynonyms").Checked = true;
                    Call(f, "buttonStatusStartQuery_Click");
                    DataTable Status = (DataTable)Field<DataGridView>(f, "dataGridViewStatus").DataSource;
                    // Rows are sorted by unit ID and written as ID:OK:AnalysisResult; 107, 108 and
                    // 110 are marked True.
                    Assert.Equal("103:False:|105:False:|107:True:I|108:True:N|110:True:I", string.Join("|", Status.Rows.Cast<DataRow>().OrderBy(r => (int)r["IdentificationUnitID"]).Select(r => r["IdentificationUnitID"] + ":" + r["OK"] + ":" + r["AnalysisResult"])));
                    Call(f, "buttonStatusInsert_Click");
                    // The count of 3 matches the three rows marked True in the status grid.
                    Assert.Equal("3", Scalar("SELECT COUNT(*) FROM IdentificationUnitAnalysis WHERE Notes = 'Status aus Bayernstatus abgeleitet und ergänzt'"));

                    // The grid now holds one count per taxon, read from the TaxonomicName and
                    // "Anzahl Units" columns.
                    Call(f, "buttonZeigeAnzahl_Click");
                    Status = (DataTable)Field<DataGridView>(f, "dataGridViewStatus").DataSource;
                    Assert.Equal("Anemone nemorosa subsp. nemorosa:1|Carex fusca All.:1", string.Join("|", Status.Rows.Cast<DataRow>().Select(r => r["TaxonomicName"] + ":" + r["Anzahl Units"])));
                });
            });
        }

        [Fact]
        public void QuadrantsFromAFileAreAssignedWithoutExcludedProjects()
        {
            string File = Path.Combine(this.DataFolder, "Quadranten.txt");
            // Two tab-separated lines, each with a TK value and a quadrant.
            System.IO.File.WriteAllText(File, "7935\t1\n6938\t4\n");
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                InWartung(D, Main, f =>
                {
                    DataGridView Grid = Field<DataGridView>(f, "dataGridViewQuadranten");
                    Field<TextBox>(f, "textBoxQuadrantenFile").Text = File;
                    // Loading the file must give the grid the three columns TK, Quadrant and
                    // Status.
                    Call(f, "SetFile", true);
                    Assert.Equal(new[] { "TK", "Quadrant", "Status" }, Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
                    Field<ComboBox>(f, "comboBoxQuadrantenProjekt").SelectedValue = 2;

                    // Queued before the add button because that button opens a picker; the handler
                    // selects project 3 and confirms with OK.
                    D.Then(d => { Dialogs.Find<ListBox>(d).SelectedValue = 3; Dialogs.Click(d, "OK"); });
                    Call(f, "toolStripButtonQuadrantenProjektAusschlussAdd_Click");
                    Assert.Single(Field<ListBox>(f, "listBoxQuadrantenProjektAusschluss").Items);
                    Call(f, "buttonQuadrantenSuchen_Click");
                    // With project 3 excluded, the first two rows each report one missing
                    // specimen.
                    Assert.Equal("1 specimen missing|1 specimen missing", string.Join("|", Grid.Rows.Cast<DataGridViewRow>().Take(2).Select(r => r.Cells[2].Value)));

                    Field<ListBox>(f, "listBoxQuadrantenProjektAusschluss").SelectedIndex = 0;
                    Call(f, "toolStripButtonQuadrantenProjektAusschlussDelete_Click");
                    Assert.Empty(Field<ListBox>(f, "listBoxQuadrantenProjektAusschluss").Items);
                    Call(f, "buttonQuadrantenSuchen_Click");
                    // After the exclusion is removed, the second row reports two missing specimens
                    // instead of one.
                    Assert.Equal("2 specimen missing", Grid.Rows[1].Cells[2].Value);
                    Call(f, "buttonQuadrantenZuordnungEintragen_Click");
                });
                // Once the window has closed, specimens 1, 3 and 10 must be linked to project 2.
                Assert.Equal("3", Scalar("SELECT COUNT(*) FROM CollectionProject WHERE ProjectID = 2 AND CollectionSpecimenID IN (1, 3, 10)"));
            });
        }

        [Fact]
        public void CylavanTablesContentAndTransfers()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                // Same pattern as InWartung, written inline for the CYLAVAN window.
                Exception Error = null;
                D.Then(f =>
                {
                    try
                    {
                        // The labels show the row counts of the tables before any transfer: 2 in
                        // TaxonCYLAVAN and 1 in CYLAVAN_Artcode.
                        Assert.Contains("TaxonCYLAVAN: 2", Field<Label>(f, "labelTaxonTables").Text);
                        Assert.Contains("CYLAVAN_Artcode: 1", Field<Label>(f, "labelArtcodeTables").Text);
                        Field<ComboBox>(f, "comboBoxCylavanArtenTransferVonTNT").Text = "TaxonCYLAVAN";
                        Call(f, "buttonCylavanArtenTransferVonTNTDetails_Click");
                        // The content window is taken to be the form opened most recently.
                        Form Content = Application.OpenForms.Cast<Form>().Last();
                        Assert.Equal("TaxonCYLAVAN", Content.Text);
                        // The new-row line of an editable grid is not counted, so the 2 rows match
                        // the label.
                        Assert.Equal(2, Dialogs.Find<DataGridView>(Content).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                        Content.Close();

                        // Each transfer step is checked through row counts: 8 in TaxonCYLAVAN,
                        // then 8 copied to ArtcodeTemp, then ArtcodeTemp emptied and 8 in
                        // CYLAVAN_Artcode.
                        Call(f, "buttonCylavanArtenTransferVonTNT_Click");
                        Assert.Equal(8, CYLAVAN.Arten.DTN.TableCount("TaxonCYLAVAN"));
                        Call(f, "buttonCylavanArtenTransferInArtcode_Click");
                        Assert.Equal(8, CYLAVAN.Arten.DTN.TableCount("ArtcodeTemp"));
                        Call(f, "buttonCylavanArtcodeTempAnpassung_Click");
                        Assert.Equal(0, CYLAVAN.Arten.DTN.TableCount("ArtcodeTemp"));
                        Assert.Equal(8, CYLAVAN.Arten.DTN.TableCount("CYLAVAN_Artcode"));
                    }
                    catch (Exception ex) { Error = ex; }
                    f.DialogResult = DialogResult.OK;
                });
                Call(Main, "buttonCYLAVAN_Click");
                if (Error != null) throw Error;
            });
        }
    }
}
