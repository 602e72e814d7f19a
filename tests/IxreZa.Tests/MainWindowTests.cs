/*
 * Starts the main window against a fresh server under different accounts. It checks the window's
 * title, the visible and enabled controls, the look-up lists, the search results and the details
 * of the chosen finding. Private fields and event handlers are reached through Field and Call.
 * Modal windows such as login and database choice are answered by handlers queued before the call
 * that opens them. Some tests change shared static state first, such as the font size, the stored
 * login or the running server; the base class constructor sets the settings and login back for the
 * next test.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxreZa.Tests
{
    /// <summary>
    /// Jobs 1–9: start, database, login, project, look-ups, search, the finding and its links.
    /// </summary>
    public class MainWindowTests : ProgramTest
    {
        [Fact]
        public void StartAsAdministratorShowsProjectsTitleAndAdminButtons()
        {
            // Set before the window starts, because the base class sets 8; the label font then
            // shows that the saved size was applied.
            Properties.Settings.Default.FontSize = 10F;
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                Assert.Equal(10F, Field<Label>(Main, "labelTaxon").Font.Size);
                Assert.Contains("DB: DiversityCollection_IxreZa ", Main.Text);
                Assert.Contains("Benutzer: Admin, Anna", Main.Text);
                Assert.Contains("Projekt: Flora von Bayern", Main.Text);
                // The administrator sees three projects.
                Assert.Equal(3, Connection.dtProjectList().Rows.Count);
                Assert.Equal("Flora von Bayern", Field<ComboBox>(Main, "comboBoxProject").Text);
                Assert.True(Field<Button>(Main, "buttonWartung").Visible);
                Assert.True(Field<ComboBox>(Main, "comboBoxStatusNeuResponsible").Visible);
                // The new-identification field is prefilled with the logged-in user's name, the
                // same one shown in the title.
                Assert.Equal("Admin, Anna", Field<TextBox>(Main, "textBoxNewIdentifier").Text);
                // Closing writes the chosen project and the login back to the settings, which the
                // base class had set to -1 and an empty login.
                Main.Close();
                Assert.Equal(1, Properties.Settings.Default.SelectedProject);
                Assert.Equal("ixadmin", Properties.Settings.Default.Login);
            });
        }

        [Fact]
        public void StartWithoutServerDisablesTheWorkingArea()
        {
            // Stopping the server makes the login fail. Only the login window gets a handler; any
            // other modal window is closed with OK by Dialogs.
            this.Server.Stop();
            Ui.Run(D =>
            {
                D.Messages.Clear();
                D.Then(f => LogIn(f, "ixadmin", "Admin#2026"));
                // The constructor itself runs the login, so the window is never shown, and its
                // main area stays disabled after the failure.
                FormIxreZa Main = new FormIxreZa();
                Assert.False(Field<SplitContainer>(Main, "splitContainerMain").Enabled);
                Assert.Contains("Login fehlgeschlagen. Bitte nochmal versuchen", D.Messages);
            });
        }

        [Fact]
        public void ReadOnlyUserAndReadOnlyProjectKeepEditingDisabled()
        {
            Ui.Run(D =>
            {
                // The editor account starts in a different project and without the maintenance
                // button.
                FormIxreZa Main = StartMain(D, "ixeditor", "Editor#2026");
                Assert.False(Field<Button>(Main, "buttonWartung").Visible);
                Assert.Contains("Projekt: Kartierung Oberpfalz", Main.Text);
                Assert.True(Field<GroupBox>(Main, "groupBoxNeueBestimmung").Enabled);
                ComboBox Project = Field<ComboBox>(Main, "comboBoxProject");
                // The index is the row position of ProjectID 3 in the project list, which only
                // works if the combo box lists the rows in that same order.
                Project.SelectedIndex = Connection.dtProjectList().Rows.IndexOf(Connection.dtProjectList().Select("ProjectID = 3")[0]);
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // handler is called directly. A read-only project then disables new
                // identifications and the qualifier button.
                Call(Main, "comboBoxProject_SelectionChangeCommitted");
                Assert.Contains("Projekt: Altdaten Herbar", Main.Text);
                Assert.False(Field<GroupBox>(Main, "groupBoxNeueBestimmung").Enabled);
                Assert.False(Field<Button>(Main, "buttonQualifier").Enabled);
                Main.Dispose();

                // Clearing the stored credentials, as the base constructor does, lets the next
                // start log in as the reader.
                Connection.setLogin("");
                Connection.setPassword("");
                Main = StartMain(D, "ixleser", "Leser#2026");
                // The reader may not set a new status.
                Assert.False(Field<GroupBox>(Main, "groupBoxNeuerStatus").Enabled);
            });
        }

        [Fact]
        public void LabelTestSwitchesToTheTestDatabase()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                // Choosing the test database in the list relabels the window and adds a test
                // suffix to the project name.
                D.Then(f => { Dialogs.Find<ListBox>(f).SelectedValue = "DiversityCollection_IxreZaTest"; Dialogs.Click(f, "OK"); });
                Call(Main, "labelTest_Click");
                Assert.Equal("Test-Datenbank", Field<Label>(Main, "labelTest").Text);
                Assert.Contains("DB: DiversityCollection_IxreZaTest", Main.Text);
                Assert.Contains("Projekt: Flora von Bayern (Test)", Main.Text);
            });
        }

        [Fact]
        public void LoginAsAnotherUserAndWrongPassword()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                // The second handler clicks OK in the window that follows the login.
                D.Then(f => LogIn(f, "ixeditor", "Editor#2026")).Then(f => Dialogs.Click(f, "OK"));
                Call(Main, "buttonLogin_Click");
                Assert.Contains("Benutzer: Huber, Hans", Main.Text);
                Assert.False(Field<Button>(Main, "buttonWartung").Visible);

                // Only the failure message may appear, so Messages is cleared and then compared as
                // a whole.
                D.Messages.Clear();
                D.Then(f => LogIn(f, "ixeditor", "falsch"));
                Call(Main, "buttonLogin_Click");
                Assert.Equal(new[] { "Login fehlgeschlagen. Bitte nochmal versuchen" }, D.Messages);
            });
        }

        [Fact]
        public void LookUpsOfTaxaSheetsAndStatus()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                ComboBox Taxon = Field<ComboBox>(Main, "comboBoxTaxon");
                // With a leading %, the look-up returns all three names that contain nemorosa.
                Taxon.Text = "%nemorosa";
                Call(Main, "comboBoxTaxon_DropDown");
                Assert.Equal(new[] { "Anemone nemorosa L.", "Anemone nemorosa subsp. nemorosa", "Anemonoides nemorosa (L.) Holub" },
                    ((DataTable)Taxon.DataSource).Rows.Cast<DataRow>().Select(r => r["TaxonName"].ToString()).ToArray());
                // The second column of the look-up holds the taxon's reference URI.
                Assert.Equal("http://tnt.diversityworkbench.de/TaxonNames_Plants/1001", ((DataTable)Taxon.DataSource).Rows[0][1]);

                Call(Main, "comboBoxTK_DropDown");
                // The sheet list starts with an empty entry, which the search test later selects
                // by index 0 to drop the sheet filter.
                Assert.Equal(new[] { "", "6013", "6238", "6938", "7420", "7636", "7735", "7935", "8333" },
                    ((DataTable)Field<ComboBox>(Main, "comboBoxTK").DataSource).Rows.Cast<DataRow>().Select(r => r["TK"].ToString()).ToArray());

                Call(Main, "comboBoxStatus_DropDown");
                DataTable Status = (DataTable)Field<ComboBox>(Main, "comboBoxStatus").DataSource;
                // There are seven status entries, among them MISSING, which the search test
                // filters by.
                Assert.Equal(7, Status.Rows.Count);
                Assert.Contains("MISSING", Status.Rows.Cast<DataRow>().Select(r => r["DisplayText"].ToString()));
            });
        }

        [Fact]
        public void SearchWithSynonymsSubTaxaSheetAndStatus()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                Label Result = Field<Label>(Main, "labelResult");
                // Each step widens the search: the plain name finds 3, synonyms add 1 and sub-taxa
                // add 1 more, giving 5.
                Search(Main, "Anemone nemorosa L.");
                Assert.Equal("3 Funde", Result.Text);
                Search(Main, "Anemone nemorosa L.", Synonyms: true);
                Assert.Equal("4 Funde", Result.Text);
                Search(Main, "Anemone nemorosa L.", Synonyms: true, Hierarchy: true);
                Assert.Equal("5 Funde", Result.Text);
                // The IDs are sorted before comparing, since the list order is not under test
                // here.
                Assert.Equal(new[] { 101, 102, 103, 106, 110 }, Funde(Main).Rows.Cast<DataRow>().Select(r => (int)r["IdentificationUnitID"]).OrderBy(i => i).ToArray());

                // The drop-down has to fill the sheet list before SelectedValue can pick 7935.
                Call(Main, "comboBoxTK_DropDown");
                Field<ComboBox>(Main, "comboBoxTK").SelectedValue = "7935";
                // Calling the search handler directly keeps the taxon, synonym and sub-taxon
                // choices from the last Search call. Only the sheet narrows the result, to one
                // finding labelled in the singular.
                Call(Main, "buttonSuche_Click");
                Assert.Equal("1 Fund", Result.Text);

                // Index 0 is the empty sheet entry, which lifts the sheet filter before the status
                // filter is tried.
                Field<ComboBox>(Main, "comboBoxTK").SelectedIndex = 0;
                Call(Main, "comboBoxStatus_DropDown");
                ComboBox Status = Field<ComboBox>(Main, "comboBoxStatus");
                Status.SelectedIndex = Status.FindStringExact("MISSING");
                Call(Main, "buttonSuche_Click");
                Assert.Equal(new[] { 103, 110 }, Funde(Main).Rows.Cast<DataRow>().Select(r => (int)r["IdentificationUnitID"]).OrderBy(i => i).ToArray());

                D.Messages.Clear();
                // With no taxon chosen, the search shows a message instead of running.
                Field<ComboBox>(Main, "comboBoxTaxon").SelectedIndex = -1;
                Call(Main, "buttonSuche_Click");
                Assert.Equal(new[] { "Bitte ein Taxon aus der Liste wählen" }, D.Messages);
            });
        }

        [Fact]
        public void ChoosingAFindingShowsItsDetailsAndWithholding()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                // Search selects the first finding, which fills the details panel.
                Search(Main, "Anemone nemorosa subsp. nemorosa");
                Assert.Equal(103, (int)Funde(Main).Rows[0]["IdentificationUnitID"]);
                Assert.Equal("Donauhänge bei Regensburg", Field<TextBox>(Main, "textBoxLocality").Text);
                Assert.Equal("30.3.2018", Field<TextBox>(Main, "textBoxDatumVon").Text);
                Assert.Equal("2.4.2018", Field<TextBox>(Main, "textBoxDatumBis").Text);
                Assert.Equal(4, Field<ListBox>(Main, "listBoxFinder").Items.Count);
                Assert.Equal("Flora von Regensburg", Field<TextBox>(Main, "textBoxReference").Text);
                Assert.Contains("103", Field<GroupBox>(Main, "groupBoxDetails").Text);
                // This finding is not withheld, so the withholding label stays hidden.
                Assert.False(Field<Label>(Main, "labelDataWithhold").Visible);
                Assert.EndsWith("1003", Field<LinkLabel>(Main, "linkLabelLinkToBiB").Text);

                // Nothing matches here even though the next finding was first identified as this
                // taxon, so the search goes by the last identification.
                Search(Main, "Anemone ranunculoides L.");
                Assert.Equal(0, Funde(Main).Rows.Count);
                Search(Main, "Anemonoides nemorosa (L.) Holub");
                Assert.Equal("Anemone ranunculoides L.", Field<TextBox>(Main, "textBoxIdent1").Text);
                Assert.Equal("Anemonoides nemorosa (L.) Holub", Field<TextBox>(Main, "textBoxLastIdent").Text);
                Assert.Equal("I", Field<TextBox>(Main, "textBoxStatus1").Text);
                Assert.Equal("A", Field<TextBox>(Main, "textBoxLastStatus").Text);
                // This finding has no reference and no collection, so both fields are cleared
                // instead of keeping the previous finding's values.
                Assert.Equal("", Field<TextBox>(Main, "textBoxReference").Text);
                Assert.Equal("", Field<TextBox>(Main, "textBoxSammlung").Text);

                // A finding under a protection status shows the reason and leaves the status
                // fields empty.
                Search(Main, "Pulsatilla vulgaris subsp. grandis");
                Label Withheld = Field<Label>(Main, "labelDataWithhold");
                Assert.True(Withheld.Visible);
                Assert.Equal("Daten gesperrt: Schutzstatus: Brutplatz", Withheld.Text);
                Assert.Equal("", Field<TextBox>(Main, "textBoxLastStatus").Text + Field<TextBox>(Main, "textBoxAnmerkAktStatus").Text + Field<TextBox>(Main, "textBoxStatusResponsible1").Text);

                // Committing the project again clears the selection: the details title falls back
                // to Fund and the fields are emptied.
                Call(Main, "comboBoxProject_SelectionChangeCommitted");
                Assert.Equal("Fund", Field<GroupBox>(Main, "groupBoxDetails").Text);
                Assert.False(Withheld.Visible);
                Assert.Equal("", Field<TextBox>(Main, "textBoxLocality").Text + Field<TextBox>(Main, "textBoxReference").Text + Field<TextBox>(Main, "textBoxLastIdent").Text);
            });
        }

        [Fact]
        public void ReferenceWindowShowsTheReferenceTitle()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                Search(Main, "Anemone nemorosa subsp. nemorosa");
                string Shown = null;
                // The texts of all controls in the reference window, at any depth, are joined so
                // the title can be found wherever it is shown.
                D.Then(f => { Shown = string.Join("|", Dialogs.FindAll<Control>(f).Select(c => c.Text)); f.DialogResult = DialogResult.OK; });
                Call(Main, "buttonSpecimenReference_Click");
                Assert.Contains("Flora von Regensburg", Shown);
            });
        }

        [Fact]
        public void QualifierOfTheLastIdentificationIsChanged()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                // The last identification of finding 104 carries a qualifier that the dialog must
                // preselect.
                Search(Main, "Pulsatilla vulgaris Mill.");
                Assert.Equal("cf. sp.", Field<TextBox>(Main, "textBoxQualifier").Text);
                string Preselected = null;
                D.Then(f =>
                {
                    ListBox List = Dialogs.Find<ListBox>(f);
                    Preselected = List.SelectedValue.ToString();
                    List.SelectedValue = "cf. gen.";
                    Dialogs.Click(f, "OK");
                });
                Call(Main, "buttonQualifier_Click");
                // No message box appeared, so the change raised no error message.
                Assert.Empty(D.Messages);
                Assert.Equal("cf. sp.", Preselected);
                // Both the database and the main window show the new qualifier.
                Assert.Equal("cf. gen.", Scalar("SELECT IdentificationQualifier FROM Identification WHERE IdentificationUnitID = 104"));
                Assert.Equal("cf. gen.", Field<TextBox>(Main, "textBoxQualifier").Text);
            });
        }
    }
}
