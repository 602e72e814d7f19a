// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DiversityWorkbench.Forms
{
    /// <summary>
    /// Shows a table read-only; on request also exports it as a tab-separated text file.
    /// </summary>
    public class FormTableContent : Form
    {
        #region Construction

        public FormTableContent(string title, string header, DataTable table, bool export)
        {
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
            };
            Label labelExport = FormLayout.Label("");
            FormLayout.Panel(this, title, 800, 500, FormLayout.Label(header), grid, labelExport, FormLayout.Buttons(this, false));
            grid.DataSource = table;
            labelExport.Visible = export;
            if (export)
            {
                try
                {
                    labelExport.Text = "Exportiert nach: " + this.Export(title, table);
                }
                catch (Exception ex)
                {
                    ExceptionHandling.WriteToErrorLogFile(ex);
                    labelExport.Text = "Export fehlgeschlagen: " + ex.Message;
                }
            }
        }

        #endregion

        #region Export

        /// <summary>
        /// Writes a header line of column names and one line per row (tabs and line breaks in
        /// values become spaces) into the Export folder; the file is named after the title with
        /// a timestamp.
        /// </summary>
        private string Export(string title, DataTable table)
        {
            // Characters invalid on Windows are replaced too, so the name is the same on every system.
            char[] invalid = Path.GetInvalidFileNameChars().Concat("\\/:*?\"<>|").ToArray();
            string name = new string((title ?? "").Select(c => invalid.Contains(c) || char.IsControl(c) ? '_' : c).ToArray()).Trim();
            if (name.Length == 0) name = "Export";
            string path = Path.Combine(WorkbenchResources.WorkbenchDirectory.Folder(WorkbenchResources.WorkbenchDirectory.FolderType.Export),
                name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".txt");
            Func<object, string> text = v => (v == null || v == DBNull.Value ? "" : v.ToString()).Replace('\t', ' ').Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => text(c.ColumnName))));
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted)
                    sb.AppendLine(string.Join("\t", row.ItemArray.Select(text)));
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
            return path;
        }

        #endregion

        public void setIcon(Image image)
        {
            FormLayout.SetIcon(this, image);
        }
    }
}
