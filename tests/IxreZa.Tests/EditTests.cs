/*
 * Drives the main form by passing handler names to Call, then checks the entries in D.Messages,
 * form fields and rows read back with Scalar from Identification, IdentificationUnitAnalysis and
 * CollectionProject. Each test starts the form with StartMain inside Ui.Run and brings up findings
 * with Search. Within a test the steps depend on each other, because later assertions count rows
 * that earlier clicks wrote. Setting a control's value in code raises no DropDown or
 * SelectionChangeCommitted event, so the tests call those handlers themselves.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxreZa.Tests
{
    /// <summary>
    /// Jobs 10–13: new identification, new status, correction of a wrong identification, copy.
    /// </summary>
    public class EditTests : ProgramTest
    {
        /// <summary>
        /// Sets the text first and only then calls the drop-down handler, so the lookup runs on
        /// whatever items that handler leaves. FindStringExact gives -1 when nothing matches, and
        /// then the first item is chosen; with an empty list, setting index 0 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static void Choose(FormIxreZa Main, string ComboBox, string Text)
        {
            ComboBox c = Field<ComboBox>(Main, ComboBox);
            c.Text = Text;
            Call(Main, ComboBox + "_DropDown");
            c.SelectedIndex = c.FindStringExact(Text) > -1 ? c.FindStringExact(Text) : 0;
        }

        /// <summary>
        /// Marks each item in turn with SetSelected, which leaves them all selected only when the
        /// list box allows multiple selection.
        /// </summary>
        private static void SelectAll(FormIxreZa Main)
        {
            ListBox List = Field<ListBox>(Main, "listBoxTaxa");
            for (int i = 0; i < List.Items.Count; i++) List.SetSelected(i, true);
        }

        [Fact]
        public void NewIdentificationForTheFindingAndForAllSelected()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                Search(Main, "Anemone nemorosa L.");
                // Clearing D.Messages makes the next assertion compare only the entries made after
                // this point.
                D.Messages.Clear();
                Call(Main, "buttonNewIdent_Click");
                Assert.Equal(new[] { "Bitte ein Taxon aus der Liste wählen" }, D.Messages);
                // With no taxon chosen the click writes nothing, so unit 106 still has its single
                // identification.
                Assert.Equal("1", Scalar("SELECT COUNT(*) FROM Identification WHERE IdentificationUnitID = 106"));

                Choose(Main, "comboBoxNewIdent", "Carex acuta L.");
                Field<TextBox>(Main, "textBoxNewIdentNotes").Text = "Blütenfarbe geprüft";
                Call(Main, "buttonNewIdent_Click");
                Assert.Equal("Carex acuta L.", Scalar("SELECT TaxonomicName FROM Identification WHERE IdentificationUnitID = 106 AND IdentificationSequence = 2"));
                // The entered notes come first, joined to the editor's group by a semicolon;
                // StartsWith allows for anything that follows the group name.
                Assert.StartsWith("Blütenfarbe geprüft; Bestimmung bearbeitet durch AG Flora von Bayern", Scalar("SELECT Notes FROM Identification WHERE IdentificationUnitID = 106 AND IdentificationSequence = 2"));
                Assert.Equal("Admin, Anna", Scalar("SELECT ResponsibleName FROM Identification WHERE IdentificationUnitID = 106 AND IdentificationSequence = 2"));

                Search(Main, "Anemone nemorosa L.");
                SelectAll(Main);
                D.Messages.Clear();
                Call(Main, "buttonNewIdentForAll_Click");
                Assert.Empty(D.Messages);
                // The count of 3 covers every Identification row with this name, including the one
                // written for unit 106 above, not only the rows of the for-all click.
                Assert.Equal("3", Scalar("SELECT COUNT(*) FROM Identification WHERE TaxonomicName = 'Carex acuta L.'"));
                Search(Main, "Carex acuta L.");
                Assert.Equal("3 Funde", Field<Label>(Main, "labelResult").Text);
            });
        }

        [Fact]
        public void NewStatusForTheFindingAndForAllSelected()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                Search(Main, "Anemone nemorosa L.");
                D.Messages.Clear();
                Call(Main, "buttonStatusNeu_Click");
                Assert.Equal(new[] { "Bitte einen Status aus der Liste wählen" }, D.Messages);
                Call(Main, "comboBoxStatusNeu_DropDown");
                Field<ComboBox>(Main, "comboBoxStatusNeu").SelectedValue = "N";
                Call(Main, "comboBoxStatusNeuResponsible_DropDown");
                Field<ComboBox>(Main, "comboBoxStatusNeuResponsible").SelectedValue = "Leser, Lena";
                ListBox List = Field<ListBox>(Main, "listBoxTaxa");
                List.ClearSelected();
                Call(Main, "buttonStatusNeu_Click");
                // Last() is needed because D.Messages was not cleared after the first message of
                // this test.
                Assert.Equal("Bitte einen Fund in der Liste auswählen", D.Messages.Last());
                List.SelectedIndex = 0;
                Call(Main, "buttonStatusNeu_Click");
                Assert.Equal("N", Field<TextBox>(Main, "textBoxLastStatus").Text);
                Assert.Equal("N|Leser, Lena", Scalar("SELECT AnalysisResult + '|' + ResponsibleName FROM IdentificationUnitAnalysis WHERE IdentificationUnitID = 106 AND AnalysisNumber = '2'"));
                Assert.StartsWith("Status bearbeitet durch", Field<TextBox>(Main, "textBoxAnmerkAktStatus").Text);

                SelectAll(Main);
                Call(Main, "buttonStatusNeuAlle_Click");
                // The 4 counts the N status written for unit 106 above together with the rows of
                // this click for the selected findings among units 101, 106 and 110. Unit 110 is
                // expected to get AnalysisNumber '1'.
                Assert.Equal("4", Scalar("SELECT COUNT(*) FROM IdentificationUnitAnalysis WHERE AnalysisResult = 'N' AND IdentificationUnitID IN (101, 106, 110)"));
                Assert.Equal("1", Scalar("SELECT AnalysisNumber FROM IdentificationUnitAnalysis WHERE IdentificationUnitID = 110"));
            });
        }

        [Fact]
        public void StatusResponsibleIsTheUserWhereTheFieldsAreHidden()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D, "ixeditor", "Editor#2026");
                // The ixeditor login hides the responsible box, so the click below runs with no
                // responsible chosen, and the row is expected to name Huber, Hans.
                Assert.False(Field<ComboBox>(Main, "comboBoxStatusNeuResponsible").Visible);
                ComboBox Project = Field<ComboBox>(Main, "comboBoxProject");
                // The index comes from the row order of dtProjectList, so it points at project 1
                // only while the combo box lists projects in that same order.
                Project.SelectedIndex = Connection.dtProjectList().Rows.IndexOf(Connection.dtProjectList().Select("ProjectID = 1")[0]);
                Call(Main, "comboBoxProject_SelectionChangeCommitted");
                Search(Main, "Carex fusca All.");
                Call(Main, "comboBoxStatusNeu_DropDown");
                Field<ComboBox>(Main, "comboBoxStatusNeu").SelectedValue = "I";
                Call(Main, "buttonStatusNeu_Click");
                Assert.Equal("Huber, Hans", Scalar("SELECT ResponsibleName FROM IdentificationUnitAnalysis WHERE IdentificationUnitID = 105"));
            });
        }

        [Fact]
        public void WrongIdentificationIsFiledAndCorrected()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                Search(Main, "Carex fusca All.");
                Choose(Main, "comboBoxFalscheBestimmungKorrigierenBestimmung", "Carex acuta L.");
                Call(Main, "comboBoxFalscheBestimmungKorrigierenStatus_DropDown");
                Field<ComboBox>(Main, "comboBoxFalscheBestimmungKorrigierenStatus").SelectedValue = "U";
                Field<TextBox>(Main, "textBoxAnmerkungStatus").Text = "Verwechslung";
                Field<TextBox>(Main, "textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung").Text = "Schläuche geprüft";
                D.Messages.Clear();
                Call(Main, "buttonFalscheBestimmungKorrigierenEintragen_Click");
                Assert.Empty(D.Messages);
                // The expected '-|' means the earlier analysis 1 now holds '-' as its result and
                // an empty note, while the new status goes into analysis 2.
                Assert.Equal("-|", Scalar("SELECT AnalysisResult + '|' + Notes FROM IdentificationUnitAnalysis WHERE IdentificationUnitID = 105 AND AnalysisNumber = '1'"));
                Assert.StartsWith("U|Verwechslung; Status bearbeitet durch", Scalar("SELECT AnalysisResult + '|' + Notes FROM IdentificationUnitAnalysis WHERE IdentificationUnitID = 105 AND AnalysisNumber = '2'"));
                Assert.StartsWith("Carex acuta L.|Schläuche geprüft; Bestimmung bearbeitet durch", Scalar("SELECT TaxonomicName + '|' + Notes FROM Identification WHERE IdentificationUnitID = 105 AND IdentificationSequence = 2"));
            });
        }

        [Fact]
        public void CopyMakesANewFindingOnTheSameEvent()
        {
            Ui.Run(D =>
            {
                FormIxreZa Main = StartMain(D);
                Search(Main, "Anemone nemorosa subsp. nemorosa");
                Call(Main, "buttonDatensatzKopieren_Click");
                // After the copy, two findings are listed and the selected one is the new unit
                // 111. It must carry the same locality, four finders and project 1.
                Assert.Equal("2 Funde", Field<Label>(Main, "labelResult").Text);
                DataRowView Shown = (DataRowView)Field<ListBox>(Main, "listBoxTaxa").SelectedItem;
                Assert.Equal(111, (int)Shown["IdentificationUnitID"]);
                Assert.Equal("Donauhänge bei Regensburg", Field<TextBox>(Main, "textBoxLocality").Text);
                Assert.Equal(4, Field<ListBox>(Main, "listBoxFinder").Items.Count);
                Assert.Equal("1", Scalar("SELECT ProjectID FROM CollectionProject WHERE CollectionSpecimenID = " + Shown["CollectionSpecimenID"]));
            });
        }
    }
}
