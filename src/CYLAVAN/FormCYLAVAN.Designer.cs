namespace IxreZa.CYLAVAN
{
    partial class FormCYLAVAN
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCYLAVAN));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageCylavanArten = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelCylavanArten = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCylavanArtenTransferVonTNT = new System.Windows.Forms.Button();
            this.buttonCylavanArtenTransferVonTNTDetails = new System.Windows.Forms.Button();
            this.comboBoxCylavanArtenTransferVonTNT = new System.Windows.Forms.ComboBox();
            this.numericUpDownCylavanArtenTransferVonTNT = new System.Windows.Forms.NumericUpDown();
            this.buttonCylavanArtenTransferInArtcode = new System.Windows.Forms.Button();
            this.numericUpDownCylavanArtcode = new System.Windows.Forms.NumericUpDown();
            this.buttonCylavanArtcode = new System.Windows.Forms.Button();
            this.comboBoxCylavanArtcode = new System.Windows.Forms.ComboBox();
            this.buttonArtcodeExport = new System.Windows.Forms.Button();
            this.labelTaxonTables = new System.Windows.Forms.Label();
            this.labelArtcodeTables = new System.Windows.Forms.Label();
            this.buttonArtenInfo = new System.Windows.Forms.Button();
            this.buttonCylavanArtcodeTempAnpassung = new System.Windows.Forms.Button();
            this.tabPageCylavanFunde = new System.Windows.Forms.TabPage();
            this.tabPageCylavanDocu = new System.Windows.Forms.TabPage();
            this.webBrowserDocu = new System.Windows.Forms.WebBrowser();
            this.tabControlMain.SuspendLayout();
            this.tabPageCylavanArten.SuspendLayout();
            this.tableLayoutPanelCylavanArten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCylavanArtenTransferVonTNT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCylavanArtcode)).BeginInit();
            this.tabPageCylavanDocu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageCylavanArten);
            this.tabControlMain.Controls.Add(this.tabPageCylavanFunde);
            this.tabControlMain.Controls.Add(this.tabPageCylavanDocu);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(800, 450);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPageCylavanArten
            // 
            this.tabPageCylavanArten.Controls.Add(this.tableLayoutPanelCylavanArten);
            this.tabPageCylavanArten.Location = new System.Drawing.Point(4, 22);
            this.tabPageCylavanArten.Name = "tabPageCylavanArten";
            this.tabPageCylavanArten.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCylavanArten.Size = new System.Drawing.Size(792, 424);
            this.tabPageCylavanArten.TabIndex = 1;
            this.tabPageCylavanArten.Text = "Arten";
            this.tabPageCylavanArten.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelCylavanArten
            // 
            this.tableLayoutPanelCylavanArten.ColumnCount = 4;
            this.tableLayoutPanelCylavanArten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCylavanArten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCylavanArten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCylavanArten.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCylavanArten.Controls.Add(this.buttonCylavanArtenTransferVonTNT, 0, 0);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.buttonCylavanArtenTransferVonTNTDetails, 3, 1);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.comboBoxCylavanArtenTransferVonTNT, 1, 1);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.numericUpDownCylavanArtenTransferVonTNT, 2, 1);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.buttonCylavanArtenTransferInArtcode, 0, 2);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.numericUpDownCylavanArtcode, 2, 3);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.buttonCylavanArtcode, 3, 3);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.comboBoxCylavanArtcode, 1, 3);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.buttonArtcodeExport, 0, 5);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.labelTaxonTables, 0, 1);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.labelArtcodeTables, 0, 3);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.buttonArtenInfo, 2, 0);
            this.tableLayoutPanelCylavanArten.Controls.Add(this.buttonCylavanArtcodeTempAnpassung, 0, 4);
            this.tableLayoutPanelCylavanArten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCylavanArten.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelCylavanArten.Name = "tableLayoutPanelCylavanArten";
            this.tableLayoutPanelCylavanArten.RowCount = 7;
            this.tableLayoutPanelCylavanArten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCylavanArten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCylavanArten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCylavanArten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCylavanArten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCylavanArten.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCylavanArten.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCylavanArten.Size = new System.Drawing.Size(786, 418);
            this.tableLayoutPanelCylavanArten.TabIndex = 0;
            // 
            // buttonCylavanArtenTransferVonTNT
            // 
            this.buttonCylavanArtenTransferVonTNT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCylavanArtenTransferVonTNT.Location = new System.Drawing.Point(3, 3);
            this.buttonCylavanArtenTransferVonTNT.Name = "buttonCylavanArtenTransferVonTNT";
            this.buttonCylavanArtenTransferVonTNT.Size = new System.Drawing.Size(557, 24);
            this.buttonCylavanArtenTransferVonTNT.TabIndex = 1;
            this.buttonCylavanArtenTransferVonTNT.Text = "Transfer der Daten von Server TNT in Datenbank DiversityCollectionCacheCYLAVAN";
            this.buttonCylavanArtenTransferVonTNT.UseVisualStyleBackColor = true;
            this.buttonCylavanArtenTransferVonTNT.Click += new System.EventHandler(this.buttonCylavanArtenTransferVonTNT_Click);
            // 
            // buttonCylavanArtenTransferVonTNTDetails
            // 
            this.buttonCylavanArtenTransferVonTNTDetails.FlatAppearance.BorderSize = 0;
            this.buttonCylavanArtenTransferVonTNTDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCylavanArtenTransferVonTNTDetails.Image = global::IxreZa.Properties.Resources.Lupe;
            this.buttonCylavanArtenTransferVonTNTDetails.Location = new System.Drawing.Point(759, 33);
            this.buttonCylavanArtenTransferVonTNTDetails.Name = "buttonCylavanArtenTransferVonTNTDetails";
            this.buttonCylavanArtenTransferVonTNTDetails.Size = new System.Drawing.Size(24, 23);
            this.buttonCylavanArtenTransferVonTNTDetails.TabIndex = 2;
            this.buttonCylavanArtenTransferVonTNTDetails.UseVisualStyleBackColor = true;
            this.buttonCylavanArtenTransferVonTNTDetails.Click += new System.EventHandler(this.buttonCylavanArtenTransferVonTNTDetails_Click);
            // 
            // comboBoxCylavanArtenTransferVonTNT
            // 
            this.comboBoxCylavanArtenTransferVonTNT.FormattingEnabled = true;
            this.comboBoxCylavanArtenTransferVonTNT.Location = new System.Drawing.Point(566, 33);
            this.comboBoxCylavanArtenTransferVonTNT.Name = "comboBoxCylavanArtenTransferVonTNT";
            this.comboBoxCylavanArtenTransferVonTNT.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCylavanArtenTransferVonTNT.TabIndex = 3;
            // 
            // numericUpDownCylavanArtenTransferVonTNT
            // 
            this.numericUpDownCylavanArtenTransferVonTNT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownCylavanArtenTransferVonTNT.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownCylavanArtenTransferVonTNT.Location = new System.Drawing.Point(693, 33);
            this.numericUpDownCylavanArtenTransferVonTNT.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDownCylavanArtenTransferVonTNT.Name = "numericUpDownCylavanArtenTransferVonTNT";
            this.numericUpDownCylavanArtenTransferVonTNT.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownCylavanArtenTransferVonTNT.TabIndex = 4;
            this.numericUpDownCylavanArtenTransferVonTNT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownCylavanArtenTransferVonTNT.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // buttonCylavanArtenTransferInArtcode
            // 
            this.buttonCylavanArtenTransferInArtcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCylavanArtenTransferInArtcode.Location = new System.Drawing.Point(3, 62);
            this.buttonCylavanArtenTransferInArtcode.Name = "buttonCylavanArtenTransferInArtcode";
            this.buttonCylavanArtenTransferInArtcode.Size = new System.Drawing.Size(557, 23);
            this.buttonCylavanArtenTransferInArtcode.TabIndex = 5;
            this.buttonCylavanArtenTransferInArtcode.Text = "Transfer der Daten in Tabelle Artcode";
            this.buttonCylavanArtenTransferInArtcode.UseVisualStyleBackColor = true;
            this.buttonCylavanArtenTransferInArtcode.Click += new System.EventHandler(this.buttonCylavanArtenTransferInArtcode_Click);
            // 
            // numericUpDownCylavanArtcode
            // 
            this.numericUpDownCylavanArtcode.Location = new System.Drawing.Point(693, 91);
            this.numericUpDownCylavanArtcode.Name = "numericUpDownCylavanArtcode";
            this.numericUpDownCylavanArtcode.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownCylavanArtcode.TabIndex = 6;
            this.numericUpDownCylavanArtcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownCylavanArtcode.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // buttonCylavanArtcode
            // 
            this.buttonCylavanArtcode.FlatAppearance.BorderSize = 0;
            this.buttonCylavanArtcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCylavanArtcode.Image = global::IxreZa.Properties.Resources.Lupe;
            this.buttonCylavanArtcode.Location = new System.Drawing.Point(759, 91);
            this.buttonCylavanArtcode.Name = "buttonCylavanArtcode";
            this.buttonCylavanArtcode.Size = new System.Drawing.Size(24, 23);
            this.buttonCylavanArtcode.TabIndex = 7;
            this.buttonCylavanArtcode.UseVisualStyleBackColor = true;
            this.buttonCylavanArtcode.Click += new System.EventHandler(this.buttonCylavanArtcode_Click);
            // 
            // comboBoxCylavanArtcode
            // 
            this.comboBoxCylavanArtcode.FormattingEnabled = true;
            this.comboBoxCylavanArtcode.Location = new System.Drawing.Point(566, 91);
            this.comboBoxCylavanArtcode.Name = "comboBoxCylavanArtcode";
            this.comboBoxCylavanArtcode.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCylavanArtcode.TabIndex = 8;
            // 
            // buttonArtcodeExport
            // 
            this.buttonArtcodeExport.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonArtcodeExport.Image = global::IxreZa.Properties.Resources.Export;
            this.buttonArtcodeExport.Location = new System.Drawing.Point(3, 149);
            this.buttonArtcodeExport.Name = "buttonArtcodeExport";
            this.buttonArtcodeExport.Size = new System.Drawing.Size(161, 23);
            this.buttonArtcodeExport.TabIndex = 9;
            this.buttonArtcodeExport.Text = "Export";
            this.buttonArtcodeExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonArtcodeExport.UseVisualStyleBackColor = true;
            this.buttonArtcodeExport.Click += new System.EventHandler(this.buttonArtcodeExport_Click);
            // 
            // labelTaxonTables
            // 
            this.labelTaxonTables.AutoSize = true;
            this.labelTaxonTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTaxonTables.Location = new System.Drawing.Point(3, 30);
            this.labelTaxonTables.Name = "labelTaxonTables";
            this.labelTaxonTables.Size = new System.Drawing.Size(557, 29);
            this.labelTaxonTables.TabIndex = 10;
            this.labelTaxonTables.Text = "label1";
            // 
            // labelArtcodeTables
            // 
            this.labelArtcodeTables.AutoSize = true;
            this.labelArtcodeTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelArtcodeTables.Location = new System.Drawing.Point(3, 88);
            this.labelArtcodeTables.Name = "labelArtcodeTables";
            this.labelArtcodeTables.Size = new System.Drawing.Size(557, 29);
            this.labelArtcodeTables.TabIndex = 11;
            this.labelArtcodeTables.Text = "label1";
            // 
            // buttonArtenInfo
            // 
            this.tableLayoutPanelCylavanArten.SetColumnSpan(this.buttonArtenInfo, 2);
            this.buttonArtenInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonArtenInfo.Image = global::IxreZa.Properties.Resources.Manual;
            this.buttonArtenInfo.Location = new System.Drawing.Point(708, 3);
            this.buttonArtenInfo.Name = "buttonArtenInfo";
            this.buttonArtenInfo.Size = new System.Drawing.Size(75, 24);
            this.buttonArtenInfo.TabIndex = 12;
            this.buttonArtenInfo.Text = "Info";
            this.buttonArtenInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonArtenInfo.UseVisualStyleBackColor = true;
            this.buttonArtenInfo.Click += new System.EventHandler(this.buttonArtenInfo_Click);
            // 
            // buttonCylavanArtcodeTempAnpassung
            // 
            this.buttonCylavanArtcodeTempAnpassung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCylavanArtcodeTempAnpassung.Location = new System.Drawing.Point(3, 120);
            this.buttonCylavanArtcodeTempAnpassung.Name = "buttonCylavanArtcodeTempAnpassung";
            this.buttonCylavanArtcodeTempAnpassung.Size = new System.Drawing.Size(557, 23);
            this.buttonCylavanArtcodeTempAnpassung.TabIndex = 13;
            this.buttonCylavanArtcodeTempAnpassung.Text = "Anpassung der Daten in ArtcodeTemp";
            this.buttonCylavanArtcodeTempAnpassung.UseVisualStyleBackColor = true;
            this.buttonCylavanArtcodeTempAnpassung.Click += new System.EventHandler(this.buttonCylavanArtcodeTempAnpassung_Click);
            // 
            // tabPageCylavanFunde
            // 
            this.tabPageCylavanFunde.Location = new System.Drawing.Point(4, 22);
            this.tabPageCylavanFunde.Name = "tabPageCylavanFunde";
            this.tabPageCylavanFunde.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCylavanFunde.Size = new System.Drawing.Size(792, 424);
            this.tabPageCylavanFunde.TabIndex = 0;
            this.tabPageCylavanFunde.Text = "Funde";
            this.tabPageCylavanFunde.UseVisualStyleBackColor = true;
            // 
            // tabPageCylavanDocu
            // 
            this.tabPageCylavanDocu.Controls.Add(this.webBrowserDocu);
            this.tabPageCylavanDocu.Location = new System.Drawing.Point(4, 22);
            this.tabPageCylavanDocu.Name = "tabPageCylavanDocu";
            this.tabPageCylavanDocu.Size = new System.Drawing.Size(792, 424);
            this.tabPageCylavanDocu.TabIndex = 2;
            this.tabPageCylavanDocu.Text = "Anleitung";
            this.tabPageCylavanDocu.UseVisualStyleBackColor = true;
            // 
            // webBrowserDocu
            // 
            this.webBrowserDocu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserDocu.Location = new System.Drawing.Point(0, 0);
            this.webBrowserDocu.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserDocu.Name = "webBrowserDocu";
            this.webBrowserDocu.Size = new System.Drawing.Size(792, 424);
            this.webBrowserDocu.TabIndex = 0;
            // 
            // FormCYLAVAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tabControlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCYLAVAN";
            this.Text = "Export für CYLAVAN";
            this.tabControlMain.ResumeLayout(false);
            this.tabPageCylavanArten.ResumeLayout(false);
            this.tableLayoutPanelCylavanArten.ResumeLayout(false);
            this.tableLayoutPanelCylavanArten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCylavanArtenTransferVonTNT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCylavanArtcode)).EndInit();
            this.tabPageCylavanDocu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageCylavanFunde;
        private System.Windows.Forms.TabPage tabPageCylavanArten;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCylavanArten;
        private System.Windows.Forms.Button buttonCylavanArtenTransferVonTNT;
        private System.Windows.Forms.Button buttonCylavanArtenTransferVonTNTDetails;
        private System.Windows.Forms.ComboBox comboBoxCylavanArtenTransferVonTNT;
        private System.Windows.Forms.NumericUpDown numericUpDownCylavanArtenTransferVonTNT;
        private System.Windows.Forms.Button buttonCylavanArtenTransferInArtcode;
        private System.Windows.Forms.NumericUpDown numericUpDownCylavanArtcode;
        private System.Windows.Forms.Button buttonCylavanArtcode;
        private System.Windows.Forms.ComboBox comboBoxCylavanArtcode;
        private System.Windows.Forms.Button buttonArtcodeExport;
        private System.Windows.Forms.TabPage tabPageCylavanDocu;
        private System.Windows.Forms.WebBrowser webBrowserDocu;
        private System.Windows.Forms.Label labelTaxonTables;
        private System.Windows.Forms.Label labelArtcodeTables;
        private System.Windows.Forms.Button buttonArtenInfo;
        private System.Windows.Forms.Button buttonCylavanArtcodeTempAnpassung;
    }
}
