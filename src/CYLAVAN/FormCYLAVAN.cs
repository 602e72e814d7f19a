/*
 * Builds a window that lists the cache database's taxon and artcode tables with their row counts,
 * previews a chosen table and starts the transfer procedures. The constructor removes two tab
 * pages and then fills both combo boxes and labels from the cached lists in DTN, issuing one count
 * query per table. The preview buttons pass the combo box text and the numeric row limit to DTN
 * and show the rows in a separate window. The transfer buttons call the matching DTN method with a
 * wait cursor.
 */
using IxreZa.CYLAVAN.Arten;
using DiversityWorkbench.Forms;
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace IxreZa.CYLAVAN
{
    /// <summary>
    /// Fenster für den Export der Artentabellen für das CYLAVAN
    /// </summary>
    public partial class FormCYLAVAN : Form
    {
        /// <summary>
        /// Konstruktor des Fensters
        /// </summary>
        public FormCYLAVAN()
        {
            // The controls must exist before tab pages can be removed and the lists filled.
            InitializeComponent();
            // Removing the Anleitung and Funde pages leaves only Arten visible. The removed pages'
            // controls still exist, so initDocu can still set the browser's address.
            this.tabControlMain.TabPages.Remove(this.tabPageCylavanDocu);
            this.tabControlMain.TabPages.Remove(this.tabPageCylavanFunde);
            this.initArten();
            this.initDocu();
        }


        #region Docu

        /// <summary>
        /// Points the browser at the HTML guide only if the file exists. The relative path is
        /// resolved against the process's current directory, so starting from another folder leaves
        /// the browser empty.
        /// </summary>
        private void initDocu()
        {
            try
            {
                System.IO.FileInfo oInfo = new System.IO.FileInfo(@".\CYLAVAN\Arten\DokuArten.html");
                if (oInfo.Exists)
                {
                    Uri oUri = new Uri(oInfo.FullName);
                    this.webBrowserDocu.Url = oUri;
                }
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        private void buttonArtenInfo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://docs.example/manual/artcode/index.html");
        }

        #endregion

        #region Arten

        /// <summary>
        /// Runs the database queries during construction on the UI thread: one query per table
        /// list, plus one count query for each table found.
        /// </summary>
        private void initArten()
        {
            this.initTaxonTables();
            this.initArtTables();
        }

        private void initTaxonTables()
        {
            // The label is cleared first because setLabelCountInfo appends with +=; without this,
            // the designer text label1 would stay at the top.
            this.labelTaxonTables.Text = string.Empty;
            foreach (string T in Arten.DTN.TaxonTables())
            {
                this.setTaxonTable(T);
            }
        }

        private void initArtTables()
        {
            this.labelArtcodeTables.Text = string.Empty;
            foreach (string T in Arten.DTN.ArtcodeTables())
            {
                this.setArtcodeTable(T);
            }
        }

        /// <summary>
        /// The table is added to the combo box before its count is read, so a table whose count
        /// fails is still selectable but gets no line in the label.
        /// </summary>
        private void setTaxonTable(string T)
        {
            try
            {
                this.comboBoxCylavanArtenTransferVonTNT.Items.Add(T);
                this.setLabelCountInfo(T, this.labelTaxonTables);
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        private void setArtcodeTable(string T)
        {
            try
            {
                this.comboBoxCylavanArtcode.Items.Add(T);
                this.setLabelCountInfo(T, this.labelArtcodeTables);
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Appends one line such as TaxonA: 1234 to the label. The use prefix is needed because the
        /// table name is not qualified with a database. A null or empty result adds no line.
        /// </summary>
        private void setLabelCountInfo(string T, Label label)
        {
            try
            {
                string SQL = "use [DiversityCollectionCacheCYLAVAN]; SELECT COUNT(*) FROM [" + T.Replace("]", "]]") + "]";
                string C = DiversityWorkbench.Forms.FormFunctions.SqlExecuteScalar(SQL, false);
                if (C != string.Empty && C != null)
                {
                    label.Text += T + ": " + C + "\r\n";
                }
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        private void buttonCylavanArtenTransferVonTNTDetails_Click(object sender, EventArgs e)
        {
            this.ShowDetails(this.comboBoxCylavanArtenTransferVonTNT.Text, (int)this.numericUpDownCylavanArtenTransferVonTNT.Value);
        }

        private void buttonCylavanArtcode_Click(object sender, EventArgs e)
        {
            this.ShowDetails(this.comboBoxCylavanArtcode.Text, (int)this.numericUpDownCylavanArtcode.Value);
        }

        /// <summary>
        /// Shows up to Top rows of Table in a non-modal window that is 10 pixels narrower and
        /// shorter than this form. Two queries run, one for the rows and one for the total, so a
        /// title reads, for example, First 100 datasets of 2500 in TaxonA. A failed count shows 0.
        /// </summary>
        private void ShowDetails(string Table, int Top)
        {
            // Text is empty when nothing is chosen, and then no query runs. A typed name that is
            // not in the list is passed on unchanged; a missing table gives an empty preview and a
            // count of 0.
            if (Table.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Bitte eine Tabelle auswählen", "Tabelle?", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            DataTable Content = Arten.DTN.TableContent(Table, Top);
            FormTableContent f = new FormTableContent(Table, "First " + Top.ToString() + " datasets of " + Arten.DTN.TableCount(Table).ToString() + " in " + Table, Content, false);
            f.Width = this.Width - 10;
            f.Height = this.Height - 10;
            f.StartPosition = FormStartPosition.CenterParent;
            // The cursor is reset before Show because Show returns at once and does not wait for
            // the new window to close.
            this.Cursor = Cursors.Default;
            f.Show();
        }

        private void buttonCylavanArtenTransferVonTNT_Click(object sender, EventArgs e)
        {
            // The transfer runs on the UI thread, so the window does not respond until the
            // procedure finishes; failures are logged and shown.
            this.Cursor = Cursors.WaitCursor;
            Arten.DTN.TransferFromTNT();
            this.Cursor = Cursors.Default;
        }

        private void buttonCylavanArtenTransferInArtcode_Click(object sender, EventArgs e)
        {
            // The reset after the call is reached even when the transfer fails, because
            // TransferToArtcodeTemp catches its own exceptions.
            this.Cursor = Cursors.WaitCursor;
            Arten.DTN.TransferToArtcodeTemp();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Like the other transfers, this blocks the window and logs and shows its errors.
        /// </summary>
        private void buttonCylavanArtcodeTempAnpassung_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            Arten.DTN.AnpassungArtcodeTemp();
            this.Cursor = Cursors.Default;
        }

        private void buttonArtcodeExport_Click(object sender, EventArgs e)
        {
        }

        #endregion Arten

        #region Helper

        private string TableColumns(string Table, bool IncludeType, bool ForValues = false)
        {
            string Columns = "";
            // Quotes are doubled, so a'b becomes 'a''b', and null becomes an empty name that
            // matches no table. Only TABLE_NAME is filtered, so tables with the same name in
            // different schemas all contribute their columns.
            string SQL = "SELECT C.COLUMN_NAME, C.DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS C WHERE C.TABLE_NAME = '" + (Table ?? string.Empty).Replace("'", "''") + "'";
            DataTable dt = DiversityWorkbench.Forms.FormFunctions.DataTable(SQL, "", "");
            foreach (DataRow R in dt.Rows)
            {
                // The comma goes before every entry except the first, so no trailing comma is
                // left.
                if (Columns.Length > 0)
                    Columns += ",";
                if (ForValues)
                    Columns += "@";
                Columns += R["COLUMN_NAME"].ToString();
                if (IncludeType)
                {
                    Columns += " ";
                    string Type = R["DATA_TYPE"].ToString().ToLower();
                    // Types are compared in lower case, and bigint and smallint fall through to
                    // TEXT.
                    if (Type == "bit" || Type == "tinyint" || Type == "int")
                        Columns += "INT";
                    else
                        Columns += "TEXT";
                }
            }
            return Columns;
        }

        #endregion

        #region Funde

        private void initFunde()
        {
        }

        #endregion Funde
    }
}
