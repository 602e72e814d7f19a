using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxreZa
{
    public partial class FormIxreZa : Form
    {
        /// <summary>
        /// Designer-built layout; controls are placed by TableLayoutPanel cell and span, so edit
        /// cells together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormIxreZa));
            this.labelTaxon = new Label();
            this.comboBoxTaxon = new ComboBox();
            this.checkBoxSynonyms = new CheckBox();
            this.listBoxTaxa = new ListBox();
            this.splitContainerMain = new SplitContainer();
            this.tableLayoutPanelSuche = new TableLayoutPanel();
            this.buttonInfo = new Button();
            this.buttonSuche = new Button();
            this.labelProject = new Label();
            this.comboBoxProject = new ComboBox();
            this.labelTK = new Label();
            this.comboBoxTK = new ComboBox();
            this.labelResult = new Label();
            this.checkBoxHierarchy = new CheckBox();
            this.labelStatus = new Label();
            this.comboBoxStatus = new ComboBox();
            this.labelTest = new Label();
            this.buttonSippen = new Button();
            this.buttonWartung = new Button();
            this.buttonSpreadsheetMap = new Button();
            this.buttonMapColor = new Button();
            this.buttonMapLegende = new Button();
            this.buttonExportTaxa = new Button();
            this.numericUpDownFontSize = new NumericUpDown();
            this.buttonLiteratur = new Button();
            this.buttonExportSuche = new Button();
            this.buttonExportSql = new Button();
            this.buttonTimeout = new Button();
            this.buttonSQL = new Button();
            this.buttonLogin = new Button();
            this.buttonCYLAVAN = new Button();
            this.buttonLogins = new Button();
            this.buttonMapTaxonAnalysis = new Button();
            this.tableLayoutPanelDaten = new TableLayoutPanel();
            this.groupBoxDetails = new GroupBox();
            this.tableLayoutPanelDetails = new TableLayoutPanel();
            this.labelLocality = new Label();
            this.textBoxLocality = new TextBox();
            this.collectionEventBindingSource = new BindingSource(this.components);
            this.dataSetFund = new DataSetFund();
            this.labelHabitat = new Label();
            this.textBoxHabitat = new TextBox();
            this.textBoxDatumBis = new TextBox();
            this.buttonStartDC = new Button();
            this.labelDatumBis = new Label();
            this.labelDatum = new Label();
            this.textBoxDatumVon = new TextBox();
            this.labelQuelle = new Label();
            this.textBoxQuelle = new TextBox();
            this.collectionSpecimenBindingSource = new BindingSource(this.components);
            this.labelReference = new Label();
            this.textBoxReference = new TextBox();
            this.collectionSpecimenReferenceBindingSource = new BindingSource(this.components);
            this.labelNotes = new Label();
            this.textBoxNotes = new TextBox();
            this.lastIdentificationBindingSource = new BindingSource(this.components);
            this.labelSammlung = new Label();
            this.textBoxSammlung = new TextBox();
            this.collectionBindingSource = new BindingSource(this.components);
            this.labelIdent1 = new Label();
            this.textBoxIdent1 = new TextBox();
            this.identificationBindingSource = new BindingSource(this.components);
            this.labelLastIdent = new Label();
            this.textBoxLastIdent = new TextBox();
            this.textBoxIdentificationNotes = new TextBox();
            this.labelLetzteBestimmung = new Label();
            this.textBoxIdent1Det = new TextBox();
            this.textBoxLastIdentDet = new TextBox();
            this.labelIdent1Responible = new Label();
            this.textBoxUnitID = new TextBox();
            this.linkLabelLinkToBiB = new LinkLabel();
            this.labelCollector = new Label();
            this.listBoxFinder = new ListBox();
            this.collectionAgentBindingSource = new BindingSource(this.components);
            this.labelEventNumber = new Label();
            this.textBoxEventNumber = new TextBox();
            this.labelLocationAccuracy = new Label();
            this.textBoxLocationAccuracy = new TextBox();
            this.collectionEventLocalisationBindingSource = new BindingSource(this.components);
            this.buttonSpecimenReference = new Button();
            this.labelNotes2 = new Label();
            this.labelIdent1_b = new Label();
            this.labelLastIdent_b = new Label();
            this.labelToponym = new Label();
            this.textBoxToponym = new TextBox();
            this.collectionEventLocalisationToponymBindingSource = new BindingSource(this.components);
            this.buttonDataWithhold = new Button();
            this.labelDataWithhold = new Label();
            this.labelQualifier = new Label();
            this.textBoxQualifier = new TextBox();
            this.buttonQualifier = new Button();
            this.groupBoxStatus = new GroupBox();
            this.tableLayoutPanelStatus = new TableLayoutPanel();
            this.labelStatus1 = new Label();
            this.textBoxStatus1 = new TextBox();
            this.identificationUnitAnalysis1BindingSource = new BindingSource(this.components);
            this.labelAnmerkAktStatus = new Label();
            this.textBoxAnmerkAktStatus = new TextBox();
            this.identificationUnitAnalysisBindingSource = new BindingSource(this.components);
            this.labelStatusResponsible = new Label();
            this.textBoxStatusResponsible1 = new TextBox();
            this.textBoxLastStatus = new TextBox();
            this.textBoxLastStatusResponsible = new TextBox();
            this.labelLastStatus = new Label();
            this.groupBoxNeueBestimmung = new GroupBox();
            this.tableLayoutPanelNeueBestimmung = new TableLayoutPanel();
            this.buttonNewIdent = new Button();
            this.labelNewIdentNotes = new Label();
            this.textBoxNewIdentNotes = new TextBox();
            this.comboBoxNewIdent = new ComboBox();
            this.buttonNewIdentForAll = new Button();
            this.labelNewIdentifier = new Label();
            this.textBoxNewIdentifier = new TextBox();
            this.groupBoxNeuerStatus = new GroupBox();
            this.tableLayoutPanelNeuerStatus = new TableLayoutPanel();
            this.buttonStatusNeu = new Button();
            this.labelStatusNeuNotes = new Label();
            this.textBoxStatusNeuNotes = new TextBox();
            this.comboBoxStatusNeu = new ComboBox();
            this.buttonStatusNeuAlle = new Button();
            this.labelStatusNeuResponsible = new Label();
            this.comboBoxStatusNeuResponsible = new ComboBox();
            this.groupBoxFalscheBestimmungKorrigieren = new GroupBox();
            this.tableLayoutPanelFalscheBestimmungKorrigieren = new TableLayoutPanel();
            this.comboBoxFalscheBestimmungKorrigierenBestimmung = new ComboBox();
            this.comboBoxFalscheBestimmungKorrigierenStatus = new ComboBox();
            this.labelFalscheBestimmungKorrigierenBestimmung = new Label();
            this.labelFalscheBestimmungKorrigierenStatus = new Label();
            this.labelFalscheBestimmungKorrigierenAnmerkung = new Label();
            this.textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung = new TextBox();
            this.textBoxAnmerkungStatus = new TextBox();
            this.buttonFalscheBestimmungKorrigierenEintragen = new Button();
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte = new Button();
            this.buttonDatensatzKopieren = new Button();
            this.toolTip = new ToolTip(this.components);
            this.collectionEventTableAdapter = new IxreZa.DataSetFundTableAdapters.CollectionEventTableAdapter();
            this.collectionAgentTableAdapter = new IxreZa.DataSetFundTableAdapters.CollectionAgentTableAdapter();
            this.collectionSpecimenTableAdapter = new IxreZa.DataSetFundTableAdapters.CollectionSpecimenTableAdapter();
            this.lastIdentificationTableAdapter = new IxreZa.DataSetFundTableAdapters.LastIdentificationTableAdapter();
            this.identificationTableAdapter = new IxreZa.DataSetFundTableAdapters.IdentificationTableAdapter();
            this.collectionTableAdapter = new IxreZa.DataSetFundTableAdapters.CollectionTableAdapter();
            this.identificationUnitAnalysis1TableAdapter = new IxreZa.DataSetFundTableAdapters.IdentificationUnitAnalysis1TableAdapter();
            this.identificationUnitAnalysisTableAdapter = new IxreZa.DataSetFundTableAdapters.IdentificationUnitAnalysisTableAdapter();
            this.collectionEventLocalisationTableAdapter = new IxreZa.DataSetFundTableAdapters.CollectionEventLocalisationTableAdapter();
            this.collectionSpecimenReferenceTableAdapter = new IxreZa.DataSetFundTableAdapters.CollectionSpecimenReferenceTableAdapter();
            this.collectionEventLocalisationToponymTableAdapter = new IxreZa.DataSetFundTableAdapters.CollectionEventLocalisationToponymTableAdapter();
            this.buttonSqlReset = new Button();
            ((ISupportInitialize)this.splitContainerMain).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.tableLayoutPanelSuche.SuspendLayout();
            ((ISupportInitialize)this.numericUpDownFontSize).BeginInit();
            this.tableLayoutPanelDaten.SuspendLayout();
            this.groupBoxDetails.SuspendLayout();
            this.tableLayoutPanelDetails.SuspendLayout();
            ((ISupportInitialize)this.collectionEventBindingSource).BeginInit();
            ((ISupportInitialize)this.dataSetFund).BeginInit();
            ((ISupportInitialize)this.collectionSpecimenBindingSource).BeginInit();
            ((ISupportInitialize)this.collectionSpecimenReferenceBindingSource).BeginInit();
            ((ISupportInitialize)this.lastIdentificationBindingSource).BeginInit();
            ((ISupportInitialize)this.collectionBindingSource).BeginInit();
            ((ISupportInitialize)this.identificationBindingSource).BeginInit();
            ((ISupportInitialize)this.collectionAgentBindingSource).BeginInit();
            ((ISupportInitialize)this.collectionEventLocalisationBindingSource).BeginInit();
            ((ISupportInitialize)this.collectionEventLocalisationToponymBindingSource).BeginInit();
            this.groupBoxStatus.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            ((ISupportInitialize)this.identificationUnitAnalysis1BindingSource).BeginInit();
            ((ISupportInitialize)this.identificationUnitAnalysisBindingSource).BeginInit();
            this.groupBoxNeueBestimmung.SuspendLayout();
            this.tableLayoutPanelNeueBestimmung.SuspendLayout();
            this.groupBoxNeuerStatus.SuspendLayout();
            this.tableLayoutPanelNeuerStatus.SuspendLayout();
            this.groupBoxFalscheBestimmungKorrigieren.SuspendLayout();
            this.tableLayoutPanelFalscheBestimmungKorrigieren.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTaxon
            // 
            this.labelTaxon.AutoSize = true;
            this.tableLayoutPanelSuche.SetColumnSpan(this.labelTaxon, 3);
            this.labelTaxon.Dock = DockStyle.Fill;
            this.labelTaxon.Location = new Point(3, 64);
            this.labelTaxon.Margin = new Padding(3, 5, 0, 5);
            this.labelTaxon.Name = "labelTaxon";
            this.labelTaxon.Size = new Size(68, 17);
            this.labelTaxon.TabIndex = 0;
            this.labelTaxon.Text = "Taxon:";
            this.labelTaxon.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxTaxon
            // 
            this.tableLayoutPanelSuche.SetColumnSpan(this.comboBoxTaxon, 4);
            this.comboBoxTaxon.Dock = DockStyle.Fill;
            this.comboBoxTaxon.FormattingEnabled = true;
            this.comboBoxTaxon.Location = new Point(71, 62);
            this.comboBoxTaxon.Margin = new Padding(0, 3, 3, 3);
            this.comboBoxTaxon.Name = "comboBoxTaxon";
            this.comboBoxTaxon.Size = new Size(181, 21);
            this.comboBoxTaxon.TabIndex = 1;
            this.toolTip.SetToolTip(this.comboBoxTaxon, "Bitte die ersten Zeichen des taxonomischen Namens eingeben und dann aus der Liste den Namen auswählen (sie können als Platzhalter das %-Zeichen verwenden)");
            this.comboBoxTaxon.DropDown += new EventHandler(this.comboBoxTaxon_DropDown);
            this.comboBoxTaxon.SelectionChangeCommitted += new EventHandler(this.comboBoxTaxon_SelectionChangeCommitted);
            // 
            // checkBoxSynonyms
            // 
            this.checkBoxSynonyms.AutoSize = true;
            this.tableLayoutPanelSuche.SetColumnSpan(this.checkBoxSynonyms, 7);
            this.checkBoxSynonyms.Dock = DockStyle.Fill;
            this.checkBoxSynonyms.Location = new Point(3, 89);
            this.checkBoxSynonyms.Name = "checkBoxSynonyms";
            this.checkBoxSynonyms.Size = new Size(249, 17);
            this.checkBoxSynonyms.TabIndex = 2;
            this.checkBoxSynonyms.Text = "Synonyme einschliessen";
            this.toolTip.SetToolTip(this.checkBoxSynonyms, "Hiermit werden alle Synonyme des gewählten Taxons eingeschlossen");
            this.checkBoxSynonyms.UseVisualStyleBackColor = true;
            this.checkBoxSynonyms.CheckedChanged += new EventHandler(this.checkBoxSynonyms_CheckedChanged);
            // 
            // listBoxTaxa
            // 
            this.tableLayoutPanelSuche.SetColumnSpan(this.listBoxTaxa, 7);
            this.listBoxTaxa.Dock = DockStyle.Fill;
            this.listBoxTaxa.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listBoxTaxa.FormattingEnabled = true;
            this.listBoxTaxa.IntegralHeight = false;
            this.listBoxTaxa.Location = new Point(3, 218);
            this.listBoxTaxa.Name = "listBoxTaxa";
            this.listBoxTaxa.SelectionMode = SelectionMode.MultiExtended;
            this.listBoxTaxa.Size = new Size(249, 338);
            this.listBoxTaxa.TabIndex = 4;
            this.toolTip.SetToolTip(this.listBoxTaxa, "Liste der Funde");
            this.listBoxTaxa.SelectedIndexChanged += new EventHandler(this.listBoxTaxa_SelectedIndexChanged);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = DockStyle.Fill;
            this.splitContainerMain.Location = new Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Panel1.Controls.Add(this.tableLayoutPanelSuche);
            this.splitContainerMain.Panel1MinSize = 200;
            this.splitContainerMain.Panel2.Controls.Add(this.tableLayoutPanelDaten);
            this.splitContainerMain.Panel2MinSize = 570;
            this.splitContainerMain.Size = new Size(838, 779);
            this.splitContainerMain.SplitterDistance = 255;
            this.splitContainerMain.TabIndex = 9;
            // 
            // tableLayoutPanelSuche
            // 
            this.tableLayoutPanelSuche.ColumnCount = 7;
            this.tableLayoutPanelSuche.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelSuche.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelSuche.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelSuche.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelSuche.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanelSuche.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanelSuche.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            this.tableLayoutPanelSuche.Controls.Add(this.buttonInfo, 0, 0);
            this.tableLayoutPanelSuche.Controls.Add(this.checkBoxSynonyms, 0, 3);
            this.tableLayoutPanelSuche.Controls.Add(this.listBoxTaxa, 0, 8);
            this.tableLayoutPanelSuche.Controls.Add(this.comboBoxTaxon, 3, 2);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonSuche, 0, 7);
            this.tableLayoutPanelSuche.Controls.Add(this.labelTaxon, 0, 2);
            this.tableLayoutPanelSuche.Controls.Add(this.labelProject, 0, 1);
            this.tableLayoutPanelSuche.Controls.Add(this.comboBoxProject, 3, 1);
            this.tableLayoutPanelSuche.Controls.Add(this.labelTK, 0, 5);
            this.tableLayoutPanelSuche.Controls.Add(this.comboBoxTK, 3, 5);
            this.tableLayoutPanelSuche.Controls.Add(this.labelResult, 0, 9);
            this.tableLayoutPanelSuche.Controls.Add(this.checkBoxHierarchy, 0, 4);
            this.tableLayoutPanelSuche.Controls.Add(this.labelStatus, 0, 6);
            this.tableLayoutPanelSuche.Controls.Add(this.comboBoxStatus, 3, 6);
            this.tableLayoutPanelSuche.Controls.Add(this.labelTest, 3, 0);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonSippen, 0, 12);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonWartung, 0, 15);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonSpreadsheetMap, 0, 11);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonMapColor, 6, 11);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonMapLegende, 5, 11);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonExportTaxa, 0, 13);
            this.tableLayoutPanelSuche.Controls.Add(this.numericUpDownFontSize, 5, 0);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonLiteratur, 0, 14);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonExportSuche, 0, 10);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonExportSql, 6, 10);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonTimeout, 6, 15);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonSQL, 4, 10);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonLogin, 2, 0);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonCYLAVAN, 0, 16);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonLogins, 1, 0);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonMapTaxonAnalysis, 4, 11);
            this.tableLayoutPanelSuche.Controls.Add(this.buttonSqlReset, 5, 10);
            this.tableLayoutPanelSuche.Dock = DockStyle.Fill;
            this.tableLayoutPanelSuche.Location = new Point(0, 0);
            this.tableLayoutPanelSuche.Name = "tableLayoutPanelSuche";
            this.tableLayoutPanelSuche.RowCount = 17;
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelSuche.Size = new Size(255, 779);
            this.tableLayoutPanelSuche.TabIndex = 0;
            // 
            // buttonInfo
            // 
            this.buttonInfo.Dock = DockStyle.Fill;
            this.buttonInfo.FlatAppearance.BorderSize = 0;
            this.buttonInfo.FlatStyle = FlatStyle.Flat;
            this.buttonInfo.Image = ((Image)(resources.GetObject("buttonInfo.Image")));
            this.buttonInfo.Location = new Point(0, 0);
            this.buttonInfo.Margin = new Padding(0);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new Size(26, 32);
            this.buttonInfo.TabIndex = 1;
            this.toolTip.SetToolTip(this.buttonInfo, "Informationen zum Programm");
            this.buttonInfo.UseVisualStyleBackColor = true;
            this.buttonInfo.Click += new EventHandler(this.buttonInfo_Click);
            // 
            // buttonSuche
            // 
            this.buttonSuche.AutoSize = true;
            this.buttonSuche.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSuche.SetColumnSpan(this.buttonSuche, 7);
            this.buttonSuche.Dock = DockStyle.Fill;
            this.buttonSuche.Enabled = false;
            this.buttonSuche.Image = ((Image)(resources.GetObject("buttonSuche.Image")));
            this.buttonSuche.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonSuche.Location = new Point(3, 189);
            this.buttonSuche.Name = "buttonSuche";
            this.buttonSuche.Size = new Size(249, 23);
            this.buttonSuche.TabIndex = 3;
            this.buttonSuche.Text = "Suche starten";
            this.toolTip.SetToolTip(this.buttonSuche, "Hiermit startet die Suche nach den Funden entsprechend den obigen Angaben");
            this.buttonSuche.UseVisualStyleBackColor = true;
            this.buttonSuche.Click += new EventHandler(this.buttonSuche_Click);
            // 
            // labelProject
            // 
            this.labelProject.AutoSize = true;
            this.tableLayoutPanelSuche.SetColumnSpan(this.labelProject, 3);
            this.labelProject.Dock = DockStyle.Fill;
            this.labelProject.Location = new Point(3, 37);
            this.labelProject.Margin = new Padding(3, 5, 0, 5);
            this.labelProject.Name = "labelProject";
            this.labelProject.Size = new Size(68, 17);
            this.labelProject.TabIndex = 3;
            this.labelProject.Text = "Projekt:";
            this.labelProject.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxProject
            // 
            this.tableLayoutPanelSuche.SetColumnSpan(this.comboBoxProject, 4);
            this.comboBoxProject.Dock = DockStyle.Fill;
            this.comboBoxProject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxProject.FormattingEnabled = true;
            this.comboBoxProject.Location = new Point(71, 35);
            this.comboBoxProject.Margin = new Padding(0, 3, 3, 3);
            this.comboBoxProject.Name = "comboBoxProject";
            this.comboBoxProject.Size = new Size(181, 21);
            this.comboBoxProject.TabIndex = 4;
            this.toolTip.SetToolTip(this.comboBoxProject, "Bitte hier das Projekt auswählen in dem gesucht werden soll");
            this.comboBoxProject.SelectionChangeCommitted += new EventHandler(this.comboBoxProject_SelectionChangeCommitted);
            // 
            // labelTK
            // 
            this.labelTK.AutoSize = true;
            this.tableLayoutPanelSuche.SetColumnSpan(this.labelTK, 3);
            this.labelTK.Dock = DockStyle.Fill;
            this.labelTK.Location = new Point(3, 137);
            this.labelTK.Margin = new Padding(3, 5, 0, 5);
            this.labelTK.Name = "labelTK";
            this.labelTK.Size = new Size(68, 17);
            this.labelTK.TabIndex = 5;
            this.labelTK.Text = "TK:";
            this.labelTK.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxTK
            // 
            this.tableLayoutPanelSuche.SetColumnSpan(this.comboBoxTK, 4);
            this.comboBoxTK.Dock = DockStyle.Fill;
            this.comboBoxTK.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTK.FormattingEnabled = true;
            this.comboBoxTK.Location = new Point(71, 135);
            this.comboBoxTK.Margin = new Padding(0, 3, 3, 3);
            this.comboBoxTK.Name = "comboBoxTK";
            this.comboBoxTK.Size = new Size(181, 21);
            this.comboBoxTK.TabIndex = 6;
            this.toolTip.SetToolTip(this.comboBoxTK, "Falls die Suche auf eine bestimmte TK beschränkt werden soll, diese bitte hier aus der Liste wählen");
            this.comboBoxTK.DropDown += new EventHandler(this.comboBoxTK_DropDown);
            this.comboBoxTK.SelectionChangeCommitted += new EventHandler(this.comboBoxTK_SelectionChangeCommitted);
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.tableLayoutPanelSuche.SetColumnSpan(this.labelResult, 7);
            this.labelResult.Dock = DockStyle.Fill;
            this.labelResult.Location = new Point(3, 559);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new Size(249, 13);
            this.labelResult.TabIndex = 7;
            this.toolTip.SetToolTip(this.labelResult, "Anzahl der Funde");
            // 
            // checkBoxHierarchy
            // 
            this.checkBoxHierarchy.AutoSize = true;
            this.tableLayoutPanelSuche.SetColumnSpan(this.checkBoxHierarchy, 7);
            this.checkBoxHierarchy.Dock = DockStyle.Fill;
            this.checkBoxHierarchy.Location = new Point(3, 112);
            this.checkBoxHierarchy.Name = "checkBoxHierarchy";
            this.checkBoxHierarchy.Size = new Size(249, 17);
            this.checkBoxHierarchy.TabIndex = 8;
            this.checkBoxHierarchy.Text = "Untergeordnete Taxa einschliessen";
            this.toolTip.SetToolTip(this.checkBoxHierarchy, "Hiermit werden untergeordnete Sippen des gewählten Taxons eingeschlossen");
            this.checkBoxHierarchy.UseVisualStyleBackColor = true;
            this.checkBoxHierarchy.CheckedChanged += new EventHandler(this.checkBoxHierarchy_CheckedChanged);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.tableLayoutPanelSuche.SetColumnSpan(this.labelStatus, 3);
            this.labelStatus.Dock = DockStyle.Fill;
            this.labelStatus.Location = new Point(3, 164);
            this.labelStatus.Margin = new Padding(3, 5, 0, 5);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(68, 17);
            this.labelStatus.TabIndex = 9;
            this.labelStatus.Text = "Status:";
            this.labelStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxStatus
            // 
            this.tableLayoutPanelSuche.SetColumnSpan(this.comboBoxStatus, 4);
            this.comboBoxStatus.Dock = DockStyle.Fill;
            this.comboBoxStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Location = new Point(71, 162);
            this.comboBoxStatus.Margin = new Padding(0, 3, 3, 3);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new Size(181, 21);
            this.comboBoxStatus.TabIndex = 10;
            this.toolTip.SetToolTip(this.comboBoxStatus, "Falls die Suche auf einen bestimmten Status beschränkt werden soll, diese bitte hier aus der Liste wählen");
            this.comboBoxStatus.DropDown += new EventHandler(this.comboBoxStatus_DropDown);
            this.comboBoxStatus.SelectionChangeCommitted += new EventHandler(this.comboBoxStatus_SelectionChangeCommitted);
            // 
            // labelTest
            // 
            this.labelTest.AutoSize = true;
            this.labelTest.BackColor = Color.Pink;
            this.labelTest.Dock = DockStyle.Fill;
            this.labelTest.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTest.ForeColor = Color.Red;
            this.labelTest.Location = new Point(71, 3);
            this.labelTest.Margin = new Padding(0, 3, 0, 3);
            this.labelTest.Name = "labelTest";
            this.labelTest.Size = new Size(109, 26);
            this.labelTest.TabIndex = 11;
            this.labelTest.Text = "Test-Datenbank";
            this.labelTest.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.labelTest, "Auf Produktiv-Datenbank wechseln");
            this.labelTest.Click += new EventHandler(this.labelTest_Click);
            // 
            // buttonSippen
            // 
            this.buttonSippen.AutoSize = true;
            this.buttonSippen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSuche.SetColumnSpan(this.buttonSippen, 7);
            this.buttonSippen.Dock = DockStyle.Fill;
            this.buttonSippen.Image = ((Image)(resources.GetObject("buttonSippen.Image")));
            this.buttonSippen.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonSippen.Location = new Point(3, 635);
            this.buttonSippen.Name = "buttonSippen";
            this.buttonSippen.Size = new Size(249, 23);
            this.buttonSippen.TabIndex = 12;
            this.buttonSippen.Text = "Export - Sippen je Quadrant";
            this.buttonSippen.UseVisualStyleBackColor = true;
            this.buttonSippen.Click += new EventHandler(this.buttonSippen_Click);
            // 
            // buttonWartung
            // 
            this.buttonWartung.AutoSize = true;
            this.tableLayoutPanelSuche.SetColumnSpan(this.buttonWartung, 6);
            this.buttonWartung.Dock = DockStyle.Fill;
            this.buttonWartung.Image = ((Image)(resources.GetObject("buttonWartung.Image")));
            this.buttonWartung.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonWartung.Location = new Point(3, 722);
            this.buttonWartung.Name = "buttonWartung";
            this.buttonWartung.Size = new Size(222, 24);
            this.buttonWartung.TabIndex = 13;
            this.buttonWartung.Text = "Wartung";
            this.buttonWartung.UseVisualStyleBackColor = true;
            this.buttonWartung.Visible = false;
            this.buttonWartung.Click += new EventHandler(this.buttonWartung_Click);
            // 
            // buttonSpreadsheetMap
            // 
            this.buttonSpreadsheetMap.AutoSize = true;
            this.buttonSpreadsheetMap.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSuche.SetColumnSpan(this.buttonSpreadsheetMap, 4);
            this.buttonSpreadsheetMap.Dock = DockStyle.Fill;
            this.buttonSpreadsheetMap.Enabled = false;
            this.buttonSpreadsheetMap.Image = ((Image)(resources.GetObject("buttonSpreadsheetMap.Image")));
            this.buttonSpreadsheetMap.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonSpreadsheetMap.Location = new Point(3, 605);
            this.buttonSpreadsheetMap.Margin = new Padding(3, 3, 0, 3);
            this.buttonSpreadsheetMap.Name = "buttonSpreadsheetMap";
            this.buttonSpreadsheetMap.Size = new Size(177, 24);
            this.buttonSpreadsheetMap.TabIndex = 50;
            this.buttonSpreadsheetMap.Text = "Karte";
            this.toolTip.SetToolTip(this.buttonSpreadsheetMap, "Karte anzeigen");
            this.buttonSpreadsheetMap.UseVisualStyleBackColor = true;
            this.buttonSpreadsheetMap.Click += new EventHandler(this.buttonSpreadsheetMap_Click);
            // 
            // buttonMapColor
            // 
            this.buttonMapColor.Dock = DockStyle.Fill;
            this.buttonMapColor.Image = ((Image)(resources.GetObject("buttonMapColor.Image")));
            this.buttonMapColor.Location = new Point(228, 605);
            this.buttonMapColor.Margin = new Padding(0, 3, 3, 3);
            this.buttonMapColor.Name = "buttonMapColor";
            this.buttonMapColor.Size = new Size(24, 24);
            this.buttonMapColor.TabIndex = 51;
            this.buttonMapColor.UseVisualStyleBackColor = true;
            this.buttonMapColor.Click += new EventHandler(this.buttonMapColor_Click);
            // 
            // buttonMapLegende
            // 
            this.buttonMapLegende.Dock = DockStyle.Fill;
            this.buttonMapLegende.Image = ((Image)(resources.GetObject("buttonMapLegende.Image")));
            this.buttonMapLegende.Location = new Point(204, 605);
            this.buttonMapLegende.Margin = new Padding(0, 3, 0, 3);
            this.buttonMapLegende.Name = "buttonMapLegende";
            this.buttonMapLegende.Size = new Size(24, 24);
            this.buttonMapLegende.TabIndex = 52;
            this.toolTip.SetToolTip(this.buttonMapLegende, "Legende zur Karte einblenden");
            this.buttonMapLegende.UseVisualStyleBackColor = true;
            this.buttonMapLegende.Click += new EventHandler(this.buttonMapLegende_Click);
            // 
            // buttonExportTaxa
            // 
            this.buttonExportTaxa.AutoSize = true;
            this.buttonExportTaxa.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSuche.SetColumnSpan(this.buttonExportTaxa, 7);
            this.buttonExportTaxa.Dock = DockStyle.Fill;
            this.buttonExportTaxa.Image = ((Image)(resources.GetObject("buttonExportTaxa.Image")));
            this.buttonExportTaxa.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonExportTaxa.Location = new Point(3, 664);
            this.buttonExportTaxa.Name = "buttonExportTaxa";
            this.buttonExportTaxa.Size = new Size(249, 23);
            this.buttonExportTaxa.TabIndex = 53;
            this.buttonExportTaxa.Text = "Export von Taxa wie in Liste";
            this.buttonExportTaxa.UseVisualStyleBackColor = true;
            this.buttonExportTaxa.Click += new EventHandler(this.buttonExportTaxa_Click);
            // 
            // numericUpDownFontSize
            // 
            this.tableLayoutPanelSuche.SetColumnSpan(this.numericUpDownFontSize, 2);
            this.numericUpDownFontSize.Dock = DockStyle.Fill;
            this.numericUpDownFontSize.Location = new Point(207, 3);
            this.numericUpDownFontSize.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.numericUpDownFontSize.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDownFontSize.Name = "numericUpDownFontSize";
            this.numericUpDownFontSize.ReadOnly = true;
            this.numericUpDownFontSize.Size = new Size(45, 20);
            this.numericUpDownFontSize.TabIndex = 54;
            this.numericUpDownFontSize.TextAlign = HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.numericUpDownFontSize, "Schriftgrösse einstellen (8 - 12)");
            this.numericUpDownFontSize.Value = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericUpDownFontSize.ValueChanged += new EventHandler(this.numericUpDownFontSize_ValueChanged);
            // 
            // buttonLiteratur
            // 
            this.tableLayoutPanelSuche.SetColumnSpan(this.buttonLiteratur, 7);
            this.buttonLiteratur.Dock = DockStyle.Fill;
            this.buttonLiteratur.Image = ((Image)(resources.GetObject("buttonLiteratur.Image")));
            this.buttonLiteratur.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonLiteratur.Location = new Point(3, 693);
            this.buttonLiteratur.Name = "buttonLiteratur";
            this.buttonLiteratur.Size = new Size(249, 23);
            this.buttonLiteratur.TabIndex = 55;
            this.buttonLiteratur.Text = "Export für Publikation";
            this.buttonLiteratur.UseVisualStyleBackColor = true;
            this.buttonLiteratur.Visible = false;
            this.buttonLiteratur.Click += new EventHandler(this.buttonLiteratur_Click);
            // 
            // buttonExportSuche
            // 
            this.buttonExportSuche.AutoSize = true;
            this.tableLayoutPanelSuche.SetColumnSpan(this.buttonExportSuche, 4);
            this.buttonExportSuche.Dock = DockStyle.Fill;
            this.buttonExportSuche.Image = IxreZa.Properties.Resources.Export;
            this.buttonExportSuche.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonExportSuche.Location = new Point(3, 575);
            this.buttonExportSuche.Margin = new Padding(3, 3, 0, 3);
            this.buttonExportSuche.Name = "buttonExportSuche";
            this.buttonExportSuche.Size = new Size(177, 24);
            this.buttonExportSuche.TabIndex = 56;
            this.buttonExportSuche.Text = "Export der Suche      ";
            this.buttonExportSuche.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.buttonExportSuche, "Exportiert die Daten der aktuellen Suchergebnisse nach festgelegtem Schema in Textdatei");
            this.buttonExportSuche.UseVisualStyleBackColor = true;
            this.buttonExportSuche.Click += new EventHandler(this.buttonExportSuche_Click);
            // 
            // buttonExportSql
            // 
            this.buttonExportSql.Dock = DockStyle.Fill;
            this.buttonExportSql.FlatAppearance.BorderSize = 0;
            this.buttonExportSql.FlatStyle = FlatStyle.Flat;
            this.buttonExportSql.Image = IxreZa.Properties.Resources.info;
            this.buttonExportSql.Location = new Point(228, 575);
            this.buttonExportSql.Margin = new Padding(0, 3, 3, 3);
            this.buttonExportSql.Name = "buttonExportSql";
            this.buttonExportSql.Size = new Size(24, 24);
            this.buttonExportSql.TabIndex = 57;
            this.buttonExportSql.UseVisualStyleBackColor = true;
            this.buttonExportSql.Click += new EventHandler(this.buttonExportSql_Click);
            // 
            // buttonTimeout
            // 
            this.buttonTimeout.Dock = DockStyle.Fill;
            this.buttonTimeout.Image = IxreZa.Properties.Resources.Time;
            this.buttonTimeout.Location = new Point(228, 722);
            this.buttonTimeout.Margin = new Padding(0, 3, 3, 3);
            this.buttonTimeout.Name = "buttonTimeout";
            this.buttonTimeout.Size = new Size(24, 24);
            this.buttonTimeout.TabIndex = 58;
            this.toolTip.SetToolTip(this.buttonTimeout, "Setting the timeout for queries");
            this.buttonTimeout.UseVisualStyleBackColor = true;
            this.buttonTimeout.Click += new EventHandler(this.buttonTimeout_Click);
            // 
            // buttonSQL
            // 
            this.buttonSQL.Dock = DockStyle.Fill;
            this.buttonSQL.Image = IxreZa.Properties.Resources.SQL;
            this.buttonSQL.Location = new Point(180, 575);
            this.buttonSQL.Margin = new Padding(0, 3, 0, 3);
            this.buttonSQL.Name = "buttonSQL";
            this.buttonSQL.Size = new Size(24, 24);
            this.buttonSQL.TabIndex = 59;
            this.toolTip.SetToolTip(this.buttonSQL, "Export mit SQL");
            this.buttonSQL.UseVisualStyleBackColor = true;
            this.buttonSQL.Click += new EventHandler(this.buttonSQL_Click);
            // 
            // buttonLogin
            // 
            this.buttonLogin.Dock = DockStyle.Fill;
            this.buttonLogin.FlatAppearance.BorderSize = 0;
            this.buttonLogin.FlatStyle = FlatStyle.Flat;
            this.buttonLogin.Image = IxreZa.Properties.Resources.Agent;
            this.buttonLogin.Location = new Point(51, 0);
            this.buttonLogin.Margin = new Padding(0);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new Size(20, 32);
            this.buttonLogin.TabIndex = 60;
            this.toolTip.SetToolTip(this.buttonLogin, "Als anderer Benutzer verbinden");
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new EventHandler(this.buttonLogin_Click);
            // 
            // buttonCYLAVAN
            // 
            this.tableLayoutPanelSuche.SetColumnSpan(this.buttonCYLAVAN, 7);
            this.buttonCYLAVAN.Dock = DockStyle.Fill;
            this.buttonCYLAVAN.Image = IxreZa.Properties.Resources.CYLAVAN;
            this.buttonCYLAVAN.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonCYLAVAN.Location = new Point(3, 752);
            this.buttonCYLAVAN.Name = "buttonCYLAVAN";
            this.buttonCYLAVAN.Size = new Size(249, 24);
            this.buttonCYLAVAN.TabIndex = 61;
            this.buttonCYLAVAN.Text = "Export für CYLAVAN";
            this.buttonCYLAVAN.UseVisualStyleBackColor = true;
            this.buttonCYLAVAN.Visible = false;
            this.buttonCYLAVAN.Click += new EventHandler(this.buttonCYLAVAN_Click);
            // 
            // buttonLogins
            // 
            this.buttonLogins.BackColor = Color.Red;
            this.buttonLogins.Dock = DockStyle.Fill;
            this.buttonLogins.FlatAppearance.BorderSize = 0;
            this.buttonLogins.FlatStyle = FlatStyle.Flat;
            this.buttonLogins.Image = IxreZa.Properties.Resources.Login;
            this.buttonLogins.Location = new Point(26, 0);
            this.buttonLogins.Margin = new Padding(0);
            this.buttonLogins.Name = "buttonLogins";
            this.buttonLogins.Size = new Size(25, 32);
            this.buttonLogins.TabIndex = 62;
            this.toolTip.SetToolTip(this.buttonLogins, "Administration of users");
            this.buttonLogins.UseVisualStyleBackColor = false;
            this.buttonLogins.Visible = false;
            this.buttonLogins.Click += new EventHandler(this.buttonLogins_Click);
            // 
            // buttonMapTaxonAnalysis
            // 
            this.buttonMapTaxonAnalysis.Dock = DockStyle.Fill;
            this.buttonMapTaxonAnalysis.Image = IxreZa.Properties.Resources.TaxonAnalysis;
            this.buttonMapTaxonAnalysis.Location = new Point(180, 605);
            this.buttonMapTaxonAnalysis.Margin = new Padding(0, 3, 0, 3);
            this.buttonMapTaxonAnalysis.Name = "buttonMapTaxonAnalysis";
            this.buttonMapTaxonAnalysis.Size = new Size(24, 24);
            this.buttonMapTaxonAnalysis.TabIndex = 63;
            this.toolTip.SetToolTip(this.buttonMapTaxonAnalysis, "Einschränkungen für Taxa");
            this.buttonMapTaxonAnalysis.UseVisualStyleBackColor = true;
            this.buttonMapTaxonAnalysis.Click += new EventHandler(this.buttonMapTaxonAnalysis_Click);
            // 
            // tableLayoutPanelDaten
            // 
            this.tableLayoutPanelDaten.ColumnCount = 3;
            this.tableLayoutPanelDaten.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66F));
            this.tableLayoutPanelDaten.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelDaten.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34F));
            this.tableLayoutPanelDaten.Controls.Add(this.groupBoxDetails, 0, 0);
            this.tableLayoutPanelDaten.Controls.Add(this.groupBoxNeueBestimmung, 0, 1);
            this.tableLayoutPanelDaten.Controls.Add(this.groupBoxNeuerStatus, 2, 1);
            this.tableLayoutPanelDaten.Controls.Add(this.groupBoxFalscheBestimmungKorrigieren, 0, 2);
            this.tableLayoutPanelDaten.Controls.Add(this.buttonDatensatzKopieren, 0, 3);
            this.tableLayoutPanelDaten.Dock = DockStyle.Fill;
            this.tableLayoutPanelDaten.Location = new Point(0, 0);
            this.tableLayoutPanelDaten.Name = "tableLayoutPanelDaten";
            this.tableLayoutPanelDaten.RowCount = 4;
            this.tableLayoutPanelDaten.RowStyles.Add(new RowStyle(SizeType.Percent, 75F));
            this.tableLayoutPanelDaten.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelDaten.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDaten.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDaten.Size = new Size(579, 779);
            this.tableLayoutPanelDaten.TabIndex = 1;
            // 
            // groupBoxDetails
            // 
            this.tableLayoutPanelDaten.SetColumnSpan(this.groupBoxDetails, 3);
            this.groupBoxDetails.Controls.Add(this.tableLayoutPanelDetails);
            this.groupBoxDetails.Dock = DockStyle.Fill;
            this.groupBoxDetails.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDetails.Location = new Point(3, 3);
            this.groupBoxDetails.MinimumSize = new Size(570, 0);
            this.groupBoxDetails.Name = "groupBoxDetails";
            this.groupBoxDetails.Padding = new Padding(3, 0, 3, 3);
            this.groupBoxDetails.Size = new Size(573, 474);
            this.groupBoxDetails.TabIndex = 1;
            this.groupBoxDetails.TabStop = false;
            this.groupBoxDetails.Text = "Fund";
            // 
            // tableLayoutPanelDetails
            // 
            this.tableLayoutPanelDetails.ColumnCount = 8;
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43F));
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13F));
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11F));
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11F));
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
            this.tableLayoutPanelDetails.Controls.Add(this.labelLocality, 0, 2);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxLocality, 1, 2);
            this.tableLayoutPanelDetails.Controls.Add(this.labelHabitat, 0, 3);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxHabitat, 1, 3);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxDatumBis, 7, 13);
            this.tableLayoutPanelDetails.Controls.Add(this.buttonStartDC, 3, 23);
            this.tableLayoutPanelDetails.Controls.Add(this.labelDatumBis, 7, 12);
            this.tableLayoutPanelDetails.Controls.Add(this.labelDatum, 5, 12);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxDatumVon, 5, 13);
            this.tableLayoutPanelDetails.Controls.Add(this.labelQuelle, 0, 5);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxQuelle, 1, 5);
            this.tableLayoutPanelDetails.Controls.Add(this.labelReference, 0, 7);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxReference, 1, 7);
            this.tableLayoutPanelDetails.Controls.Add(this.labelNotes, 0, 10);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxNotes, 1, 10);
            this.tableLayoutPanelDetails.Controls.Add(this.labelSammlung, 5, 15);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxSammlung, 5, 16);
            this.tableLayoutPanelDetails.Controls.Add(this.labelIdent1, 0, 15);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxIdent1, 1, 15);
            this.tableLayoutPanelDetails.Controls.Add(this.labelLastIdent, 0, 17);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxLastIdent, 1, 17);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxIdentificationNotes, 1, 19);
            this.tableLayoutPanelDetails.Controls.Add(this.labelLetzteBestimmung, 0, 19);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxIdent1Det, 2, 15);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxLastIdentDet, 2, 17);
            this.tableLayoutPanelDetails.Controls.Add(this.labelIdent1Responible, 2, 14);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxUnitID, 7, 1);
            this.tableLayoutPanelDetails.Controls.Add(this.linkLabelLinkToBiB, 0, 23);
            this.tableLayoutPanelDetails.Controls.Add(this.labelCollector, 3, 10);
            this.tableLayoutPanelDetails.Controls.Add(this.listBoxFinder, 5, 10);
            this.tableLayoutPanelDetails.Controls.Add(this.labelEventNumber, 0, 1);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxEventNumber, 1, 1);
            this.tableLayoutPanelDetails.Controls.Add(this.labelLocationAccuracy, 2, 1);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxLocationAccuracy, 5, 1);
            this.tableLayoutPanelDetails.Controls.Add(this.buttonSpecimenReference, 0, 8);
            this.tableLayoutPanelDetails.Controls.Add(this.labelNotes2, 0, 11);
            this.tableLayoutPanelDetails.Controls.Add(this.labelIdent1_b, 0, 16);
            this.tableLayoutPanelDetails.Controls.Add(this.labelLastIdent_b, 0, 18);
            this.tableLayoutPanelDetails.Controls.Add(this.labelToponym, 0, 4);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxToponym, 1, 4);
            this.tableLayoutPanelDetails.Controls.Add(this.buttonDataWithhold, 0, 0);
            this.tableLayoutPanelDetails.Controls.Add(this.labelDataWithhold, 1, 0);
            this.tableLayoutPanelDetails.Controls.Add(this.labelQualifier, 0, 22);
            this.tableLayoutPanelDetails.Controls.Add(this.textBoxQualifier, 2, 22);
            this.tableLayoutPanelDetails.Controls.Add(this.buttonQualifier, 3, 22);
            this.tableLayoutPanelDetails.Controls.Add(this.groupBoxStatus, 5, 17);
            this.tableLayoutPanelDetails.Dock = DockStyle.Fill;
            this.tableLayoutPanelDetails.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelDetails.Location = new Point(3, 13);
            this.tableLayoutPanelDetails.Margin = new Padding(3, 0, 3, 3);
            this.tableLayoutPanelDetails.Name = "tableLayoutPanelDetails";
            this.tableLayoutPanelDetails.RowCount = 24;
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelDetails.Size = new Size(567, 458);
            this.tableLayoutPanelDetails.TabIndex = 0;
            // 
            // labelLocality
            // 
            this.labelLocality.AutoSize = true;
            this.labelLocality.Dock = DockStyle.Fill;
            this.labelLocality.Location = new Point(3, 46);
            this.labelLocality.Margin = new Padding(3, 3, 0, 0);
            this.labelLocality.Name = "labelLocality";
            this.labelLocality.Size = new Size(54, 1);
            this.labelLocality.TabIndex = 0;
            this.labelLocality.Text = "Fundort:";
            this.labelLocality.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxLocality
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxLocality, 7);
            this.textBoxLocality.DataBindings.Add(new Binding("Text", this.collectionEventBindingSource, "LocalityDescription", true));
            this.textBoxLocality.Dock = DockStyle.Fill;
            this.textBoxLocality.Location = new Point(57, 44);
            this.textBoxLocality.Margin = new Padding(0, 1, 3, 3);
            this.textBoxLocality.Multiline = true;
            this.textBoxLocality.Name = "textBoxLocality";
            this.textBoxLocality.ReadOnly = true;
            this.textBoxLocality.Size = new Size(507, 1);
            this.textBoxLocality.TabIndex = 1;
            // 
            // collectionEventBindingSource
            // 
            this.collectionEventBindingSource.DataMember = "CollectionEvent";
            this.collectionEventBindingSource.DataSource = this.dataSetFund;
            // 
            // dataSetFund
            // 
            this.dataSetFund.DataSetName = "DataSetFund";
            this.dataSetFund.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // labelHabitat
            // 
            this.labelHabitat.AutoSize = true;
            this.labelHabitat.Dock = DockStyle.Fill;
            this.labelHabitat.Location = new Point(3, 44);
            this.labelHabitat.Margin = new Padding(3, 3, 0, 0);
            this.labelHabitat.Name = "labelHabitat";
            this.labelHabitat.Size = new Size(54, 1);
            this.labelHabitat.TabIndex = 2;
            this.labelHabitat.Text = "Habitat:";
            this.labelHabitat.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxHabitat
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxHabitat, 7);
            this.textBoxHabitat.DataBindings.Add(new Binding("Text", this.collectionEventBindingSource, "HabitatDescription", true));
            this.textBoxHabitat.Dock = DockStyle.Fill;
            this.textBoxHabitat.Location = new Point(57, 42);
            this.textBoxHabitat.Margin = new Padding(0, 1, 3, 0);
            this.textBoxHabitat.Multiline = true;
            this.textBoxHabitat.Name = "textBoxHabitat";
            this.textBoxHabitat.ReadOnly = true;
            this.textBoxHabitat.Size = new Size(507, 1);
            this.textBoxHabitat.TabIndex = 3;
            // 
            // textBoxDatumBis
            // 
            this.textBoxDatumBis.DataBindings.Add(new Binding("Text", this.collectionEventBindingSource, "BIS", true));
            this.textBoxDatumBis.Dock = DockStyle.Fill;
            this.textBoxDatumBis.Location = new Point(466, 123);
            this.textBoxDatumBis.Margin = new Padding(3, 1, 3, 3);
            this.textBoxDatumBis.Name = "textBoxDatumBis";
            this.textBoxDatumBis.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxDatumBis, 2);
            this.textBoxDatumBis.Size = new Size(98, 20);
            this.textBoxDatumBis.TabIndex = 7;
            this.textBoxDatumBis.TextAlign = HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.textBoxDatumBis, "Falls vorhanden das Ende eines Zeitraums");
            // 
            // buttonStartDC
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.buttonStartDC, 2);
            this.buttonStartDC.Dock = DockStyle.Bottom;
            this.buttonStartDC.FlatAppearance.BorderSize = 0;
            this.buttonStartDC.FlatStyle = FlatStyle.Flat;
            this.buttonStartDC.Image = IxreZa.Properties.Resources.DiversityWorkbench;
            this.buttonStartDC.Location = new Point(317, 422);
            this.buttonStartDC.Margin = new Padding(0);
            this.buttonStartDC.Name = "buttonStartDC";
            this.buttonStartDC.Size = new Size(44, 38);
            this.buttonStartDC.TabIndex = 6;
            this.toolTip.SetToolTip(this.buttonStartDC, "Starten von DiversityCollection mit ausgewähltem Fund");
            this.buttonStartDC.UseVisualStyleBackColor = true;
            this.buttonStartDC.Click += new EventHandler(this.buttonStartDC_Click);
            // 
            // labelDatumBis
            // 
            this.labelDatumBis.AutoSize = true;
            this.labelDatumBis.Dock = DockStyle.Bottom;
            this.labelDatumBis.Location = new Point(466, 109);
            this.labelDatumBis.Name = "labelDatumBis";
            this.labelDatumBis.Size = new Size(98, 13);
            this.labelDatumBis.TabIndex = 6;
            this.labelDatumBis.Text = "bis";
            this.labelDatumBis.TextAlign = ContentAlignment.BottomLeft;
            // 
            // labelDatum
            // 
            this.labelDatum.AutoSize = true;
            this.tableLayoutPanelDetails.SetColumnSpan(this.labelDatum, 2);
            this.labelDatum.Dock = DockStyle.Bottom;
            this.labelDatum.Location = new Point(364, 109);
            this.labelDatum.Name = "labelDatum";
            this.labelDatum.Size = new Size(96, 13);
            this.labelDatum.TabIndex = 4;
            this.labelDatum.Text = "Datum:";
            this.labelDatum.TextAlign = ContentAlignment.BottomLeft;
            // 
            // textBoxDatumVon
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxDatumVon, 2);
            this.textBoxDatumVon.DataBindings.Add(new Binding("Text", this.collectionEventBindingSource, "VON", true));
            this.textBoxDatumVon.Dock = DockStyle.Fill;
            this.textBoxDatumVon.Location = new Point(364, 123);
            this.textBoxDatumVon.Margin = new Padding(3, 1, 3, 3);
            this.textBoxDatumVon.Name = "textBoxDatumVon";
            this.textBoxDatumVon.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxDatumVon, 2);
            this.textBoxDatumVon.Size = new Size(96, 20);
            this.textBoxDatumVon.TabIndex = 5;
            this.textBoxDatumVon.TextAlign = HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.textBoxDatumVon, "Das Datum des Funds bzw. der Anfang eines Zeitraums");
            // 
            // labelQuelle
            // 
            this.labelQuelle.AutoSize = true;
            this.labelQuelle.Dock = DockStyle.Fill;
            this.labelQuelle.Location = new Point(3, 65);
            this.labelQuelle.Margin = new Padding(3, 3, 0, 0);
            this.labelQuelle.Name = "labelQuelle";
            this.tableLayoutPanelDetails.SetRowSpan(this.labelQuelle, 2);
            this.labelQuelle.Size = new Size(54, 1);
            this.labelQuelle.TabIndex = 8;
            this.labelQuelle.Text = "Quelle:";
            this.labelQuelle.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxQuelle
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxQuelle, 7);
            this.textBoxQuelle.DataBindings.Add(new Binding("Text", this.collectionSpecimenBindingSource, "ExternalDatasourceName", true));
            this.textBoxQuelle.Dock = DockStyle.Fill;
            this.textBoxQuelle.Location = new Point(57, 65);
            this.textBoxQuelle.Margin = new Padding(0, 3, 3, 0);
            this.textBoxQuelle.Multiline = true;
            this.textBoxQuelle.Name = "textBoxQuelle";
            this.textBoxQuelle.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxQuelle, 2);
            this.textBoxQuelle.Size = new Size(507, 1);
            this.textBoxQuelle.TabIndex = 9;
            // 
            // collectionSpecimenBindingSource
            // 
            this.collectionSpecimenBindingSource.DataMember = "CollectionSpecimen";
            this.collectionSpecimenBindingSource.DataSource = this.dataSetFund;
            // 
            // labelReference
            // 
            this.labelReference.AutoSize = true;
            this.labelReference.Dock = DockStyle.Fill;
            this.labelReference.Location = new Point(3, 66);
            this.labelReference.Margin = new Padding(3, 3, 0, 0);
            this.labelReference.Name = "labelReference";
            this.labelReference.Size = new Size(54, 13);
            this.labelReference.TabIndex = 22;
            this.labelReference.Text = "Literatur:";
            this.labelReference.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxReference
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxReference, 7);
            this.textBoxReference.DataBindings.Add(new Binding("Text", this.collectionSpecimenReferenceBindingSource, "ReferenceTitle", true));
            this.textBoxReference.Dock = DockStyle.Fill;
            this.textBoxReference.Location = new Point(57, 66);
            this.textBoxReference.Margin = new Padding(0, 3, 3, 3);
            this.textBoxReference.Multiline = true;
            this.textBoxReference.Name = "textBoxReference";
            this.textBoxReference.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxReference, 3);
            this.textBoxReference.Size = new Size(507, 26);
            this.textBoxReference.TabIndex = 23;
            // 
            // collectionSpecimenReferenceBindingSource
            // 
            this.collectionSpecimenReferenceBindingSource.DataMember = "CollectionSpecimenReference";
            this.collectionSpecimenReferenceBindingSource.DataSource = this.dataSetFund;
            // 
            // labelNotes
            // 
            this.labelNotes.AutoSize = true;
            this.labelNotes.Dock = DockStyle.Fill;
            this.labelNotes.Location = new Point(3, 98);
            this.labelNotes.Margin = new Padding(3, 3, 0, 0);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new Size(54, 13);
            this.labelNotes.TabIndex = 18;
            this.labelNotes.Text = "Allgem. ";
            this.labelNotes.TextAlign = ContentAlignment.BottomRight;
            // 
            // textBoxNotes
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxNotes, 2);
            this.textBoxNotes.DataBindings.Add(new Binding("Text", this.lastIdentificationBindingSource, "Notes", true));
            this.textBoxNotes.Dock = DockStyle.Fill;
            this.textBoxNotes.Location = new Point(57, 98);
            this.textBoxNotes.Margin = new Padding(0, 3, 3, 3);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxNotes, 4);
            this.textBoxNotes.Size = new Size(257, 32);
            this.textBoxNotes.TabIndex = 21;
            // 
            // lastIdentificationBindingSource
            // 
            this.lastIdentificationBindingSource.DataMember = "LastIdentification";
            this.lastIdentificationBindingSource.DataSource = this.dataSetFund;
            // 
            // labelSammlung
            // 
            this.labelSammlung.AutoSize = true;
            this.tableLayoutPanelDetails.SetColumnSpan(this.labelSammlung, 3);
            this.labelSammlung.Dock = DockStyle.Bottom;
            this.labelSammlung.Location = new Point(364, 149);
            this.labelSammlung.Name = "labelSammlung";
            this.labelSammlung.Size = new Size(200, 13);
            this.labelSammlung.TabIndex = 24;
            this.labelSammlung.Text = "Sammlung:";
            // 
            // textBoxSammlung
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxSammlung, 3);
            this.textBoxSammlung.DataBindings.Add(new Binding("Text", this.collectionBindingSource, "CollectionName", true));
            this.textBoxSammlung.Dock = DockStyle.Fill;
            this.textBoxSammlung.Location = new Point(364, 163);
            this.textBoxSammlung.Margin = new Padding(3, 1, 3, 3);
            this.textBoxSammlung.Name = "textBoxSammlung";
            this.textBoxSammlung.ReadOnly = true;
            this.textBoxSammlung.Size = new Size(200, 20);
            this.textBoxSammlung.TabIndex = 25;
            this.textBoxSammlung.TextAlign = HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.textBoxSammlung, "Der Name der Sammlung falls der Fund in einer Sammlung hinterlegt wurde");
            // 
            // collectionBindingSource
            // 
            this.collectionBindingSource.DataMember = "Collection";
            this.collectionBindingSource.DataSource = this.dataSetFund;
            // 
            // labelIdent1
            // 
            this.labelIdent1.AutoSize = true;
            this.labelIdent1.Dock = DockStyle.Fill;
            this.labelIdent1.Location = new Point(3, 149);
            this.labelIdent1.Margin = new Padding(3, 3, 0, 0);
            this.labelIdent1.Name = "labelIdent1";
            this.labelIdent1.Size = new Size(54, 13);
            this.labelIdent1.TabIndex = 12;
            this.labelIdent1.Text = "Erste";
            this.labelIdent1.TextAlign = ContentAlignment.BottomRight;
            // 
            // textBoxIdent1
            // 
            this.textBoxIdent1.DataBindings.Add(new Binding("Text", this.identificationBindingSource, "TaxonomicName", true));
            this.textBoxIdent1.Dock = DockStyle.Fill;
            this.textBoxIdent1.Location = new Point(57, 147);
            this.textBoxIdent1.Margin = new Padding(0, 1, 1, 3);
            this.textBoxIdent1.Multiline = true;
            this.textBoxIdent1.Name = "textBoxIdent1";
            this.textBoxIdent1.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxIdent1, 2);
            this.textBoxIdent1.Size = new Size(199, 36);
            this.textBoxIdent1.TabIndex = 13;
            // 
            // identificationBindingSource
            // 
            this.identificationBindingSource.DataMember = "Identification";
            this.identificationBindingSource.DataSource = this.dataSetFund;
            // 
            // labelLastIdent
            // 
            this.labelLastIdent.AutoSize = true;
            this.labelLastIdent.Dock = DockStyle.Fill;
            this.labelLastIdent.Location = new Point(3, 186);
            this.labelLastIdent.Margin = new Padding(3, 0, 0, 0);
            this.labelLastIdent.Name = "labelLastIdent";
            this.labelLastIdent.Size = new Size(54, 13);
            this.labelLastIdent.TabIndex = 14;
            this.labelLastIdent.Text = "Letzte";
            this.labelLastIdent.TextAlign = ContentAlignment.BottomRight;
            // 
            // textBoxLastIdent
            // 
            this.textBoxLastIdent.DataBindings.Add(new Binding("Text", this.lastIdentificationBindingSource, "Taxon", true));
            this.textBoxLastIdent.Dock = DockStyle.Fill;
            this.textBoxLastIdent.Location = new Point(57, 187);
            this.textBoxLastIdent.Margin = new Padding(0, 1, 1, 0);
            this.textBoxLastIdent.Multiline = true;
            this.textBoxLastIdent.Name = "textBoxLastIdent";
            this.textBoxLastIdent.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxLastIdent, 2);
            this.textBoxLastIdent.Size = new Size(199, 46);
            this.textBoxLastIdent.TabIndex = 15;
            // 
            // textBoxIdentificationNotes
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxIdentificationNotes, 3);
            this.textBoxIdentificationNotes.DataBindings.Add(new Binding("Text", this.lastIdentificationBindingSource, "IdentificationNotes", true));
            this.textBoxIdentificationNotes.Dock = DockStyle.Fill;
            this.textBoxIdentificationNotes.Location = new Point(57, 234);
            this.textBoxIdentificationNotes.Margin = new Padding(0, 1, 3, 1);
            this.textBoxIdentificationNotes.Multiline = true;
            this.textBoxIdentificationNotes.Name = "textBoxIdentificationNotes";
            this.textBoxIdentificationNotes.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxIdentificationNotes, 3);
            this.textBoxIdentificationNotes.Size = new Size(281, 52);
            this.textBoxIdentificationNotes.TabIndex = 36;
            // 
            // labelLetzteBestimmung
            // 
            this.labelLetzteBestimmung.AutoSize = true;
            this.labelLetzteBestimmung.Dock = DockStyle.Fill;
            this.labelLetzteBestimmung.Location = new Point(3, 236);
            this.labelLetzteBestimmung.Margin = new Padding(3, 3, 0, 0);
            this.labelLetzteBestimmung.Name = "labelLetzteBestimmung";
            this.tableLayoutPanelDetails.SetRowSpan(this.labelLetzteBestimmung, 3);
            this.labelLetzteBestimmung.Size = new Size(54, 51);
            this.labelLetzteBestimmung.TabIndex = 37;
            this.labelLetzteBestimmung.Text = "Anmerk.:";
            this.labelLetzteBestimmung.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxIdent1Det
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxIdent1Det, 2);
            this.textBoxIdent1Det.DataBindings.Add(new Binding("Text", this.identificationBindingSource, "ResponsibleName", true));
            this.textBoxIdent1Det.Dock = DockStyle.Fill;
            this.textBoxIdent1Det.Location = new Point(257, 147);
            this.textBoxIdent1Det.Margin = new Padding(0, 1, 3, 3);
            this.textBoxIdent1Det.Multiline = true;
            this.textBoxIdent1Det.Name = "textBoxIdent1Det";
            this.textBoxIdent1Det.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxIdent1Det, 2);
            this.textBoxIdent1Det.Size = new Size(81, 36);
            this.textBoxIdent1Det.TabIndex = 40;
            // 
            // textBoxLastIdentDet
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxLastIdentDet, 2);
            this.textBoxLastIdentDet.DataBindings.Add(new Binding("Text", this.lastIdentificationBindingSource, "ResponsibleName", true));
            this.textBoxLastIdentDet.Dock = DockStyle.Fill;
            this.textBoxLastIdentDet.Location = new Point(257, 187);
            this.textBoxLastIdentDet.Margin = new Padding(0, 1, 3, 0);
            this.textBoxLastIdentDet.Multiline = true;
            this.textBoxLastIdentDet.Name = "textBoxLastIdentDet";
            this.textBoxLastIdentDet.ReadOnly = true;
            this.tableLayoutPanelDetails.SetRowSpan(this.textBoxLastIdentDet, 2);
            this.textBoxLastIdentDet.Size = new Size(81, 46);
            this.textBoxLastIdentDet.TabIndex = 41;
            // 
            // labelIdent1Responible
            // 
            this.labelIdent1Responible.AutoSize = true;
            this.tableLayoutPanelDetails.SetColumnSpan(this.labelIdent1Responible, 3);
            this.labelIdent1Responible.Dock = DockStyle.Fill;
            this.labelIdent1Responible.Location = new Point(257, 133);
            this.labelIdent1Responible.Margin = new Padding(0, 0, 3, 0);
            this.labelIdent1Responible.Name = "labelIdent1Responible";
            this.labelIdent1Responible.Size = new Size(101, 13);
            this.labelIdent1Responible.TabIndex = 42;
            this.labelIdent1Responible.Text = "Bestimmer";
            this.labelIdent1Responible.TextAlign = ContentAlignment.BottomLeft;
            // 
            // textBoxUnitID
            // 
            this.textBoxUnitID.BorderStyle = BorderStyle.None;
            this.textBoxUnitID.DataBindings.Add(new Binding("Text", this.lastIdentificationBindingSource, "IdentificationUnitID", true));
            this.textBoxUnitID.Dock = DockStyle.Fill;
            this.textBoxUnitID.ForeColor = Color.White;
            this.textBoxUnitID.Location = new Point(463, 20);
            this.textBoxUnitID.Margin = new Padding(0, 0, 3, 0);
            this.textBoxUnitID.Name = "textBoxUnitID";
            this.textBoxUnitID.ReadOnly = true;
            this.textBoxUnitID.Size = new Size(101, 13);
            this.textBoxUnitID.TabIndex = 43;
            this.textBoxUnitID.TextAlign = HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.textBoxUnitID, "Die ID des Funds");
            // 
            // linkLabelLinkToBiB
            // 
            this.linkLabelLinkToBiB.AutoSize = true;
            this.tableLayoutPanelDetails.SetColumnSpan(this.linkLabelLinkToBiB, 3);
            this.linkLabelLinkToBiB.DataBindings.Add(new Binding("Text", this.lastIdentificationBindingSource, "LinkToBIB", true));
            this.linkLabelLinkToBiB.Dock = DockStyle.Fill;
            this.linkLabelLinkToBiB.Location = new Point(3, 307);
            this.linkLabelLinkToBiB.Name = "linkLabelLinkToBiB";
            this.linkLabelLinkToBiB.Size = new Size(311, 153);
            this.linkLabelLinkToBiB.TabIndex = 44;
            this.linkLabelLinkToBiB.TabStop = true;
            this.linkLabelLinkToBiB.Text = "Link zum Botanischen Informationsknoten Bayern";
            this.linkLabelLinkToBiB.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.linkLabelLinkToBiB, "Link zum Steckbrief des Taxon im Botanischen Informationsknoten Bayern");
            this.linkLabelLinkToBiB.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelLinkToBiB_LinkClicked);
            // 
            // labelCollector
            // 
            this.labelCollector.AutoSize = true;
            this.tableLayoutPanelDetails.SetColumnSpan(this.labelCollector, 2);
            this.labelCollector.Dock = DockStyle.Fill;
            this.labelCollector.Location = new Point(320, 98);
            this.labelCollector.Margin = new Padding(3, 3, 0, 0);
            this.labelCollector.Name = "labelCollector";
            this.tableLayoutPanelDetails.SetRowSpan(this.labelCollector, 3);
            this.labelCollector.Size = new Size(41, 24);
            this.labelCollector.TabIndex = 10;
            this.labelCollector.Text = "Finder:";
            this.labelCollector.TextAlign = ContentAlignment.TopRight;
            // 
            // listBoxFinder
            // 
            this.listBoxFinder.BackColor = SystemColors.Control;
            this.tableLayoutPanelDetails.SetColumnSpan(this.listBoxFinder, 3);
            this.listBoxFinder.DataSource = this.collectionAgentBindingSource;
            this.listBoxFinder.DisplayMember = "CollectorsName";
            this.listBoxFinder.Dock = DockStyle.Fill;
            this.listBoxFinder.FormattingEnabled = true;
            this.listBoxFinder.IntegralHeight = false;
            this.listBoxFinder.Location = new Point(364, 95);
            this.listBoxFinder.Margin = new Padding(3, 0, 3, 0);
            this.listBoxFinder.Name = "listBoxFinder";
            this.tableLayoutPanelDetails.SetRowSpan(this.listBoxFinder, 2);
            this.listBoxFinder.Size = new Size(200, 14);
            this.listBoxFinder.TabIndex = 45;
            // 
            // collectionAgentBindingSource
            // 
            this.collectionAgentBindingSource.DataMember = "CollectionAgent";
            this.collectionAgentBindingSource.DataSource = this.dataSetFund;
            // 
            // labelEventNumber
            // 
            this.labelEventNumber.AutoSize = true;
            this.labelEventNumber.Dock = DockStyle.Fill;
            this.labelEventNumber.Location = new Point(0, 20);
            this.labelEventNumber.Margin = new Padding(0, 0, 0, 3);
            this.labelEventNumber.Name = "labelEventNumber";
            this.labelEventNumber.Size = new Size(57, 20);
            this.labelEventNumber.TabIndex = 46;
            this.labelEventNumber.Text = "Fu.Ort.Nr.";
            this.labelEventNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxEventNumber
            // 
            this.textBoxEventNumber.DataBindings.Add(new Binding("Text", this.collectionEventBindingSource, "CollectorsEventNumber", true));
            this.textBoxEventNumber.Dock = DockStyle.Fill;
            this.textBoxEventNumber.Location = new Point(57, 20);
            this.textBoxEventNumber.Margin = new Padding(0, 0, 0, 3);
            this.textBoxEventNumber.Name = "textBoxEventNumber";
            this.textBoxEventNumber.ReadOnly = true;
            this.textBoxEventNumber.Size = new Size(200, 20);
            this.textBoxEventNumber.TabIndex = 47;
            // 
            // labelLocationAccuracy
            // 
            this.labelLocationAccuracy.AutoSize = true;
            this.tableLayoutPanelDetails.SetColumnSpan(this.labelLocationAccuracy, 3);
            this.labelLocationAccuracy.Dock = DockStyle.Fill;
            this.labelLocationAccuracy.Location = new Point(260, 20);
            this.labelLocationAccuracy.Margin = new Padding(3, 0, 0, 3);
            this.labelLocationAccuracy.Name = "labelLocationAccuracy";
            this.labelLocationAccuracy.Size = new Size(101, 20);
            this.labelLocationAccuracy.TabIndex = 48;
            this.labelLocationAccuracy.Text = "Unschärfe:";
            this.labelLocationAccuracy.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxLocationAccuracy
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxLocationAccuracy, 2);
            this.textBoxLocationAccuracy.DataBindings.Add(new Binding("Text", this.collectionEventLocalisationBindingSource, "LocationAccuracy", true));
            this.textBoxLocationAccuracy.Dock = DockStyle.Fill;
            this.textBoxLocationAccuracy.Location = new Point(361, 20);
            this.textBoxLocationAccuracy.Margin = new Padding(0);
            this.textBoxLocationAccuracy.Name = "textBoxLocationAccuracy";
            this.textBoxLocationAccuracy.ReadOnly = true;
            this.textBoxLocationAccuracy.Size = new Size(102, 20);
            this.textBoxLocationAccuracy.TabIndex = 49;
            // 
            // collectionEventLocalisationBindingSource
            // 
            this.collectionEventLocalisationBindingSource.DataMember = "CollectionEventLocalisation";
            this.collectionEventLocalisationBindingSource.DataSource = this.dataSetFund;
            // 
            // buttonSpecimenReference
            // 
            this.buttonSpecimenReference.Dock = DockStyle.Right;
            this.buttonSpecimenReference.FlatAppearance.BorderSize = 0;
            this.buttonSpecimenReference.FlatStyle = FlatStyle.Flat;
            this.buttonSpecimenReference.Image = ((Image)(resources.GetObject("buttonSpecimenReference.Image")));
            this.buttonSpecimenReference.Location = new Point(36, 79);
            this.buttonSpecimenReference.Margin = new Padding(0, 0, 5, 0);
            this.buttonSpecimenReference.Name = "buttonSpecimenReference";
            this.buttonSpecimenReference.Size = new Size(16, 16);
            this.buttonSpecimenReference.TabIndex = 50;
            this.buttonSpecimenReference.UseVisualStyleBackColor = true;
            this.buttonSpecimenReference.Click += new EventHandler(this.buttonSpecimenReference_Click);
            // 
            // labelNotes2
            // 
            this.labelNotes2.AutoSize = true;
            this.labelNotes2.Dock = DockStyle.Fill;
            this.labelNotes2.Location = new Point(3, 111);
            this.labelNotes2.Margin = new Padding(3, 0, 0, 0);
            this.labelNotes2.Name = "labelNotes2";
            this.tableLayoutPanelDetails.SetRowSpan(this.labelNotes2, 2);
            this.labelNotes2.Size = new Size(54, 11);
            this.labelNotes2.TabIndex = 51;
            this.labelNotes2.Text = "Anmerk.:";
            this.labelNotes2.TextAlign = ContentAlignment.TopRight;
            // 
            // labelIdent1_b
            // 
            this.labelIdent1_b.AutoSize = true;
            this.labelIdent1_b.Dock = DockStyle.Fill;
            this.labelIdent1_b.Location = new Point(3, 162);
            this.labelIdent1_b.Margin = new Padding(3, 0, 0, 0);
            this.labelIdent1_b.Name = "labelIdent1_b";
            this.labelIdent1_b.Size = new Size(54, 24);
            this.labelIdent1_b.TabIndex = 52;
            this.labelIdent1_b.Text = "Bestimm.:";
            this.labelIdent1_b.TextAlign = ContentAlignment.TopRight;
            // 
            // labelLastIdent_b
            // 
            this.labelLastIdent_b.AutoSize = true;
            this.labelLastIdent_b.Dock = DockStyle.Fill;
            this.labelLastIdent_b.Location = new Point(3, 199);
            this.labelLastIdent_b.Margin = new Padding(3, 0, 0, 0);
            this.labelLastIdent_b.Name = "labelLastIdent_b";
            this.labelLastIdent_b.Size = new Size(54, 34);
            this.labelLastIdent_b.TabIndex = 53;
            this.labelLastIdent_b.Text = "Bestimm.:";
            this.labelLastIdent_b.TextAlign = ContentAlignment.TopRight;
            // 
            // labelToponym
            // 
            this.labelToponym.AutoSize = true;
            this.labelToponym.Dock = DockStyle.Fill;
            this.labelToponym.Location = new Point(3, 39);
            this.labelToponym.Margin = new Padding(3, 0, 0, 0);
            this.labelToponym.Name = "labelToponym";
            this.labelToponym.Size = new Size(54, 23);
            this.labelToponym.TabIndex = 54;
            this.labelToponym.Text = "Toponym:";
            this.labelToponym.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxToponym
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.textBoxToponym, 7);
            this.textBoxToponym.DataBindings.Add(new Binding("Text", this.collectionEventLocalisationToponymBindingSource, "Location1", true));
            this.textBoxToponym.Dock = DockStyle.Fill;
            this.textBoxToponym.Location = new Point(57, 42);
            this.textBoxToponym.Margin = new Padding(0, 3, 3, 0);
            this.textBoxToponym.Name = "textBoxToponym";
            this.textBoxToponym.ReadOnly = true;
            this.textBoxToponym.Size = new Size(507, 20);
            this.textBoxToponym.TabIndex = 55;
            // 
            // collectionEventLocalisationToponymBindingSource
            // 
            this.collectionEventLocalisationToponymBindingSource.DataMember = "CollectionEventLocalisationToponym";
            this.collectionEventLocalisationToponymBindingSource.DataSource = this.dataSetFund;
            // 
            // buttonDataWithhold
            // 
            this.buttonDataWithhold.Dock = DockStyle.Fill;
            this.buttonDataWithhold.FlatAppearance.BorderSize = 0;
            this.buttonDataWithhold.FlatStyle = FlatStyle.Flat;
            this.buttonDataWithhold.Image = ((Image)(resources.GetObject("buttonDataWithhold.Image")));
            this.buttonDataWithhold.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonDataWithhold.Location = new Point(0, 0);
            this.buttonDataWithhold.Margin = new Padding(0);
            this.buttonDataWithhold.Name = "buttonDataWithhold";
            this.buttonDataWithhold.Size = new Size(57, 20);
            this.buttonDataWithhold.TabIndex = 60;
            this.buttonDataWithhold.UseVisualStyleBackColor = true;
            this.buttonDataWithhold.Visible = false;
            // 
            // labelDataWithhold
            // 
            this.labelDataWithhold.AutoSize = true;
            this.tableLayoutPanelDetails.SetColumnSpan(this.labelDataWithhold, 7);
            this.labelDataWithhold.Dock = DockStyle.Fill;
            this.labelDataWithhold.ForeColor = Color.Red;
            this.labelDataWithhold.Location = new Point(60, 0);
            this.labelDataWithhold.Name = "labelDataWithhold";
            this.labelDataWithhold.Size = new Size(504, 20);
            this.labelDataWithhold.TabIndex = 61;
            this.labelDataWithhold.Text = "Daten gesperrt: ";
            this.labelDataWithhold.TextAlign = ContentAlignment.MiddleLeft;
            this.labelDataWithhold.Visible = false;
            // 
            // labelQualifier
            // 
            this.labelQualifier.AutoSize = true;
            this.tableLayoutPanelDetails.SetColumnSpan(this.labelQualifier, 2);
            this.labelQualifier.Dock = DockStyle.Fill;
            this.labelQualifier.Location = new Point(3, 287);
            this.labelQualifier.Margin = new Padding(3, 0, 0, 0);
            this.labelQualifier.Name = "labelQualifier";
            this.labelQualifier.Size = new Size(254, 20);
            this.labelQualifier.TabIndex = 62;
            this.labelQualifier.Text = "Bestimmungssicherheit (cf.):";
            this.labelQualifier.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxQualifier
            // 
            this.textBoxQualifier.DataBindings.Add(new Binding("Text", this.lastIdentificationBindingSource, "IdentificationQualifier", true));
            this.textBoxQualifier.Dock = DockStyle.Fill;
            this.textBoxQualifier.Location = new Point(257, 287);
            this.textBoxQualifier.Margin = new Padding(0);
            this.textBoxQualifier.Name = "textBoxQualifier";
            this.textBoxQualifier.ReadOnly = true;
            this.textBoxQualifier.Size = new Size(60, 20);
            this.textBoxQualifier.TabIndex = 63;
            // 
            // buttonQualifier
            // 
            this.buttonQualifier.FlatAppearance.BorderSize = 0;
            this.buttonQualifier.FlatStyle = FlatStyle.Flat;
            this.buttonQualifier.Image = ((Image)(resources.GetObject("buttonQualifier.Image")));
            this.buttonQualifier.Location = new Point(317, 287);
            this.buttonQualifier.Margin = new Padding(0);
            this.buttonQualifier.Name = "buttonQualifier";
            this.buttonQualifier.Size = new Size(24, 20);
            this.buttonQualifier.TabIndex = 64;
            this.buttonQualifier.UseVisualStyleBackColor = true;
            this.buttonQualifier.Click += new EventHandler(this.buttonQualifier_Click);
            // 
            // groupBoxStatus
            // 
            this.tableLayoutPanelDetails.SetColumnSpan(this.groupBoxStatus, 3);
            this.groupBoxStatus.Controls.Add(this.tableLayoutPanelStatus);
            this.groupBoxStatus.Dock = DockStyle.Fill;
            this.groupBoxStatus.Location = new Point(361, 186);
            this.groupBoxStatus.Margin = new Padding(0, 0, 2, 3);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Padding = new Padding(1, 1, 1, 2);
            this.tableLayoutPanelDetails.SetRowSpan(this.groupBoxStatus, 7);
            this.groupBoxStatus.Size = new Size(204, 271);
            this.groupBoxStatus.TabIndex = 68;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "Status";
            // 
            // tableLayoutPanelStatus
            // 
            this.tableLayoutPanelStatus.ColumnCount = 3;
            this.tableLayoutPanelStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanelStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelStatus.Controls.Add(this.labelStatus1, 0, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.textBoxStatus1, 0, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.labelAnmerkAktStatus, 0, 4);
            this.tableLayoutPanelStatus.Controls.Add(this.textBoxAnmerkAktStatus, 1, 4);
            this.tableLayoutPanelStatus.Controls.Add(this.labelStatusResponsible, 0, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.textBoxStatusResponsible1, 0, 3);
            this.tableLayoutPanelStatus.Controls.Add(this.textBoxLastStatus, 2, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.textBoxLastStatusResponsible, 2, 3);
            this.tableLayoutPanelStatus.Controls.Add(this.labelLastStatus, 2, 0);
            this.tableLayoutPanelStatus.Dock = DockStyle.Fill;
            this.tableLayoutPanelStatus.Location = new Point(1, 14);
            this.tableLayoutPanelStatus.Margin = new Padding(0);
            this.tableLayoutPanelStatus.Name = "tableLayoutPanelStatus";
            this.tableLayoutPanelStatus.RowCount = 5;
            this.tableLayoutPanelStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelStatus.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelStatus.Size = new Size(202, 255);
            this.tableLayoutPanelStatus.TabIndex = 0;
            // 
            // labelStatus1
            // 
            this.labelStatus1.AutoSize = true;
            this.tableLayoutPanelStatus.SetColumnSpan(this.labelStatus1, 2);
            this.labelStatus1.Dock = DockStyle.Fill;
            this.labelStatus1.Location = new Point(3, 0);
            this.labelStatus1.Name = "labelStatus1";
            this.labelStatus1.Size = new Size(94, 13);
            this.labelStatus1.TabIndex = 16;
            this.labelStatus1.Text = "Erster";
            // 
            // textBoxStatus1
            // 
            this.tableLayoutPanelStatus.SetColumnSpan(this.textBoxStatus1, 2);
            this.textBoxStatus1.DataBindings.Add(new Binding("Text", this.identificationUnitAnalysis1BindingSource, "AnalysisResult", true));
            this.textBoxStatus1.Dock = DockStyle.Fill;
            this.textBoxStatus1.Location = new Point(3, 14);
            this.textBoxStatus1.Margin = new Padding(3, 1, 3, 0);
            this.textBoxStatus1.Name = "textBoxStatus1";
            this.textBoxStatus1.ReadOnly = true;
            this.textBoxStatus1.Size = new Size(94, 20);
            this.textBoxStatus1.TabIndex = 17;
            this.textBoxStatus1.TextAlign = HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.textBoxStatus1, "Der als erstes eingetragene Status");
            // 
            // identificationUnitAnalysis1BindingSource
            // 
            this.identificationUnitAnalysis1BindingSource.DataMember = "IdentificationUnitAnalysis1";
            this.identificationUnitAnalysis1BindingSource.DataSource = this.dataSetFund;
            // 
            // labelAnmerkAktStatus
            // 
            this.labelAnmerkAktStatus.AutoSize = true;
            this.labelAnmerkAktStatus.Dock = DockStyle.Fill;
            this.labelAnmerkAktStatus.Location = new Point(3, 74);
            this.labelAnmerkAktStatus.Margin = new Padding(3, 3, 0, 0);
            this.labelAnmerkAktStatus.Name = "labelAnmerkAktStatus";
            this.labelAnmerkAktStatus.Size = new Size(57, 181);
            this.labelAnmerkAktStatus.TabIndex = 39;
            this.labelAnmerkAktStatus.Text = "Anmerk. zu aktuellem Status:";
            this.labelAnmerkAktStatus.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxAnmerkAktStatus
            // 
            this.tableLayoutPanelStatus.SetColumnSpan(this.textBoxAnmerkAktStatus, 2);
            this.textBoxAnmerkAktStatus.DataBindings.Add(new Binding("Text", this.identificationUnitAnalysisBindingSource, "Notes", true));
            this.textBoxAnmerkAktStatus.Dock = DockStyle.Fill;
            this.textBoxAnmerkAktStatus.Location = new Point(60, 72);
            this.textBoxAnmerkAktStatus.Margin = new Padding(0, 1, 3, 3);
            this.textBoxAnmerkAktStatus.Multiline = true;
            this.textBoxAnmerkAktStatus.Name = "textBoxAnmerkAktStatus";
            this.textBoxAnmerkAktStatus.ReadOnly = true;
            this.textBoxAnmerkAktStatus.Size = new Size(139, 180);
            this.textBoxAnmerkAktStatus.TabIndex = 38;
            // 
            // identificationUnitAnalysisBindingSource
            // 
            this.identificationUnitAnalysisBindingSource.DataMember = "IdentificationUnitAnalysis";
            this.identificationUnitAnalysisBindingSource.DataSource = this.dataSetFund;
            // 
            // labelStatusResponsible
            // 
            this.labelStatusResponsible.AutoSize = true;
            this.tableLayoutPanelStatus.SetColumnSpan(this.labelStatusResponsible, 3);
            this.labelStatusResponsible.Dock = DockStyle.Fill;
            this.labelStatusResponsible.Location = new Point(3, 34);
            this.labelStatusResponsible.Name = "labelStatusResponsible";
            this.labelStatusResponsible.Size = new Size(196, 13);
            this.labelStatusResponsible.TabIndex = 67;
            this.labelStatusResponsible.Text = "Verantwortliche";
            this.labelStatusResponsible.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxStatusResponsible1
            // 
            this.tableLayoutPanelStatus.SetColumnSpan(this.textBoxStatusResponsible1, 2);
            this.textBoxStatusResponsible1.DataBindings.Add(new Binding("Text", this.identificationUnitAnalysis1BindingSource, "ResponsibleName", true));
            this.textBoxStatusResponsible1.Dock = DockStyle.Fill;
            this.textBoxStatusResponsible1.Location = new Point(3, 48);
            this.textBoxStatusResponsible1.Margin = new Padding(3, 1, 3, 0);
            this.textBoxStatusResponsible1.Name = "textBoxStatusResponsible1";
            this.textBoxStatusResponsible1.ReadOnly = true;
            this.textBoxStatusResponsible1.Size = new Size(94, 20);
            this.textBoxStatusResponsible1.TabIndex = 65;
            // 
            // textBoxLastStatus
            // 
            this.textBoxLastStatus.DataBindings.Add(new Binding("Text", this.identificationUnitAnalysisBindingSource, "AnalysisResult", true));
            this.textBoxLastStatus.Dock = DockStyle.Fill;
            this.textBoxLastStatus.Location = new Point(103, 14);
            this.textBoxLastStatus.Margin = new Padding(3, 1, 3, 0);
            this.textBoxLastStatus.Name = "textBoxLastStatus";
            this.textBoxLastStatus.ReadOnly = true;
            this.textBoxLastStatus.Size = new Size(96, 20);
            this.textBoxLastStatus.TabIndex = 20;
            this.textBoxLastStatus.TextAlign = HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.textBoxLastStatus, "Der als letztes eingetragene Status");
            // 
            // textBoxLastStatusResponsible
            // 
            this.textBoxLastStatusResponsible.DataBindings.Add(new Binding("Text", this.identificationUnitAnalysisBindingSource, "ResponsibleName", true));
            this.textBoxLastStatusResponsible.Dock = DockStyle.Fill;
            this.textBoxLastStatusResponsible.Location = new Point(103, 48);
            this.textBoxLastStatusResponsible.Margin = new Padding(3, 1, 3, 3);
            this.textBoxLastStatusResponsible.Name = "textBoxLastStatusResponsible";
            this.textBoxLastStatusResponsible.ReadOnly = true;
            this.textBoxLastStatusResponsible.Size = new Size(96, 20);
            this.textBoxLastStatusResponsible.TabIndex = 66;
            // 
            // labelLastStatus
            // 
            this.labelLastStatus.AutoSize = true;
            this.labelLastStatus.Dock = DockStyle.Fill;
            this.labelLastStatus.Location = new Point(103, 0);
            this.labelLastStatus.Name = "labelLastStatus";
            this.labelLastStatus.Size = new Size(96, 13);
            this.labelLastStatus.TabIndex = 19;
            this.labelLastStatus.Text = "Aktuell";
            // 
            // groupBoxNeueBestimmung
            // 
            this.groupBoxNeueBestimmung.Controls.Add(this.tableLayoutPanelNeueBestimmung);
            this.groupBoxNeueBestimmung.Dock = DockStyle.Fill;
            this.groupBoxNeueBestimmung.Enabled = false;
            this.groupBoxNeueBestimmung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNeueBestimmung.Location = new Point(3, 483);
            this.groupBoxNeueBestimmung.Name = "groupBoxNeueBestimmung";
            this.groupBoxNeueBestimmung.Size = new Size(362, 154);
            this.groupBoxNeueBestimmung.TabIndex = 2;
            this.groupBoxNeueBestimmung.TabStop = false;
            this.groupBoxNeueBestimmung.Text = "Neue Bestimmung";
            // 
            // tableLayoutPanelNeueBestimmung
            // 
            this.tableLayoutPanelNeueBestimmung.ColumnCount = 3;
            this.tableLayoutPanelNeueBestimmung.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelNeueBestimmung.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelNeueBestimmung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelNeueBestimmung.Controls.Add(this.buttonNewIdent, 0, 3);
            this.tableLayoutPanelNeueBestimmung.Controls.Add(this.labelNewIdentNotes, 0, 2);
            this.tableLayoutPanelNeueBestimmung.Controls.Add(this.textBoxNewIdentNotes, 1, 2);
            this.tableLayoutPanelNeueBestimmung.Controls.Add(this.comboBoxNewIdent, 0, 0);
            this.tableLayoutPanelNeueBestimmung.Controls.Add(this.buttonNewIdentForAll, 2, 3);
            this.tableLayoutPanelNeueBestimmung.Controls.Add(this.labelNewIdentifier, 0, 1);
            this.tableLayoutPanelNeueBestimmung.Controls.Add(this.textBoxNewIdentifier, 1, 1);
            this.tableLayoutPanelNeueBestimmung.Dock = DockStyle.Fill;
            this.tableLayoutPanelNeueBestimmung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelNeueBestimmung.Location = new Point(3, 16);
            this.tableLayoutPanelNeueBestimmung.Name = "tableLayoutPanelNeueBestimmung";
            this.tableLayoutPanelNeueBestimmung.RowCount = 4;
            this.tableLayoutPanelNeueBestimmung.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelNeueBestimmung.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelNeueBestimmung.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelNeueBestimmung.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelNeueBestimmung.Size = new Size(356, 135);
            this.tableLayoutPanelNeueBestimmung.TabIndex = 0;
            // 
            // buttonNewIdent
            // 
            this.buttonNewIdent.AutoSize = true;
            this.buttonNewIdent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelNeueBestimmung.SetColumnSpan(this.buttonNewIdent, 2);
            this.buttonNewIdent.Dock = DockStyle.Fill;
            this.buttonNewIdent.ForeColor = Color.Blue;
            this.buttonNewIdent.Location = new Point(3, 109);
            this.buttonNewIdent.Name = "buttonNewIdent";
            this.buttonNewIdent.Size = new Size(177, 23);
            this.buttonNewIdent.TabIndex = 29;
            this.buttonNewIdent.Text = "Eintragen";
            this.toolTip.SetToolTip(this.buttonNewIdent, "Hiermit wird die neue Bestimmung eingetragen");
            this.buttonNewIdent.UseVisualStyleBackColor = true;
            this.buttonNewIdent.Click += new EventHandler(this.buttonNewIdent_Click);
            // 
            // labelNewIdentNotes
            // 
            this.labelNewIdentNotes.AutoSize = true;
            this.labelNewIdentNotes.Dock = DockStyle.Fill;
            this.labelNewIdentNotes.Location = new Point(3, 49);
            this.labelNewIdentNotes.Margin = new Padding(3, 4, 0, 0);
            this.labelNewIdentNotes.Name = "labelNewIdentNotes";
            this.labelNewIdentNotes.Size = new Size(55, 57);
            this.labelNewIdentNotes.TabIndex = 30;
            this.labelNewIdentNotes.Text = "Anmerk.:";
            this.labelNewIdentNotes.TextAlign = ContentAlignment.TopRight;
            // 
            // textBoxNewIdentNotes
            // 
            this.tableLayoutPanelNeueBestimmung.SetColumnSpan(this.textBoxNewIdentNotes, 2);
            this.textBoxNewIdentNotes.Dock = DockStyle.Fill;
            this.textBoxNewIdentNotes.Location = new Point(58, 46);
            this.textBoxNewIdentNotes.Margin = new Padding(0, 1, 3, 3);
            this.textBoxNewIdentNotes.Multiline = true;
            this.textBoxNewIdentNotes.Name = "textBoxNewIdentNotes";
            this.textBoxNewIdentNotes.Size = new Size(295, 57);
            this.textBoxNewIdentNotes.TabIndex = 28;
            this.toolTip.SetToolTip(this.textBoxNewIdentNotes, "Falls die neue Bestimmung mit einer Anmerkung versehen werden soll, diese bitte hier eintragen");
            // 
            // comboBoxNewIdent
            // 
            this.tableLayoutPanelNeueBestimmung.SetColumnSpan(this.comboBoxNewIdent, 3);
            this.comboBoxNewIdent.Dock = DockStyle.Fill;
            this.comboBoxNewIdent.FormattingEnabled = true;
            this.comboBoxNewIdent.Location = new Point(3, 3);
            this.comboBoxNewIdent.Margin = new Padding(3, 3, 3, 0);
            this.comboBoxNewIdent.Name = "comboBoxNewIdent";
            this.comboBoxNewIdent.Size = new Size(350, 21);
            this.comboBoxNewIdent.TabIndex = 27;
            this.toolTip.SetToolTip(this.comboBoxNewIdent, "Bitte die ersten Zeichen des taxonomischen Namens eingeben und dann aus der Liste den Namen auswählen (sie können als Platzhalter das %-Zeichen verwenden)");
            this.comboBoxNewIdent.DropDown += new EventHandler(this.comboBoxNewIdent_DropDown);
            // 
            // buttonNewIdentForAll
            // 
            this.buttonNewIdentForAll.AutoSize = true;
            this.buttonNewIdentForAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonNewIdentForAll.Dock = DockStyle.Right;
            this.buttonNewIdentForAll.ForeColor = Color.Blue;
            this.buttonNewIdentForAll.Location = new Point(186, 109);
            this.buttonNewIdentForAll.Name = "buttonNewIdentForAll";
            this.buttonNewIdentForAll.Size = new Size(167, 23);
            this.buttonNewIdentForAll.TabIndex = 31;
            this.buttonNewIdentForAll.Text = "Für alle ausgewählten eintragen";
            this.toolTip.SetToolTip(this.buttonNewIdentForAll, "Hiermit wird für alle in der der Liste gewählten Funde die neue Bestimmung eingetragen");
            this.buttonNewIdentForAll.UseVisualStyleBackColor = true;
            this.buttonNewIdentForAll.Click += new EventHandler(this.buttonNewIdentForAll_Click);
            // 
            // labelNewIdentifier
            // 
            this.labelNewIdentifier.AutoSize = true;
            this.labelNewIdentifier.Dock = DockStyle.Fill;
            this.labelNewIdentifier.Location = new Point(0, 24);
            this.labelNewIdentifier.Margin = new Padding(0);
            this.labelNewIdentifier.Name = "labelNewIdentifier";
            this.labelNewIdentifier.Size = new Size(58, 21);
            this.labelNewIdentifier.TabIndex = 32;
            this.labelNewIdentifier.Text = "Bestimmer:";
            this.labelNewIdentifier.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxNewIdentifier
            // 
            this.tableLayoutPanelNeueBestimmung.SetColumnSpan(this.textBoxNewIdentifier, 2);
            this.textBoxNewIdentifier.Dock = DockStyle.Fill;
            this.textBoxNewIdentifier.Location = new Point(58, 25);
            this.textBoxNewIdentifier.Margin = new Padding(0, 1, 3, 0);
            this.textBoxNewIdentifier.Name = "textBoxNewIdentifier";
            this.textBoxNewIdentifier.Size = new Size(295, 20);
            this.textBoxNewIdentifier.TabIndex = 33;
            // 
            // groupBoxNeuerStatus
            // 
            this.groupBoxNeuerStatus.Controls.Add(this.tableLayoutPanelNeuerStatus);
            this.groupBoxNeuerStatus.Dock = DockStyle.Fill;
            this.groupBoxNeuerStatus.Enabled = false;
            this.groupBoxNeuerStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxNeuerStatus.Location = new Point(391, 483);
            this.groupBoxNeuerStatus.Name = "groupBoxNeuerStatus";
            this.groupBoxNeuerStatus.Size = new Size(185, 154);
            this.groupBoxNeuerStatus.TabIndex = 3;
            this.groupBoxNeuerStatus.TabStop = false;
            this.groupBoxNeuerStatus.Text = "Neuer Status";
            // 
            // tableLayoutPanelNeuerStatus
            // 
            this.tableLayoutPanelNeuerStatus.ColumnCount = 3;
            this.tableLayoutPanelNeuerStatus.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelNeuerStatus.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelNeuerStatus.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelNeuerStatus.Controls.Add(this.buttonStatusNeu, 0, 3);
            this.tableLayoutPanelNeuerStatus.Controls.Add(this.labelStatusNeuNotes, 0, 1);
            this.tableLayoutPanelNeuerStatus.Controls.Add(this.textBoxStatusNeuNotes, 1, 1);
            this.tableLayoutPanelNeuerStatus.Controls.Add(this.comboBoxStatusNeu, 0, 0);
            this.tableLayoutPanelNeuerStatus.Controls.Add(this.buttonStatusNeuAlle, 2, 3);
            this.tableLayoutPanelNeuerStatus.Controls.Add(this.labelStatusNeuResponsible, 0, 2);
            this.tableLayoutPanelNeuerStatus.Controls.Add(this.comboBoxStatusNeuResponsible, 1, 2);
            this.tableLayoutPanelNeuerStatus.Dock = DockStyle.Fill;
            this.tableLayoutPanelNeuerStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelNeuerStatus.Location = new Point(3, 16);
            this.tableLayoutPanelNeuerStatus.Name = "tableLayoutPanelNeuerStatus";
            this.tableLayoutPanelNeuerStatus.RowCount = 4;
            this.tableLayoutPanelNeuerStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelNeuerStatus.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelNeuerStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelNeuerStatus.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelNeuerStatus.Size = new Size(179, 135);
            this.tableLayoutPanelNeuerStatus.TabIndex = 0;
            // 
            // buttonStatusNeu
            // 
            this.buttonStatusNeu.AutoSize = true;
            this.buttonStatusNeu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelNeuerStatus.SetColumnSpan(this.buttonStatusNeu, 2);
            this.buttonStatusNeu.Dock = DockStyle.Fill;
            this.buttonStatusNeu.ForeColor = Color.Blue;
            this.buttonStatusNeu.Location = new Point(3, 109);
            this.buttonStatusNeu.Name = "buttonStatusNeu";
            this.buttonStatusNeu.Size = new Size(72, 23);
            this.buttonStatusNeu.TabIndex = 32;
            this.buttonStatusNeu.Text = "Eintragen";
            this.toolTip.SetToolTip(this.buttonStatusNeu, "Hiermit wird der neue Status eingetragen");
            this.buttonStatusNeu.UseVisualStyleBackColor = true;
            this.buttonStatusNeu.Click += new EventHandler(this.buttonStatusNeu_Click);
            // 
            // labelStatusNeuNotes
            // 
            this.labelStatusNeuNotes.AutoSize = true;
            this.labelStatusNeuNotes.Dock = DockStyle.Fill;
            this.labelStatusNeuNotes.Location = new Point(3, 28);
            this.labelStatusNeuNotes.Margin = new Padding(3, 4, 0, 0);
            this.labelStatusNeuNotes.Name = "labelStatusNeuNotes";
            this.labelStatusNeuNotes.Size = new Size(49, 57);
            this.labelStatusNeuNotes.TabIndex = 35;
            this.labelStatusNeuNotes.Text = "Anmerk.:";
            // 
            // textBoxStatusNeuNotes
            // 
            this.tableLayoutPanelNeuerStatus.SetColumnSpan(this.textBoxStatusNeuNotes, 2);
            this.textBoxStatusNeuNotes.Dock = DockStyle.Fill;
            this.textBoxStatusNeuNotes.Location = new Point(52, 25);
            this.textBoxStatusNeuNotes.Margin = new Padding(0, 1, 3, 3);
            this.textBoxStatusNeuNotes.Multiline = true;
            this.textBoxStatusNeuNotes.Name = "textBoxStatusNeuNotes";
            this.textBoxStatusNeuNotes.Size = new Size(124, 57);
            this.textBoxStatusNeuNotes.TabIndex = 34;
            this.toolTip.SetToolTip(this.textBoxStatusNeuNotes, "Falls der neue Status mit einer Anmerkung versehen werden soll, diese bitte hier eintragen");
            // 
            // comboBoxStatusNeu
            // 
            this.tableLayoutPanelNeuerStatus.SetColumnSpan(this.comboBoxStatusNeu, 3);
            this.comboBoxStatusNeu.Dock = DockStyle.Fill;
            this.comboBoxStatusNeu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStatusNeu.DropDownWidth = 300;
            this.comboBoxStatusNeu.FormattingEnabled = true;
            this.comboBoxStatusNeu.Location = new Point(3, 3);
            this.comboBoxStatusNeu.Margin = new Padding(3, 3, 3, 0);
            this.comboBoxStatusNeu.Name = "comboBoxStatusNeu";
            this.comboBoxStatusNeu.Size = new Size(173, 21);
            this.comboBoxStatusNeu.TabIndex = 33;
            this.toolTip.SetToolTip(this.comboBoxStatusNeu, "Den neuen Status bitte aus der Liste auswählen");
            this.comboBoxStatusNeu.DropDown += new EventHandler(this.comboBoxStatusNeu_DropDown);
            // 
            // buttonStatusNeuAlle
            // 
            this.buttonStatusNeuAlle.AutoSize = true;
            this.buttonStatusNeuAlle.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonStatusNeuAlle.Dock = DockStyle.Fill;
            this.buttonStatusNeuAlle.ForeColor = Color.Blue;
            this.buttonStatusNeuAlle.Location = new Point(81, 109);
            this.buttonStatusNeuAlle.Name = "buttonStatusNeuAlle";
            this.buttonStatusNeuAlle.Size = new Size(95, 23);
            this.buttonStatusNeuAlle.TabIndex = 36;
            this.buttonStatusNeuAlle.Text = "Für ausgewählte";
            this.toolTip.SetToolTip(this.buttonStatusNeuAlle, "Hiermit wird für alle ausgewählten Fund der neue Status eingetragen");
            this.buttonStatusNeuAlle.UseVisualStyleBackColor = true;
            this.buttonStatusNeuAlle.Click += new EventHandler(this.buttonStatusNeuAlle_Click);
            // 
            // labelStatusNeuResponsible
            // 
            this.labelStatusNeuResponsible.AutoSize = true;
            this.labelStatusNeuResponsible.Dock = DockStyle.Fill;
            this.labelStatusNeuResponsible.Location = new Point(0, 85);
            this.labelStatusNeuResponsible.Margin = new Padding(0);
            this.labelStatusNeuResponsible.Name = "labelStatusNeuResponsible";
            this.labelStatusNeuResponsible.Size = new Size(52, 21);
            this.labelStatusNeuResponsible.TabIndex = 37;
            this.labelStatusNeuResponsible.Text = "Verantw.:";
            this.labelStatusNeuResponsible.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxStatusNeuResponsible
            // 
            this.tableLayoutPanelNeuerStatus.SetColumnSpan(this.comboBoxStatusNeuResponsible, 2);
            this.comboBoxStatusNeuResponsible.Dock = DockStyle.Fill;
            this.comboBoxStatusNeuResponsible.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStatusNeuResponsible.FormattingEnabled = true;
            this.comboBoxStatusNeuResponsible.Location = new Point(52, 85);
            this.comboBoxStatusNeuResponsible.Margin = new Padding(0, 0, 3, 0);
            this.comboBoxStatusNeuResponsible.Name = "comboBoxStatusNeuResponsible";
            this.comboBoxStatusNeuResponsible.Size = new Size(124, 21);
            this.comboBoxStatusNeuResponsible.TabIndex = 38;
            this.comboBoxStatusNeuResponsible.DropDown += new EventHandler(this.comboBoxStatusNeuResponsible_DropDown);
            // 
            // groupBoxFalscheBestimmungKorrigieren
            // 
            this.tableLayoutPanelDaten.SetColumnSpan(this.groupBoxFalscheBestimmungKorrigieren, 3);
            this.groupBoxFalscheBestimmungKorrigieren.Controls.Add(this.tableLayoutPanelFalscheBestimmungKorrigieren);
            this.groupBoxFalscheBestimmungKorrigieren.Dock = DockStyle.Fill;
            this.groupBoxFalscheBestimmungKorrigieren.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxFalscheBestimmungKorrigieren.Location = new Point(3, 643);
            this.groupBoxFalscheBestimmungKorrigieren.Name = "groupBoxFalscheBestimmungKorrigieren";
            this.groupBoxFalscheBestimmungKorrigieren.Size = new Size(573, 95);
            this.groupBoxFalscheBestimmungKorrigieren.TabIndex = 4;
            this.groupBoxFalscheBestimmungKorrigieren.TabStop = false;
            this.groupBoxFalscheBestimmungKorrigieren.Text = "Falsche Bestimmung korrigieren (vorherige wird mit Status \"- = kommt hier nicht vor ...\" abgelegt)";
            this.groupBoxFalscheBestimmungKorrigieren.Visible = false;
            // 
            // tableLayoutPanelFalscheBestimmungKorrigieren
            // 
            this.tableLayoutPanelFalscheBestimmungKorrigieren.ColumnCount = 4;
            this.tableLayoutPanelFalscheBestimmungKorrigieren.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelFalscheBestimmungKorrigieren.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanelFalscheBestimmungKorrigieren.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanelFalscheBestimmungKorrigieren.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Controls.Add(this.comboBoxFalscheBestimmungKorrigierenBestimmung, 0, 1);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Controls.Add(this.comboBoxFalscheBestimmungKorrigierenStatus, 2, 1);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Controls.Add(this.labelFalscheBestimmungKorrigierenBestimmung, 0, 0);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Controls.Add(this.labelFalscheBestimmungKorrigierenStatus, 2, 0);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Controls.Add(this.labelFalscheBestimmungKorrigierenAnmerkung, 0, 3);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Controls.Add(this.textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung, 1, 3);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Controls.Add(this.textBoxAnmerkungStatus, 2, 3);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Controls.Add(this.buttonFalscheBestimmungKorrigierenEintragen, 3, 0);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Controls.Add(this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte, 3, 2);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Dock = DockStyle.Fill;
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Location = new Point(3, 16);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Name = "tableLayoutPanelFalscheBestimmungKorrigieren";
            this.tableLayoutPanelFalscheBestimmungKorrigieren.RowCount = 4;
            this.tableLayoutPanelFalscheBestimmungKorrigieren.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelFalscheBestimmungKorrigieren.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelFalscheBestimmungKorrigieren.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelFalscheBestimmungKorrigieren.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelFalscheBestimmungKorrigieren.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelFalscheBestimmungKorrigieren.Size = new Size(567, 76);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.TabIndex = 0;
            // 
            // comboBoxFalscheBestimmungKorrigierenBestimmung
            // 
            this.tableLayoutPanelFalscheBestimmungKorrigieren.SetColumnSpan(this.comboBoxFalscheBestimmungKorrigierenBestimmung, 2);
            this.comboBoxFalscheBestimmungKorrigierenBestimmung.Dock = DockStyle.Fill;
            this.comboBoxFalscheBestimmungKorrigierenBestimmung.FormattingEnabled = true;
            this.comboBoxFalscheBestimmungKorrigierenBestimmung.Location = new Point(3, 16);
            this.comboBoxFalscheBestimmungKorrigierenBestimmung.Name = "comboBoxFalscheBestimmungKorrigierenBestimmung";
            this.tableLayoutPanelFalscheBestimmungKorrigieren.SetRowSpan(this.comboBoxFalscheBestimmungKorrigierenBestimmung, 2);
            this.comboBoxFalscheBestimmungKorrigierenBestimmung.Size = new Size(345, 21);
            this.comboBoxFalscheBestimmungKorrigierenBestimmung.TabIndex = 0;
            this.comboBoxFalscheBestimmungKorrigierenBestimmung.DropDown += new EventHandler(this.comboBoxFalscheBestimmungKorrigierenBestimmung_DropDown);
            // 
            // comboBoxFalscheBestimmungKorrigierenStatus
            // 
            this.comboBoxFalscheBestimmungKorrigierenStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFalscheBestimmungKorrigierenStatus.FormattingEnabled = true;
            this.comboBoxFalscheBestimmungKorrigierenStatus.Location = new Point(354, 16);
            this.comboBoxFalscheBestimmungKorrigierenStatus.Name = "comboBoxFalscheBestimmungKorrigierenStatus";
            this.tableLayoutPanelFalscheBestimmungKorrigieren.SetRowSpan(this.comboBoxFalscheBestimmungKorrigierenStatus, 2);
            this.comboBoxFalscheBestimmungKorrigierenStatus.Size = new Size(114, 21);
            this.comboBoxFalscheBestimmungKorrigierenStatus.TabIndex = 1;
            this.comboBoxFalscheBestimmungKorrigierenStatus.DropDown += new EventHandler(this.comboBoxFalscheBestimmungKorrigierenStatus_DropDown);
            // 
            // labelFalscheBestimmungKorrigierenBestimmung
            // 
            this.labelFalscheBestimmungKorrigierenBestimmung.AutoSize = true;
            this.labelFalscheBestimmungKorrigierenBestimmung.Dock = DockStyle.Fill;
            this.labelFalscheBestimmungKorrigierenBestimmung.Location = new Point(3, 0);
            this.labelFalscheBestimmungKorrigierenBestimmung.Name = "labelFalscheBestimmungKorrigierenBestimmung";
            this.labelFalscheBestimmungKorrigierenBestimmung.Size = new Size(64, 13);
            this.labelFalscheBestimmungKorrigierenBestimmung.TabIndex = 2;
            this.labelFalscheBestimmungKorrigierenBestimmung.Text = "Bestimmung";
            // 
            // labelFalscheBestimmungKorrigierenStatus
            // 
            this.labelFalscheBestimmungKorrigierenStatus.AutoSize = true;
            this.labelFalscheBestimmungKorrigierenStatus.Dock = DockStyle.Fill;
            this.labelFalscheBestimmungKorrigierenStatus.Location = new Point(354, 0);
            this.labelFalscheBestimmungKorrigierenStatus.Name = "labelFalscheBestimmungKorrigierenStatus";
            this.labelFalscheBestimmungKorrigierenStatus.Size = new Size(114, 13);
            this.labelFalscheBestimmungKorrigierenStatus.TabIndex = 3;
            this.labelFalscheBestimmungKorrigierenStatus.Text = "Status";
            // 
            // labelFalscheBestimmungKorrigierenAnmerkung
            // 
            this.labelFalscheBestimmungKorrigierenAnmerkung.AutoSize = true;
            this.labelFalscheBestimmungKorrigierenAnmerkung.Dock = DockStyle.Fill;
            this.labelFalscheBestimmungKorrigierenAnmerkung.Location = new Point(3, 40);
            this.labelFalscheBestimmungKorrigierenAnmerkung.Name = "labelFalscheBestimmungKorrigierenAnmerkung";
            this.labelFalscheBestimmungKorrigierenAnmerkung.Size = new Size(64, 36);
            this.labelFalscheBestimmungKorrigierenAnmerkung.TabIndex = 4;
            this.labelFalscheBestimmungKorrigierenAnmerkung.Text = "Anmerkung";
            this.labelFalscheBestimmungKorrigierenAnmerkung.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung
            // 
            this.textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung.Dock = DockStyle.Fill;
            this.textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung.Location = new Point(73, 43);
            this.textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung.Multiline = true;
            this.textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung.Name = "textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung";
            this.textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung.Size = new Size(275, 30);
            this.textBoxFalscheBestimmungKorrigierenAnmerkungBestimmung.TabIndex = 5;
            // 
            // textBoxAnmerkungStatus
            // 
            this.textBoxAnmerkungStatus.Dock = DockStyle.Fill;
            this.textBoxAnmerkungStatus.Location = new Point(354, 43);
            this.textBoxAnmerkungStatus.Multiline = true;
            this.textBoxAnmerkungStatus.Name = "textBoxAnmerkungStatus";
            this.textBoxAnmerkungStatus.Size = new Size(114, 30);
            this.textBoxAnmerkungStatus.TabIndex = 6;
            // 
            // buttonFalscheBestimmungKorrigierenEintragen
            // 
            this.buttonFalscheBestimmungKorrigierenEintragen.AutoSize = true;
            this.buttonFalscheBestimmungKorrigierenEintragen.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonFalscheBestimmungKorrigierenEintragen.Dock = DockStyle.Top;
            this.buttonFalscheBestimmungKorrigierenEintragen.ForeColor = Color.Red;
            this.buttonFalscheBestimmungKorrigierenEintragen.Location = new Point(471, 0);
            this.buttonFalscheBestimmungKorrigierenEintragen.Margin = new Padding(0);
            this.buttonFalscheBestimmungKorrigierenEintragen.Name = "buttonFalscheBestimmungKorrigierenEintragen";
            this.tableLayoutPanelFalscheBestimmungKorrigieren.SetRowSpan(this.buttonFalscheBestimmungKorrigierenEintragen, 2);
            this.buttonFalscheBestimmungKorrigierenEintragen.Size = new Size(96, 23);
            this.buttonFalscheBestimmungKorrigierenEintragen.TabIndex = 7;
            this.buttonFalscheBestimmungKorrigierenEintragen.Text = "Eintragen";
            this.buttonFalscheBestimmungKorrigierenEintragen.UseVisualStyleBackColor = true;
            this.buttonFalscheBestimmungKorrigierenEintragen.Click += new EventHandler(this.buttonFalscheBestimmungKorrigierenEintragen_Click);
            // 
            // buttonFalscheBestimmungKorrigierenFuerAusgewaehlte
            // 
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.AutoSize = true;
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.Dock = DockStyle.Fill;
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.ForeColor = Color.Red;
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.Location = new Point(471, 26);
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.Margin = new Padding(0, 0, 0, 3);
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.Name = "buttonFalscheBestimmungKorrigierenFuerAusgewaehlte";
            this.tableLayoutPanelFalscheBestimmungKorrigieren.SetRowSpan(this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte, 2);
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.Size = new Size(96, 47);
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.TabIndex = 8;
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.Text = "Für ausgewählte";
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.UseVisualStyleBackColor = true;
            this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte.Click += new EventHandler(this.buttonFalscheBestimmungKorrigierenFuerAusgewaehlte_Click);
            // 
            // buttonDatensatzKopieren
            // 
            this.tableLayoutPanelDaten.SetColumnSpan(this.buttonDatensatzKopieren, 3);
            this.buttonDatensatzKopieren.Dock = DockStyle.Fill;
            this.buttonDatensatzKopieren.Image = ((Image)(resources.GetObject("buttonDatensatzKopieren.Image")));
            this.buttonDatensatzKopieren.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonDatensatzKopieren.Location = new Point(3, 744);
            this.buttonDatensatzKopieren.Name = "buttonDatensatzKopieren";
            this.buttonDatensatzKopieren.Size = new Size(573, 32);
            this.buttonDatensatzKopieren.TabIndex = 5;
            this.buttonDatensatzKopieren.Text = "Datensatz kopieren bzw. neuen Datensatz anlegen";
            this.buttonDatensatzKopieren.UseVisualStyleBackColor = true;
            this.buttonDatensatzKopieren.Click += new EventHandler(this.buttonDatensatzKopieren_Click);
            // 
            // table adapters
            // 
            this.collectionEventTableAdapter.ClearBeforeFill = true;
            this.collectionAgentTableAdapter.ClearBeforeFill = true;
            this.collectionSpecimenTableAdapter.ClearBeforeFill = true;
            this.lastIdentificationTableAdapter.ClearBeforeFill = true;
            this.identificationTableAdapter.ClearBeforeFill = true;
            this.collectionTableAdapter.ClearBeforeFill = true;
            this.identificationUnitAnalysis1TableAdapter.ClearBeforeFill = true;
            this.identificationUnitAnalysisTableAdapter.ClearBeforeFill = true;
            this.collectionEventLocalisationTableAdapter.ClearBeforeFill = true;
            this.collectionSpecimenReferenceTableAdapter.ClearBeforeFill = true;
            this.collectionEventLocalisationToponymTableAdapter.ClearBeforeFill = true;
            // 
            // buttonSqlReset
            // 
            this.buttonSqlReset.Image = IxreZa.Properties.Resources.Delete;
            this.buttonSqlReset.Location = new Point(204, 575);
            this.buttonSqlReset.Margin = new Padding(0, 3, 0, 3);
            this.buttonSqlReset.Name = "buttonSqlReset";
            this.buttonSqlReset.Size = new Size(24, 23);
            this.buttonSqlReset.TabIndex = 64;
            this.toolTip.SetToolTip(this.buttonSqlReset, "Einstellungen zurücksetzen");
            this.buttonSqlReset.UseVisualStyleBackColor = true;
            this.buttonSqlReset.Click += new EventHandler(this.buttonSqlReset_Click);
            // 
            // FormIxreZa
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(838, 779);
            this.Controls.Add(this.splitContainerMain);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(854, 550);
            this.Name = "FormIxreZa";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "IxreZa";
            this.FormClosing += new FormClosingEventHandler(this.FormIxreZa_FormClosing);
            this.Load += new EventHandler(this.FormIxreZa_Load);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainerMain).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.tableLayoutPanelSuche.ResumeLayout(false);
            this.tableLayoutPanelSuche.PerformLayout();
            ((ISupportInitialize)this.numericUpDownFontSize).EndInit();
            this.tableLayoutPanelDaten.ResumeLayout(false);
            this.groupBoxDetails.ResumeLayout(false);
            this.tableLayoutPanelDetails.ResumeLayout(false);
            this.tableLayoutPanelDetails.PerformLayout();
            ((ISupportInitialize)this.collectionEventBindingSource).EndInit();
            ((ISupportInitialize)this.dataSetFund).EndInit();
            ((ISupportInitialize)this.collectionSpecimenBindingSource).EndInit();
            ((ISupportInitialize)this.collectionSpecimenReferenceBindingSource).EndInit();
            ((ISupportInitialize)this.lastIdentificationBindingSource).EndInit();
            ((ISupportInitialize)this.collectionBindingSource).EndInit();
            ((ISupportInitialize)this.identificationBindingSource).EndInit();
            ((ISupportInitialize)this.collectionAgentBindingSource).EndInit();
            ((ISupportInitialize)this.collectionEventLocalisationBindingSource).EndInit();
            ((ISupportInitialize)this.collectionEventLocalisationToponymBindingSource).EndInit();
            this.groupBoxStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.PerformLayout();
            ((ISupportInitialize)this.identificationUnitAnalysis1BindingSource).EndInit();
            ((ISupportInitialize)this.identificationUnitAnalysisBindingSource).EndInit();
            this.groupBoxNeueBestimmung.ResumeLayout(false);
            this.tableLayoutPanelNeueBestimmung.ResumeLayout(false);
            this.tableLayoutPanelNeueBestimmung.PerformLayout();
            this.groupBoxNeuerStatus.ResumeLayout(false);
            this.tableLayoutPanelNeuerStatus.ResumeLayout(false);
            this.tableLayoutPanelNeuerStatus.PerformLayout();
            this.groupBoxFalscheBestimmungKorrigieren.ResumeLayout(false);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.ResumeLayout(false);
            this.tableLayoutPanelFalscheBestimmungKorrigieren.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
