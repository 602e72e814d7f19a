/*
 * Windows Forms editor for searching collection records ("Funde") by taxon and showing them for
 * review and re-identification. On construction it connects, optionally after a database prompt,
 * binds the project list, restores the saved project, checkbox and font settings, and shows or
 * enables controls by database role and read-only state. Changing the project, taxon, TK, status
 * or either checkbox calls ResetFund, which clears all results and enables the search button only
 * when a project and a taxon are selected. Suchen expands the chosen taxon into _TaxaURIs through
 * sub-taxa and synonyms, queries Connection.Funde and binds the hits to listBoxTaxa. Settings are
 * written back to Properties.Settings when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;



namespace IxreZa
{
    public partial class FormIxreZa : Form
    {
        #region Parameters

        /// <summary>
        /// Name URIs used by the most recent search. Suchen rebuilds the list on every call,
        /// starting with the selected taxon's URI, and keeps each URI only once.
        /// </summary>
        private List<string> _TaxaURIs;
        private DataTable _DtMap;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelTaxon;
        private System.Windows.Forms.ComboBox comboBoxTaxon;
        private System.Windows.Forms.CheckBox checkBoxSynonyms;
        private System.Windows.Forms.Button buttonSuche;
        private System.Windows.Forms.ListBox listBoxTaxa;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSuche;
        private System.Windows.Forms.Label labelProject;
        private System.Windows.Forms.ComboBox comboBoxProject;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDetails;
        private System.Windows.Forms.Label labelTK;
        private System.Windows.Forms.ComboBox comboBoxTK;
        private System.Windows.Forms.Label labelLocality;
        private System.Windows.Forms.TextBox textBoxLocality;
        private System.Windows.Forms.Label labelDatum;
        private System.Windows.Forms.TextBox textBoxDatumVon;
        private System.Windows.Forms.Label labelDatumBis;
        private System.Windows.Forms.TextBox textBoxDatumBis;
        private System.Windows.Forms.Label labelHabitat;
        private System.Windows.Forms.TextBox textBoxHabitat;
        private System.Windows.Forms.Label labelQuelle;
        private System.Windows.Forms.TextBox textBoxQuelle;
        private System.Windows.Forms.Label labelCollector;
        private System.Windows.Forms.Label labelReference;
        private System.Windows.Forms.TextBox textBoxReference;
        private System.Windows.Forms.Label labelNotes;
        private System.Windows.Forms.TextBox textBoxNotes;
        private System.Windows.Forms.Label labelSammlung;
        private System.Windows.Forms.TextBox textBoxSammlung;
        private System.Windows.Forms.Label labelIdent1;
        private System.Windows.Forms.TextBox textBoxIdent1;
        private System.Windows.Forms.Label labelLastIdent;
        private System.Windows.Forms.TextBox textBoxLastIdent;
        private System.Windows.Forms.Label labelStatus1;
        private System.Windows.Forms.Label labelLastStatus;
        private System.Windows.Forms.TextBox textBoxStatus1;
        private System.Windows.Forms.TextBox textBoxLastStatus;
        private System.Windows.Forms.ComboBox comboBoxNewIdent;
        private System.Windows.Forms.Button buttonNewIdent;
        private System.Windows.Forms.Label labelNewIdentNotes;
        private System.Windows.Forms.TextBox textBoxNewIdentNotes;
        private System.Windows.Forms.Button buttonStatusNeu;
        private System.Windows.Forms.ComboBox comboBoxStatusNeu;
        private System.Windows.Forms.Label labelStatusNeuNotes;
        private System.Windows.Forms.TextBox textBoxStatusNeuNotes;
        /// <summary>
        /// Typed dataset holding the record currently shown in the detail area. ResetFund and
        /// Suchen both clear it before anything new is loaded.
        /// </summary>
        private DataSetFund dataSetFund;
        /// <summary>
        /// Each binding source below is declared next to the table adapter of the same table name
        /// in dataSetFund.
        /// </summary>
        private System.Windows.Forms.BindingSource collectionEventBindingSource;
        private DataSetFundTableAdapters.CollectionEventTableAdapter collectionEventTableAdapter;
        private System.Windows.Forms.BindingSource collectionAgentBindingSource;
        private DataSetFundTableAdapters.CollectionAgentTableAdapter collectionAgentTableAdapter;
        private System.Windows.Forms.BindingSource collectionSpecimenBindingSource;
        private DataSetFundTableAdapters.CollectionSpecimenTableAdapter collectionSpecimenTableAdapter;
        private System.Windows.Forms.BindingSource lastIdentificationBindingSource;
        private DataSetFundTableAdapters.LastIdentificationTableAdapter lastIdentificationTableAdapter;
        private System.Windows.Forms.BindingSource identificationBindingSource;
        private DataSetFundTableAdapters.IdentificationTableAdapter identificationTableAdapter;
        private System.Windows.Forms.BindingSource collectionBindingSource;
        private DataSetFundTableAdapters.CollectionTableAdapter collectionTableAdapter;
        private System.Windows.Forms.BindingSource identificationUnitAnalysis1BindingSource;
        private DataSetFundTableAdapters.IdentificationUnitAnalysis1TableAdapter identificationUnitAnalysis1TableAdapter;
        private System.Windows.Forms.BindingSource identificationUnitAnalysisBindingSource;
        private DataSetFundTableAdapters.IdentificationUnitAnalysisTableAdapter identificationUnitAnalysisTableAdapter;
        private System.Windows.Forms.TextBox textBoxIdentificationNotes;
        private System.Windows.Forms.Label labelLetzteBestimmung;
        private System.Windows.Forms.TextBox textBoxAnmerkAktStatus;
        private System.Windows.Forms.Label labelAnmerkAktStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDaten;
        private System.Windows.Forms.GroupBox groupBoxDetails;
        private System.Windows.Forms.GroupBox groupBoxNeueBestimmung;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNeueBestimmung;
        private System.Windows.Forms.GroupBox groupBoxNeuerStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNeuerStatus;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.TextBox textBoxIdent1Det;
        private System.Windows.Forms.TextBox textBoxLastIdentDet;
        private System.Windows.Forms.CheckBox checkBoxHierarchy;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelIdent1Responible;
        private System.Windows.Forms.Button buttonNewIdentForAll;
        private System.Windows.Forms.Button buttonStatusNeuAlle;
        private System.Windows.Forms.TextBox textBoxUnitID;
        private System.Windows.Forms.LinkLabel linkLabelLinkToBiB;
        private System.Windows.Forms.Button buttonInfo;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ComboBox comboBoxStatus;
        private System.Windows.Forms.Label labelTest;
        private System.Windows.Forms.ListBox listBoxFinder;
        private System.Windows.Forms.Label labelEventNumber;
        private System.Windows.Forms.TextBox textBoxEventNumber;
        private System.Windows.Forms.Button buttonSippen;
        private System.Windows.Forms.Button buttonWartung;
        private System.Windows.Forms.Label labelLocationAccuracy;
        private System.Windows.Forms.TextBox textBoxLocationAccuracy;
        private System.Windows.Forms.BindingSource collectionEventLocalisationBindingSource;
        private DataSetFundTableAdapters.CollectionEventLocalisationTableAdapter collectionEventLocalisationTableAdapter;
        private System.Windows.Forms.GroupBox groupBoxFalscheBestimmungKorrigieren;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFalscheBestimmungKorrigieren;
        private System.Windows.Forms.Button buttonSpreadsheetMap;
        private System.Windows.Forms.Button buttonMapColor;
        private System.Windows.Forms.ComboBox comboBoxFalscheBestimmungKorrigierenBestimmung;
        private System.Windows.Forms.ComboBox comboBoxFalscheBestimmungKorrigierenStatus;
        private System.Windows.Forms.Label labelFalscheBestimmungKorrigierenBestimmung;
        private System.Windows.Forms.Label labelFalscheBestimmungKorrigierenStatus;
        private System.Windows.Forms.Label labelFalscheBestimmungKorrigierenAnmerkung;
        private System.Windows.Forms.TextBox textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung;
        private System.Windows.Forms.TextBox textBoxAnmerkungStatus;
        private System.Windows.Forms.Button buttonFalscheBestimmungKorrigierenEintragen;
        private System.Windows.Forms.Button buttonFalscheBestimmungKorrigierenFuerAusgewaehlte;
        private System.Windows.Forms.Button buttonMapLegende;
        private System.Windows.Forms.BindingSource collectionSpecimenReferenceBindingSource;
        private DataSetFundTableAdapters.CollectionSpecimenReferenceTableAdapter collectionSpecimenReferenceTableAdapter;
        private System.Windows.Forms.Button buttonSpecimenReference;
        private System.Windows.Forms.Button buttonExportTaxa;
        private System.Windows.Forms.NumericUpDown numericUpDownFontSize;
        private System.Windows.Forms.Label labelNotes2;
        private System.Windows.Forms.Label labelIdent1_b;
        private System.Windows.Forms.Label labelLastIdent_b;
        private System.Windows.Forms.Label labelToponym;
        private System.Windows.Forms.TextBox textBoxToponym;
        private System.Windows.Forms.BindingSource collectionEventLocalisationToponymBindingSource;
        private DataSetFundTableAdapters.CollectionEventLocalisationToponymTableAdapter collectionEventLocalisationToponymTableAdapter;
        private System.Windows.Forms.Label labelNewIdentifier;
        private System.Windows.Forms.TextBox textBoxNewIdentifier;
        private System.Windows.Forms.Button buttonDatensatzKopieren;
        private System.Windows.Forms.Button buttonLiteratur;
        private System.Windows.Forms.Button buttonDataWithhold;
        private System.Windows.Forms.Label labelDataWithhold;
        private System.Windows.Forms.Label labelQualifier;
        private System.Windows.Forms.TextBox textBoxQualifier;
        private System.Windows.Forms.Button buttonQualifier;
        private System.Windows.Forms.Label labelStatusNeuResponsible;
        private System.Windows.Forms.ComboBox comboBoxStatusNeuResponsible;
        private System.Windows.Forms.TextBox textBoxStatusResponsible1;
        private System.Windows.Forms.TextBox textBoxLastStatusResponsible;
        private System.Windows.Forms.Label labelStatusResponsible;
        private System.Windows.Forms.Button buttonExportSuche;
        private System.Windows.Forms.Button buttonExportSql;
        private System.Windows.Forms.Button buttonTimeout;
        private System.Windows.Forms.Button buttonStartDC;
        private System.Windows.Forms.Button buttonSQL;
        private System.Windows.Forms.Button buttonLogin;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStatus;
        private System.Windows.Forms.Button buttonCYLAVAN;
        private System.Windows.Forms.Button buttonLogins;
        private System.Windows.Forms.Button buttonMapTaxonAnalysis;
        private System.Windows.Forms.Button buttonSqlReset;

        #endregion

        #region Form

        /// <summary>
        /// InitializeComponent has to run first, because initForm reads and sets the designer
        /// controls.
        /// </summary>
        public FormIxreZa()
        {
            InitializeComponent();
            initForm();
        }

        /// <summary>
        /// Fixed note text for new identifications with the current year appended. The year is read
        /// on every access, so the text can change while the form stays open.
        /// </summary>
        private string BestimmungsNotes { get { return "Bestimmung bearbeitet durch AG Flora von Bayern Expertenteam zur Vorbereitung der gedruckten Version der Ixreza, " + DateTime.Now.Year.ToString(); } }
        /// <summary>
        /// Same pattern as BestimmungsNotes, used for status entries.
        /// </summary>
        private string StatusNotes { get { return "Status bearbeitet durch AG Flora von Bayern Expertenteam zur Vorbereitung der gedruckten Version der Ixreza, " + DateTime.Now.Year.ToString(); } }

        #endregion

        #region Construction

        /// <summary>
        /// StartUp is true only from the constructor, so the database prompt appears once at start.
        /// labelTest_Click passes false because it has already switched the database itself.
        /// </summary>
        private void initForm(bool StartUp = true, bool ChangeLogin = false)
        {
            try
            {
                // When the settings do not default to the test database, or a login change is
                // requested, the label is refreshed. The database prompt is shown only during
                // startup.
                if (!Properties.Settings.Default.UseTestDB | ChangeLogin)
                {
                    if (StartUp) Connection.ChangeDatabase();
                    setLabelTest();
                }
                // Without a connection string the whole split container is disabled and the rest
                // of initialisation is skipped. The form then offers no search.
                if (Connection.ConnectionString(false).Length == 0)
                {
                    this.splitContainerMain.Enabled = false;
                    return;
                }

                this.checkBoxSynonyms.Checked = Properties.Settings.Default.IncludeSynonyms;
                this.checkBoxHierarchy.Checked = Properties.Settings.Default.IncludeHierarchy;

                // The module name is set before the workbench directory is copied with the
                // "Karten" subdirectory.
                List<string> dirs = new List<string>();
                DiversityWorkbench.Settings.ModuleName = "IxreZa";
                dirs.Add("Karten");
                DiversityWorkbench.WorkbenchResources.WorkbenchDirectory.CopyWorkbenchDirectory(dirs);
                
                this.setTitle();

                // The project list is bound with ProjectID as the value.
                // comboBoxProject_SelectionChangeCommitted reads that column from the selected
                // row.
                this.comboBoxProject.DataSource = Connection.dtProjectList();
                this.comboBoxProject.DisplayMember = "Project";
                this.comboBoxProject.ValueMember = "ProjectID";
                // SelectedProject -1 means no project index was stored. With one project, index 0
                // is chosen. Otherwise the row whose ProjectID equals Connection.StartProjectID()
                // is used. Example: rows with IDs 5, 7 and 9 and a start ID of "7" give index 1.
                // If nothing matches, the value stays -1.
                if (Properties.Settings.Default.SelectedProject == -1
                    && Connection.dtProjectList().Rows.Count > 0)
                {
                    if (Connection.dtProjectList().Rows.Count == 1)
                    {
                        Properties.Settings.Default.SelectedProject = 0;
                    }
                    else
                    {
                        string ProjectID = Connection.StartProjectID();
                        for (int i = 0; i < Connection.dtProjectList().Rows.Count; i++)
                        {
                            if (Connection.dtProjectList().Rows[i]["ProjectID"].ToString() == ProjectID)
                            {
                                Properties.Settings.Default.SelectedProject = i;
                                break;
                            }
                        }
                    }
                }
                // The check also passes for -1 with any row count, which leaves the combo box
                // without a selection. Setting SelectedIndex in code does not raise
                // SelectionChangeCommitted, so the handler is called directly to push the project
                // into Connection.
                if (Connection.dtProjectList().Rows.Count > Properties.Settings.Default.SelectedProject)
                {
                    this.comboBoxProject.SelectedIndex = Properties.Settings.Default.SelectedProject;
                    if (Properties.Settings.Default.SelectedProject > -1)
                    {
                        this.comboBoxProject_SelectionChangeCommitted(null, null);
                    }
                }

                // This runs after the project has been applied, because Connection.IsReadOnly() is
                // checked again whenever the project changes.
                this.setReadOnlyForControls();

                // Only the Administrator or db_owner role sees the maintenance, timeout and login
                // buttons and the status-responsible controls.
                if (Connection.DatabaseRoles().Contains("Administrator") || Connection.DatabaseRoles().Contains("db_owner"))
                {
                    this.buttonWartung.Visible = true;
                    this.buttonTimeout.Visible = true;
                    setStatusResponsibleVisibility(true);
                    this.buttonLogins.Visible = true;
                }
                else
                {
                    this.buttonWartung.Visible = false;
                    this.buttonTimeout.Visible = false;
                    setStatusResponsibleVisibility(false);
                    this.buttonLogins.Visible = false;
                }
                if (Connection.DatabaseRoles().Contains("Exporter") || Connection.DatabaseRoles().Contains("db_owner"))
                {
                    this.buttonCYLAVAN.Visible = false;
                }
                else
                {
                    this.buttonCYLAVAN.Visible = false;
                }

                // 8 is treated as the untouched default, and only other sizes trigger a rescale.
                // Setting the spinner may raise numericUpDownFontSize_ValueChanged, which stores
                // the size again and repeats the scaling.
                if (Properties.Settings.Default.FontSize != 8F)
                {
                    this.initFontSize();
                    this.numericUpDownFontSize.Value = (decimal)Properties.Settings.Default.FontSize;
                }
                // The identifier for new identifications defaults to the connected user name.
                this.textBoxNewIdentifier.Text = Connection.UserName();
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown. The form stays open with whatever had been set
                // up before the error.
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                MessageBox.Show(ex.Message);
            }
        }


        private void FormIxreZa_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The checkbox states and project index are saved. The login is saved only when it differs
        /// from the stored one and is not empty. Save comes last so every assignment is persisted.
        /// </summary>
        private void FormIxreZa_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.IncludeSynonyms = this.checkBoxSynonyms.Checked;
            Properties.Settings.Default.IncludeHierarchy = this.checkBoxHierarchy.Checked;
            Properties.Settings.Default.SelectedProject = this.comboBoxProject.SelectedIndex;
            if (Properties.Settings.Default.Login != Connection.Login() && Connection.Login().Length > 0) Properties.Settings.Default.Login = Connection.Login();
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// A read-only connection disables both editing group boxes and the copy, maintenance,
        /// qualifier and start buttons. The same rule applies again after every project change.
        /// </summary>
        private void setReadOnlyForControls()
        {
            this.groupBoxNeueBestimmung.Enabled = !Connection.IsReadOnly();
            this.groupBoxNeuerStatus.Enabled = !Connection.IsReadOnly();
            this.buttonDatensatzKopieren.Enabled = !Connection.IsReadOnly();
            this.buttonWartung.Enabled = !Connection.IsReadOnly();
            this.buttonQualifier.Enabled = !Connection.IsReadOnly();
            this.buttonStartDC.Enabled = !Connection.IsReadOnly();
        }

        /// <summary>
        /// The form is re-initialised only if Connection.ChangeDatabase() reports a switch.
        /// StartUp=false keeps initForm from asking for the database a second time.
        /// </summary>
        private void labelTest_Click(object sender, EventArgs e)
        {
            if (Connection.ChangeDatabase())
            {
                this.initForm(false);
                setLabelTest();
            }
        }

        /// <summary>
        /// The label depends only on whether the database name ends with "Test". The red/pink style
        /// marks the test database and green marks any other. The tooltip names the opposite
        /// database as the click target.
        /// </summary>
        private void setLabelTest()
        {
            if (Connection.Database().EndsWith("Test"))
            {
                this.labelTest.Text = "Test-Datenbank";
                this.labelTest.ForeColor = Color.Red;
                this.labelTest.BackColor = Color.Pink;
                this.toolTip.SetToolTip(this.labelTest, "Auf Produktiv-Datenbank wechseln");
            }
            else
            {
                this.labelTest.Text = "IxreZa";
                this.labelTest.ForeColor = Color.DarkGreen;
                this.labelTest.BackColor = Color.LightGreen;
                this.toolTip.SetToolTip(this.labelTest, "Auf Test-Datenbank wechseln");
            }
        }

        /// <summary>
        /// The title is rebuilt from Connection on every call, so it has to be called again after a
        /// project or database change.
        /// </summary>
        private void setTitle() { this.Text = "IxreZa-Editor" + "   DB: " + Connection.Database() + "   Benutzer: " + Connection.UserName() + "   Projekt: " + Connection.Project() + "   Version: " + Application.ProductVersion; }

        /// <summary>
        /// Opens the literature entry linked to the shown record. This needs at least one reference
        /// row with a non-null ReferenceURI, and only the first row is used.
        /// </summary>
        private void buttonSpecimenReference_Click(object sender, EventArgs e)
        {
            if (this.dataSetFund.CollectionSpecimenReference.Rows.Count > 0 && !this.dataSetFund.CollectionSpecimenReference.Rows[0]["ReferenceURI"].Equals(DBNull.Value))
            {
                // The same server and credentials are reused by swapping either collection catalog
                // name for the references catalog. If neither name is in the string, it is passed
                // on unchanged.
                string ConnectionString = Connection.ConnectionString(false).Replace("Initial Catalog=DiversityCollection_IxreZaTest;", "Initial Catalog=DiversityReferences_IxreZa;").Replace("Initial Catalog=DiversityCollection_IxreZa;", "Initial Catalog=DiversityReferences_IxreZa;");
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                DiversityWorkbench.ServerConnection serverConnection = new DiversityWorkbench.ServerConnection(ConnectionString);
                DiversityWorkbench.Reference reference = new DiversityWorkbench.Reference(serverConnection);
                string URI = this.dataSetFund.CollectionSpecimenReference.Rows[0]["ReferenceURI"].ToString();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // An empty URI opens no dialog.
                if (URI.Length > 0)
                {
                    DiversityWorkbench.Forms.FormRemoteQuery f = new DiversityWorkbench.Forms.FormRemoteQuery(URI, reference);
                    f.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The setting is stored as an int, so a fractional spinner value is truncated: 9.5 becomes
        /// 9. All controls are then rescaled.
        /// </summary>
        private void numericUpDownFontSize_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.FontSize = (int)this.numericUpDownFontSize.Value;
            this.initFontSize();
        }

        /// <summary>
        /// Called with null, it walks the form's top-level controls. Otherwise it gives the control
        /// a new font with the same family and style at the stored size, then recurses into its
        /// children. A stored 8 becomes 8.25, the usual default size.
        /// </summary>
        private void initFontSize(Control C = null)
        {
            if (C != null)
            {
                try
                {
                    Font F_old = C.Font;
                    float FontSize = Properties.Settings.Default.FontSize;
                    if (FontSize == 8F) FontSize = 8.25F;
                    else if (FontSize > 8F && C == null)
                    {
                        this.Width = (this.Width * (int)FontSize) / 8 + ((int)FontSize * 2);
                        this.Height = (this.Height * (int)FontSize) / 8 + ((int)FontSize * 2);
                    }
                    C.Font = new Font(F_old.FontFamily, FontSize, F_old.Style);
                }
                catch (Exception ex)
                {
                    // A failed font change is only logged. The loop below still reaches this
                    // control's children.
                    DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                }
                foreach (Control c in C.Controls)
                {
                    initFontSize(c);
                }
            }
            else
            {
                foreach (Control c in this.Controls)
                {
                    initFontSize(c);
                }
            }
        }

        #endregion
        #region Menu

        /// <summary>
        /// The list is queried each time it drops down, filtered by the text typed so far. A query
        /// with no rows leaves the previous list bound. Suchen reads the URI from the selected row
        /// by position 1, not by column name.
        /// </summary>
        private void comboBoxTaxon_DropDown(object sender, EventArgs e)
        {
            DataTable dt = Connection.Taxa(this.comboBoxTaxon.Text);
            if (dt.Rows.Count > 0)
            {
                this.comboBoxTaxon.DataSource = dt;
                this.comboBoxTaxon.DisplayMember = "TaxonName";
                this.comboBoxTaxon.ValueMember = "NameURI";
            }
        }

        /// <summary>
        /// TK values are loaded once per project. comboBoxProject_SelectionChangeCommitted sets
        /// DataSource to null so the list is loaded again for the new project. "-1" from
        /// Connection.ProjectID() means no project is set.
        /// </summary>
        private void comboBoxTK_DropDown(object sender, EventArgs e)
        {
            if (Connection.ProjectID() == "-1")
            {
                MessageBox.Show("Bitte ein Projekt auswählen");
                return;
            }
            if (this.comboBoxTK.DataSource == null)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.comboBoxTK.DataSource = Connection.dtTkList();
                this.comboBoxTK.DisplayMember = "TK";
                this.comboBoxTK.ValueMember = "TK";
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void comboBoxTaxon_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ResetFund();
        }

        private void comboBoxProject_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // If ProjectID does not parse, nothing changes. This handler is also called with null
            // arguments from initForm and does not use them.
            if (int.TryParse(((DataRowView)this.comboBoxProject.SelectedItem)["ProjectID"].ToString(), out int ProjectID))
            {
                Connection.setProjectID(ProjectID);
                setReadOnlyForControls();
                setTitle();
                // The TK list is dropped here so the next dropdown reloads it for the new project.
                this.comboBoxTK.DataSource = null;
                ResetFund();
            }
        }

        private void comboBoxTK_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ResetFund();
        }

        private void checkBoxSynonyms_CheckedChanged(object sender, EventArgs e)
        {
            ResetFund();
        }

        private void checkBoxHierarchy_CheckedChanged(object sender, EventArgs e)
        {
            ResetFund();
        }

        /// <summary>
        /// Status values are loaded once. The query returns a blank row with a null value, the
        /// results of analysis 2, and a "MISSING" row that is also null. Ordering by AnalysisResult
        /// puts the null rows first. Suchen passes the display text, not the value, so "MISSING"
        /// can be told apart from the blank row.
        /// </summary>
        private void comboBoxStatus_DropDown(object sender, EventArgs e)
        {
            if (this.comboBoxStatus.DataSource == null)
            {
                DataTable dt = new DataTable();
                System.Data.SqlClient.SqlDataAdapter a = new System.Data.SqlClient.SqlDataAdapter("SELECT NULL AS AnalysisResult, NULL AS DisplayText UNION SELECT  AnalysisResult, DisplayText FROM AnalysisResult WHERE(AnalysisID = 2) UNION SELECT NULL AS AnalysisResult, 'MISSING' AS DisplayText ORDER BY AnalysisResult",
                    Connection.ConnectionString(false));
                a.Fill(dt);
                this.comboBoxStatus.DataSource = dt;
                this.comboBoxStatus.DisplayMember = "DisplayText";
                this.comboBoxStatus.ValueMember = "AnalysisResult";
            }
        }

        private void comboBoxStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ResetFund();
        }

        /// <summary>
        /// Shared reset for every filter change. It clears the dataset, detail fields, hit list and
        /// count label. Search is enabled only when both a project and a taxon are selected.
        /// </summary>
        private void ResetFund()
        {
            this.dataSetFund.Clear();
            this.ClearFund();
            this.listBoxTaxa.DataSource = null;
            this.groupBoxDetails.Text = "Fund";
            if (this.comboBoxProject.SelectedIndex > -1 && this.comboBoxTaxon.SelectedIndex > -1) this.buttonSuche.Enabled = true;
            else this.buttonSuche.Enabled = false;
            this.labelResult.Text = "";
        }

        /// <summary>
        /// A typed taxon text that was not picked from the list is rejected, because Suchen needs
        /// the selected row's URI.
        /// </summary>
        private void buttonSuche_Click(object sender, EventArgs e)
        {
            if (this.comboBoxTaxon.SelectedItem == null)
            {
                MessageBox.Show("Bitte ein Taxon aus der Liste wählen");
                return;
            }

            this.Suchen(false);
        }

        #endregion

        #region Functions

        /// <summary>
        /// With FundAnzeigen true, the record selected before the reload is looked up by
        /// IdentificationUnitID and selected again afterwards. Its ID is read before the list is
        /// cleared.
        /// </summary>
        private void Suchen(bool FundAnzeigen = false)
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;

                int IdentificationUnitID = -1;
                if (FundAnzeigen)
                    int.TryParse(((DataRowView)listBoxTaxa.SelectedItem)["IdentificationUnitID"].ToString(), out IdentificationUnitID);

                dataSetFund.Clear();
                this.ClearFund();
                groupBoxDetails.Text = "Fund";

                DataRowView drv = (DataRowView)comboBoxTaxon.SelectedItem;
                // The old list position, used as a fallback if the record is not found again.
                int i = listBoxTaxa.SelectedIndex;

                // The URI set is built in up to four passes. Hierarchy only adds sub-taxa.
                // Synonyms only adds synonyms of every URI. With both, the order is sub-taxa,
                // synonyms, sub-taxa of all, then synonyms again. Example: A has sub-taxon B and
                // synonym S, S has sub-taxon C, and C has synonym D. The result is [A,B], then
                // [A,B,S], then [A,B,S,C], then [A,B,S,C,D].
                _TaxaURIs = new List<string>();
                _TaxaURIs.Add(drv[1].ToString());
                if (checkBoxHierarchy.Checked)
                {
                    foreach (KeyValuePair<string, string> subTaxon in Taxon.SubTaxa(drv[1].ToString()))
                    {
                        if (!_TaxaURIs.Contains(subTaxon.Key))
                            _TaxaURIs.Add(subTaxon.Key);
                    }
                }
                if (checkBoxSynonyms.Checked)
                {
                    // Synonyms go into a separate list first. Adding to _TaxaURIs while the
                    // foreach enumerates it would throw.
                    List<string> TaxaURIsForSynonyms = new List<string>();
                    foreach (string taxonURI in _TaxaURIs)
                    {
                        foreach (KeyValuePair<string, string> synonym in Taxon.Synonyms(taxonURI))
                        {
                            if (!TaxaURIsForSynonyms.Contains(synonym.Key))
                                TaxaURIsForSynonyms.Add(synonym.Key);
                        }
                    }
                    foreach (string taxonURI in TaxaURIsForSynonyms)
                    {
                        if (!_TaxaURIs.Contains(taxonURI))
                            _TaxaURIs.Add(taxonURI);
                    }
                }
                if (checkBoxHierarchy.Checked && checkBoxSynonyms.Checked)
                {
                    // This pass checks only against _TaxaURIs, so the temporary list can hold
                    // duplicates. The merge below drops them.
                    List<string> TaxaURIsForSubTaxa = new List<string>();
                    foreach (string taxonURI in _TaxaURIs)
                    {
                        foreach (KeyValuePair<string, string> subTaxon in Taxon.SubTaxa(taxonURI))
                        {
                            if (!_TaxaURIs.Contains(subTaxon.Key))
                                TaxaURIsForSubTaxa.Add(subTaxon.Key);
                        }
                    }
                    foreach (string taxonURI in TaxaURIsForSubTaxa)
                    {
                        if (!_TaxaURIs.Contains(taxonURI))
                            _TaxaURIs.Add(taxonURI);
                    }
                    List<string> TaxaURIsForSynonyms = new List<string>();
                    foreach (string taxonURI in _TaxaURIs)
                    {
                        foreach (KeyValuePair<string, string> synonym in Taxon.Synonyms(taxonURI))
                        {
                            if (!TaxaURIsForSynonyms.Contains(synonym.Key))
                                TaxaURIsForSynonyms.Add(synonym.Key);
                        }
                    }
                    foreach (string taxonURI in TaxaURIsForSynonyms)
                    {
                        if (!_TaxaURIs.Contains(taxonURI))
                            _TaxaURIs.Add(taxonURI);
                    }
                }
                // The TK and status filters are passed as the visible combo box texts.
                DataTable dtTaxa = Connection.Funde(_TaxaURIs, comboBoxTK.Text, comboBoxStatus.Text);
                // Results are bound only when the query returns a table with columns. The label
                // takes the plural "e" unless there is exactly one hit: 1 gives "1 Fund", while 0
                // or 3 give "0 Funde" or "3 Funde". The map button is enabled only for a bound
                // result.
                if (dtTaxa != null && dtTaxa.Columns.Count > 0)
                {
                    listBoxTaxa.DataSource = dtTaxa;
                    listBoxTaxa.DisplayMember = "DisplayText";
                    listBoxTaxa.ValueMember = "IdentificationUnitID";
                    labelResult.Text = dtTaxa.Rows.Count.ToString() + " Fund";
                    if (dtTaxa.Rows.Count != 1) labelResult.Text += "e";
                    buttonSpreadsheetMap.Enabled = true;
                }
                else buttonSpreadsheetMap.Enabled = false;
                // Search stays disabled until a filter change calls ResetFund, so the same query
                // is not repeated.
                buttonSuche.Enabled = false;

                bool FundFound = false;
                if (FundAnzeigen)
                {
                    // The selection is cleared before matching by ID. If the record is gone, the
                    // previous index is reused when it is still within range.
                    listBoxTaxa.SelectedIndex = -1;
                    for (int t = 0; t < dtTaxa.Rows.Count; t++)
                    {
                        if (dtTaxa.Rows[t]["IdentificationUnitID"].ToString() == IdentificationUnitID.ToString())
                        {
                            listBoxTaxa.SelectedIndex = t;
                            FundFound = true;
                            break;
                        }
                    }
                    if (!FundFound)
                    {
                        if (i < listBoxTaxa.Items.Count)
                            listBoxTaxa.SelectedIndex = i;
                    }
                }                
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            // The cursor reset sits outside the try block, so it also runs after an error has been
            // shown.
            Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion
    }
}
