/*
 * Shows the finding selected in the result list and lets the user add identifications, status
 * entries, a combined correction of a wrong identification, or a copy of the specimen. Each edit
 * works on the shown finding or on all selected ones through FundeToEdit. It writes rows through
 * InsertIdentification and InsertStatus, stops at the first failing insert, and then calls Suchen.
 * New sequence and analysis numbers are the unit's current maximum plus one. Taxon lists reload
 * each time they drop down, while the status and person lists load only once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxreZa
{
    public partial class FormIxreZa : Form
    {
        #region Fund

        private void listBoxTaxa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a data row carries the IDs that FillFund reads, so an empty selection leaves
            // the shown details as they are.
            if (this.listBoxTaxa.SelectedItem is DataRowView)
                this.FillFund();
        }

        /// <summary>
        /// Fills every table of the finding selected in the list, sets the group's title and shows
        /// the reason when the specimen's data are withheld.
        /// </summary>
        private void FillFund()
        {
            try
            {
                DataRowView R = this.listBoxTaxa.SelectedItem as DataRowView;
                if (R == null) return;
                // int.Parse throws on a null or non-numeric ID; the catch below logs the exception
                // and shows its message.
                int SpecimenID = int.Parse(R["CollectionSpecimenID"].ToString());
                int UnitID = int.Parse(R["IdentificationUnitID"].ToString());
                // Every detail table is filled with the same pair of IDs, so all bound fields
                // describe this one finding.
                this.collectionEventTableAdapter.Fill(this.dataSetFund.CollectionEvent, SpecimenID, UnitID);
                this.collectionEventLocalisationTableAdapter.Fill(this.dataSetFund.CollectionEventLocalisation, SpecimenID, UnitID);
                this.collectionEventLocalisationToponymTableAdapter.Fill(this.dataSetFund.CollectionEventLocalisationToponym, SpecimenID, UnitID);
                this.collectionSpecimenTableAdapter.Fill(this.dataSetFund.CollectionSpecimen, SpecimenID, UnitID);
                this.collectionAgentTableAdapter.Fill(this.dataSetFund.CollectionAgent, SpecimenID, UnitID);
                this.collectionTableAdapter.Fill(this.dataSetFund.Collection, SpecimenID, UnitID);
                this.collectionSpecimenReferenceTableAdapter.Fill(this.dataSetFund.CollectionSpecimenReference, SpecimenID, UnitID);
                this.identificationTableAdapter.Fill(this.dataSetFund.Identification, SpecimenID, UnitID);
                this.lastIdentificationTableAdapter.Fill(this.dataSetFund.LastIdentification, SpecimenID, UnitID);
                this.identificationUnitAnalysis1TableAdapter.Fill(this.dataSetFund.IdentificationUnitAnalysis1, SpecimenID, UnitID);
                this.identificationUnitAnalysisTableAdapter.Fill(this.dataSetFund.IdentificationUnitAnalysis, SpecimenID, UnitID);
                // Runs after all the fills, so fields whose table came back empty are blanked
                // instead of keeping the previous finding's text.
                this.ClearFieldsWithoutRow(this);
                this.groupBoxDetails.Text = "Fund: " + R["TaxonomicName"].ToString() + " (CollectionSpecimenID " + SpecimenID.ToString() + ", IdentificationUnitID " + UnitID.ToString() + ")";
                // Only the first specimen row is read; without a row the reason is empty and the
                // note stays hidden.
                string Reason = this.dataSetFund.CollectionSpecimen.Rows.Count > 0 ? this.dataSetFund.CollectionSpecimen.Rows[0]["DataWithholdingReason"].ToString() : "";
                this.labelDataWithhold.Text = "Daten gesperrt: " + Reason;
                // The label and the button are shown together, and only for a non-empty reason.
                this.labelDataWithhold.Visible = Reason.Length > 0;
                this.buttonDataWithhold.Visible = Reason.Length > 0;
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Empties every field whose table holds no row for the shown finding; Mono keeps the old
        /// text of a control bound to an empty table.
        /// </summary>
        private void ClearFieldsWithoutRow(Control Parent)
        {
            // Walks the whole control tree depth first, starting from the control passed in,
            // usually the form itself.
            foreach (Control C in Parent.Controls)
            {
                foreach (Binding B in C.DataBindings)
                {
                    // A control is blanked when any of its bindings points at a BindingSource with
                    // no rows; bindings to other kinds of sources are left alone.
                    if (B.DataSource is BindingSource && ((BindingSource)B.DataSource).Count == 0)
                        C.Text = "";
                }
                // Recurses into every child, including the children of a control that was just
                // blanked.
                this.ClearFieldsWithoutRow(C);
            }
        }

        /// <summary>
        /// Empties every detail field and hides the withholding note once dataSetFund is cleared.
        /// </summary>
        private void ClearFund()
        {
            // Blanks fields only if the binding sources are already empty, so dataSetFund must be
            // cleared before this runs.
            this.ClearFieldsWithoutRow(this);
            this.labelDataWithhold.Visible = false;
            this.buttonDataWithhold.Visible = false;
        }

        private void linkLabelLinkToBiB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the link only when a last identification exists and its LinkToBIB is not
                // empty; any failure of Process.Start goes to the catch.
                if (this.dataSetFund.LastIdentification.Rows.Count > 0 && this.dataSetFund.LastIdentification.Rows[0]["LinkToBIB"].ToString().Length > 0)
                    System.Diagnostics.Process.Start(this.dataSetFund.LastIdentification.Rows[0]["LinkToBIB"].ToString());
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonWartung_Click(object sender, EventArgs e)
        {
            Wartung.FormWartung f = new Wartung.FormWartung();
            // The dialog opens modal and is 10 pixels narrower and lower than this form.
            f.Width = this.Width - 10;
            f.Height = this.Height - 10;
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog();
        }

        #endregion

        #region Neue Bestimmung

        private void comboBoxNewIdent_DropDown(object sender, EventArgs e)
        {
            // Reloads the taxon list on every drop-down, using the text typed so far.
            this.setTaxonList(this.comboBoxNewIdent);
        }

        private void comboBoxFalscheBestimmungKorrigierenBestimmung_DropDown(object sender, EventArgs e)
        {
            this.setTaxonList(this.comboBoxFalscheBestimmungKorrigierenBestimmung);
        }

        /// <summary>
        /// The taxa that start with the text typed in the combo box; an empty result keeps the
        /// previous list.
        /// </summary>
        private void setTaxonList(ComboBox comboBox)
        {
            // DisplayMember and ValueMember are set after DataSource, so the box shows TaxonName
            // and its SelectedValue yields NameURI.
            DataTable dt = Connection.Taxa(comboBox.Text);
            if (dt.Rows.Count > 0)
            {
                comboBox.DataSource = dt;
                comboBox.DisplayMember = "TaxonName";
                comboBox.ValueMember = "NameURI";
            }
        }

        private void buttonNewIdent_Click(object sender, EventArgs e)
        {
            this.NewIdentification(false);
        }

        private void buttonNewIdentForAll_Click(object sender, EventArgs e)
        {
            this.NewIdentification(true);
        }

        /// <summary>
        /// Enters the taxon chosen in comboBoxNewIdent as new identification of the shown finding, or
        /// of every finding selected in the list.
        /// </summary>
        private void NewIdentification(bool ForAll)
        {
            // SelectedItem is a DataRowView only when a taxon was picked from the list; text typed
            // without a choice gives null.
            DataRowView Taxon = this.comboBoxNewIdent.SelectedItem as DataRowView;
            if (Taxon == null)
            {
                MessageBox.Show("Bitte ein Taxon aus der Liste wählen");
                return;
            }
            // The note is built once and reused for every finding.
            string Notes = WithEditNotes(this.textBoxNewIdentNotes, this.BestimmungsNotes);
            List<DataRowView> Funde = this.FundeToEdit(ForAll);
            // FundeToEdit has already told the user that nothing is selected.
            if (Funde.Count == 0) return;
            foreach (DataRowView R in Funde)
            {
                // A failed insert ends the loop: findings handled earlier keep their new
                // identification, and later ones get none.
                if (!this.InsertIdentification(R["CollectionSpecimenID"], R["IdentificationUnitID"], Taxon["TaxonName"].ToString(), Taxon["NameURI"].ToString(), Notes))
                    break;
            }
            // Runs even after a failure, so the list reflects whatever was written.
            this.Suchen(true);
        }

        /// <summary>
        /// The note typed in the text box, if any, followed by the note of the expert team's edit.
        /// </summary>
        private static string WithEditNotes(TextBox textBox, string EditNotes)
        {
            string Notes = textBox.Text.Trim();
            // The typed text " checked " with the edit note "X" gives "checked; X"; an empty box
            // gives just "X".
            return (Notes.Length > 0 ? Notes + "; " : "") + EditNotes;
        }

        /// <summary>
        /// The shown finding, or with ForAll every finding selected in the list; when none is
        /// selected the user is told and the list is empty.
        /// </summary>
        private List<DataRowView> FundeToEdit(bool ForAll)
        {
            List<DataRowView> Funde = new List<DataRowView>();
            if (ForAll)
            {
                // Each selected item is cast to DataRowView, so the list must be bound to a
                // DataTable or a cast exception follows.
                foreach (object o in this.listBoxTaxa.SelectedItems)
                    Funde.Add((DataRowView)o);
            }
            else if (this.listBoxTaxa.SelectedItem != null)
                Funde.Add((DataRowView)this.listBoxTaxa.SelectedItem);
            if (Funde.Count == 0)
                MessageBox.Show("Bitte einen Fund in der Liste auswählen");
            return Funde;
        }

        /// <summary>
        /// Adds an identification with the next IdentificationSequence of the finding's unit.
        /// </summary>
        private bool InsertIdentification(object CollectionSpecimenID, object IdentificationUnitID, string TaxonName, string NameURI, string Notes)
        {
            // This parameter serves only the MAX query; the insert builds fresh parameter objects
            // of its own.
            SqlParameter Unit = new SqlParameter("@IdentificationUnitID", IdentificationUnitID);
            // With no identification yet, MAX returns NULL, TryParse fails and Sequence stays 0,
            // so the first identification gets 1; an existing maximum of 3 gives 4.
            int.TryParse(Connection.ExecuteScalar("SELECT MAX(IdentificationSequence) FROM Identification WHERE IdentificationUnitID = @IdentificationUnitID", true, Unit), out int Sequence);
            // The insert and the update of LastIdentificationCache run in one batch, so the unit's
            // cached name follows the new identification. The category is fixed to determinavit
            // and the year is the current one.
            return Connection.ExecuteSQL("INSERT INTO Identification (CollectionSpecimenID, IdentificationUnitID, IdentificationSequence, TaxonomicName, NameURI, IdentificationCategory, ResponsibleName, Notes, IdentificationYear) " +
                "VALUES (@CollectionSpecimenID, @IdentificationUnitID, @IdentificationSequence, @TaxonomicName, @NameURI, 'determinavit', @ResponsibleName, @Notes, @IdentificationYear); " +
                "UPDATE IdentificationUnit SET LastIdentificationCache = @TaxonomicName WHERE IdentificationUnitID = @IdentificationUnitID",
                new SqlParameter("@CollectionSpecimenID", CollectionSpecimenID),
                new SqlParameter("@IdentificationUnitID", IdentificationUnitID),
                new SqlParameter("@IdentificationSequence", Sequence + 1),
                new SqlParameter("@TaxonomicName", TaxonName),
                new SqlParameter("@NameURI", NameURI),
                new SqlParameter("@ResponsibleName", this.textBoxNewIdentifier.Text.Trim()),
                new SqlParameter("@Notes", Notes),
                new SqlParameter("@IdentificationYear", DateTime.Now.Year));
        }

        #endregion

        #region Neuer Status

        private void comboBoxStatusNeu_DropDown(object sender, EventArgs e)
        {
            this.setStatusList(this.comboBoxStatusNeu);
        }

        private void comboBoxFalscheBestimmungKorrigierenStatus_DropDown(object sender, EventArgs e)
        {
            this.setStatusList(this.comboBoxFalscheBestimmungKorrigierenStatus);
        }

        /// <summary>
        /// The status values (AnalysisID 2), loaded once.
        /// </summary>
        private void setStatusList(ComboBox comboBox)
        {
            // Loaded only on the first drop-down; later drop-downs keep the table and the current
            // choice.
            if (comboBox.DataSource == null)
            {
                DataTable dt = new DataTable();
                // The return value of FillTable is not checked, so an empty table is still bound
                // and the query is not run again for this box.
                Connection.FillTable("SELECT AnalysisResult, DisplayText FROM AnalysisResult WHERE AnalysisID = 2 ORDER BY DisplayText", dt, true);
                comboBox.DataSource = dt;
                comboBox.DisplayMember = "DisplayText";
                comboBox.ValueMember = "AnalysisResult";
                // With index -1 nothing is chosen, so SelectedValue stays null until the user
                // picks an entry, which NewStatus checks.
                comboBox.SelectedIndex = -1;
            }
        }

        private void comboBoxStatusNeuResponsible_DropDown(object sender, EventArgs e)
        {
            // Loaded once, like the status lists.
            if (this.comboBoxStatusNeuResponsible.DataSource == null)
            {
                DataTable dt = new DataTable();
                Connection.FillTable("SELECT CombinedNameCache FROM UserProxy ORDER BY CombinedNameCache", dt, true);
                this.comboBoxStatusNeuResponsible.DataSource = dt;
                this.comboBoxStatusNeuResponsible.DisplayMember = "CombinedNameCache";
                // Display and value are both CombinedNameCache, so SelectedValue is the name that
                // InsertStatus stores as ResponsibleName.
                this.comboBoxStatusNeuResponsible.ValueMember = "CombinedNameCache";
                this.comboBoxStatusNeuResponsible.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Shows or hides the fields of the person responsible for a status (administrators only).
        /// </summary>
        private void setStatusResponsibleVisibility(bool Visible)
        {
            // All five controls switch together; StatusResponsible reads the combo box only while
            // it is visible.
            this.labelStatusResponsible.Visible = Visible;
            this.textBoxStatusResponsible1.Visible = Visible;
            this.textBoxLastStatusResponsible.Visible = Visible;
            this.labelStatusNeuResponsible.Visible = Visible;
            this.comboBoxStatusNeuResponsible.Visible = Visible;
        }

        private void buttonStatusNeu_Click(object sender, EventArgs e)
        {
            this.NewStatus(false);
        }

        private void buttonStatusNeuAlle_Click(object sender, EventArgs e)
        {
            this.NewStatus(true);
        }

        /// <summary>
        /// Enters the status chosen in comboBoxStatusNeu for the shown finding, or for every finding
        /// selected in the list.
        /// </summary>
        private void NewStatus(bool ForAll)
        {
            // SelectedValue stays null until a status is chosen from the list.
            if (this.comboBoxStatusNeu.SelectedValue == null)
            {
                MessageBox.Show("Bitte einen Status aus der Liste wählen");
                return;
            }
            string Notes = WithEditNotes(this.textBoxStatusNeuNotes, this.StatusNotes);
            List<DataRowView> Funde = this.FundeToEdit(ForAll);
            if (Funde.Count == 0) return;
            foreach (DataRowView R in Funde)
            {
                // The AnalysisResult code is stored, not the display text.
                if (!this.InsertStatus(R["CollectionSpecimenID"], R["IdentificationUnitID"], this.comboBoxStatusNeu.SelectedValue.ToString(), Notes))
                    break;
            }
            this.Suchen(true);
        }

        /// <summary>
        /// The person responsible for a new status: the one chosen where the fields are shown, else
        /// the user.
        /// </summary>
        private string StatusResponsible()
        {
            // A hidden combo box is ignored even if it holds a selection; a visible one with no
            // choice also falls back to the user.
            if (this.comboBoxStatusNeuResponsible.Visible && this.comboBoxStatusNeuResponsible.SelectedValue != null)
                return this.comboBoxStatusNeuResponsible.SelectedValue.ToString();
            return Connection.UserName();
        }

        /// <summary>
        /// Adds a status (AnalysisID 2) with the next AnalysisNumber of the finding's unit.
        /// </summary>
        private bool InsertStatus(object CollectionSpecimenID, object IdentificationUnitID, string AnalysisResult, string Notes)
        {
            SqlParameter Unit = new SqlParameter("@IdentificationUnitID", IdentificationUnitID);
            // AnalysisNumber is cast to int so the maximum is numeric: of the texts '9' and '10' a
            // text maximum would be '9'. Without a status MAX is NULL, Number stays 0 and the
            // first number is '1'.
            int.TryParse(Connection.ExecuteScalar("SELECT MAX(CAST(AnalysisNumber AS int)) FROM IdentificationUnitAnalysis WHERE IdentificationUnitID = @IdentificationUnitID AND AnalysisID = 2", true, Unit), out int Number);
            // AnalysisID is fixed to 2, the number is written back as text, and the date is the
            // local date as yyyy-MM-dd text.
            return Connection.ExecuteSQL("INSERT INTO IdentificationUnitAnalysis (CollectionSpecimenID, IdentificationUnitID, AnalysisID, AnalysisNumber, AnalysisResult, Notes, ResponsibleName, AnalysisDate) " +
                "VALUES (@CollectionSpecimenID, @IdentificationUnitID, 2, @AnalysisNumber, @AnalysisResult, @Notes, @ResponsibleName, @AnalysisDate)",
                new SqlParameter("@CollectionSpecimenID", CollectionSpecimenID),
                new SqlParameter("@IdentificationUnitID", IdentificationUnitID),
                new SqlParameter("@AnalysisNumber", (Number + 1).ToString()),
                new SqlParameter("@AnalysisResult", AnalysisResult),
                new SqlParameter("@Notes", Notes),
                new SqlParameter("@ResponsibleName", this.StatusResponsible()),
                new SqlParameter("@AnalysisDate", DateTime.Now.ToString("yyyy-MM-dd")));
        }

        #endregion

        #region Falsche Bestimmung korrigieren

        private void buttonFalscheBestimmungKorrigierenEintragen_Click(object sender, EventArgs e)
        {
            this.FalscheBestimmungKorrigieren(false);
        }

        private void buttonFalscheBestimmungKorrigierenFuerAusgewaehlte_Click(object sender, EventArgs e)
        {
            this.FalscheBestimmungKorrigieren(true);
        }

        /// <summary>
        /// Files the current identification with status "-", then enters the chosen taxon as new
        /// identification with the identification note and the chosen status with the status note.
        /// </summary>
        private void FalscheBestimmungKorrigieren(bool ForAll)
        {
            // Both choices are checked before anything is written, so a missing status cannot
            // leave a half-done correction.
            DataRowView Taxon = this.comboBoxFalscheBestimmungKorrigierenBestimmung.SelectedItem as DataRowView;
            if (Taxon == null)
            {
                MessageBox.Show("Bitte ein Taxon aus der Liste wählen");
                return;
            }
            if (this.comboBoxFalscheBestimmungKorrigierenStatus.SelectedValue == null)
            {
                MessageBox.Show("Bitte einen Status aus der Liste wählen");
                return;
            }
            // The identification and the status each get their own typed note, each followed by
            // its own edit note.
            string IdentificationNotes = WithEditNotes(this.textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung, this.BestimmungsNotes);
            string Notes = WithEditNotes(this.textBoxAnmerkungStatus, this.StatusNotes);
            List<DataRowView> Funde = this.FundeToEdit(ForAll);
            if (Funde.Count == 0) return;
            foreach (DataRowView R in Funde)
            {
                // Three inserts per finding, in this order. Because InsertStatus numbers by the
                // unit's maximum, '-' gets n+1 and the chosen status n+2, making the chosen status
                // the latest. The || operator stops at the first failure, which also ends the
                // loop.
                if (!this.InsertStatus(R["CollectionSpecimenID"], R["IdentificationUnitID"], "-", "")
                    || !this.InsertIdentification(R["CollectionSpecimenID"], R["IdentificationUnitID"], Taxon["TaxonName"].ToString(), Taxon["NameURI"].ToString(), IdentificationNotes)
                    || !this.InsertStatus(R["CollectionSpecimenID"], R["IdentificationUnitID"], this.comboBoxFalscheBestimmungKorrigierenStatus.SelectedValue.ToString(), Notes))
                    break;
            }
            // Runs even after a failure, so the list reflects whatever was written.
            this.Suchen(true);
        }

        #endregion

        #region Datensatz kopieren

        /// <summary>
        /// A new specimen on the shown finding's collection event, in the same project, with its
        /// collectors, and a new unit identified with the taxon chosen in comboBoxNewIdent or with the
        /// finding's last identification; the search then shows it.
        /// </summary>
        private void buttonDatensatzKopieren_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView Fund = this.listBoxTaxa.SelectedItem as DataRowView;
                // An empty LastIdentification table means no finding is loaded, so nothing can be
                // copied.
                if (Fund == null || this.dataSetFund.LastIdentification.Rows.Count == 0)
                {
                    MessageBox.Show("Bitte erst einen Fund suchen");
                    return;
                }
                // The defaults come from the shown finding's last identification; a taxon chosen
                // in comboBoxNewIdent overrides both the name and the URI.
                string TaxonName = this.dataSetFund.LastIdentification.Rows[0]["Taxon"].ToString();
                string NameURI = this.dataSetFund.LastIdentification.Rows[0]["NameURI"].ToString();
                DataRowView Taxon = this.comboBoxNewIdent.SelectedItem as DataRowView;
                if (Taxon != null)
                {
                    TaxonName = Taxon["TaxonName"].ToString();
                    NameURI = Taxon["NameURI"].ToString();
                }
                // Only CollectionEventID is copied, so the new specimen shares the event;
                // SCOPE_IDENTITY returns the new specimen's ID in the same batch.
                string SpecimenID = Connection.ExecuteScalar("INSERT INTO CollectionSpecimen (CollectionEventID, LogCreatedWhen) SELECT CollectionEventID, GETDATE() FROM CollectionSpecimen WHERE CollectionSpecimenID = @CollectionSpecimenID; SELECT SCOPE_IDENTITY()",
                    true, new SqlParameter("@CollectionSpecimenID", Fund["CollectionSpecimenID"]));
                // A non-numeric result ends the copy before any further write.
                if (!int.TryParse(SpecimenID, out int NewSpecimenID)) return;
                // One batch links the new specimen to the current project, copies the collectors
                // with their sequence, and creates a unit with TaxonomicGroup plant.
                // SCOPE_IDENTITY then gives the ID of the unit, the last identity inserted in the
                // batch.
                string UnitID = Connection.ExecuteScalar("INSERT INTO CollectionProject (CollectionSpecimenID, ProjectID) VALUES (@NewSpecimenID, @ProjectID); " +
                    "INSERT INTO CollectionAgent (CollectionSpecimenID, CollectorsName, CollectorsSequence) SELECT @NewSpecimenID, CollectorsName, CollectorsSequence FROM CollectionAgent WHERE CollectionSpecimenID = @CollectionSpecimenID; " +
                    "INSERT INTO IdentificationUnit (CollectionSpecimenID, LastIdentificationCache, TaxonomicGroup) VALUES (@NewSpecimenID, @TaxonomicName, 'plant'); SELECT SCOPE_IDENTITY()",
                    true, new SqlParameter("@NewSpecimenID", NewSpecimenID), new SqlParameter("@ProjectID", int.Parse(Connection.ProjectID())),
                    new SqlParameter("@CollectionSpecimenID", Fund["CollectionSpecimenID"]), new SqlParameter("@TaxonomicName", TaxonName));
                // If no unit ID comes back, the new specimen and its project and collector rows
                // are already written and stay in place.
                if (!int.TryParse(UnitID, out int NewUnitID)) return;
                // The new unit has no identification yet, so this one gets sequence 1; it carries
                // only the typed note, without the edit note.
                if (!this.InsertIdentification(NewSpecimenID, NewUnitID, TaxonName, NameURI, this.textBoxNewIdentNotes.Text.Trim())) return;
                this.Suchen(false);
                // Clears any multi-selection before selecting the copy.
                this.listBoxTaxa.ClearSelected();
                for (int i = 0; i < this.listBoxTaxa.Items.Count; i++)
                {
                    // IDs are compared as text. Setting SelectedIndex raises SelectedIndexChanged,
                    // which loads the copy's details through FillFund; if the list lacks the new
                    // row, nothing is selected.
                    if (((DataRowView)this.listBoxTaxa.Items[i])["IdentificationUnitID"].ToString() == NewUnitID.ToString())
                    {
                        this.listBoxTaxa.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Steps that already succeeded stay written; only the error is logged and shown.
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
