// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DiversityWorkbench.Import
{
    public static class Import
    {
        #region Properties

        /// <summary>
        /// The file the current import reads.
        /// </summary>
        public static string FileName { get; set; }

        #endregion

        #region Reading

        /// <summary>
        /// Clears the grid and fills it unbound: one text column for each tab-separated field (as
        /// many as the widest line has), one row for each non-empty line.
        /// </summary>
        public static void readFileInDataGridView(FileInfo file, DataGridView grid, Encoding encoding)
        {
            string[][] lines = File.ReadAllLines(file.FullName, encoding)
                .Where(l => l.Trim().Length > 0)
                .Select(l => l.Split('\t'))
                .ToArray();
            grid.DataSource = null;
            grid.Rows.Clear();
            grid.Columns.Clear();
            int columns = lines.Length == 0 ? 0 : lines.Max(l => l.Length);
            for (int i = 0; i < columns; i++)
                grid.Columns.Add("Spalte" + (i + 1), "Spalte " + (i + 1));
            foreach (string[] fields in lines)
                grid.Rows.Add(fields);
        }

        #endregion
    }
}
