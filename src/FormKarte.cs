using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IxreZa
{
    /// <summary>
    /// Map of the search: the grid of Bavaria's TK25 quadrants (Karten/TK25_Bayern.txt), the
    /// quadrants of the map table filled in the map colour, with a legend below.
    /// </summary>
    public class FormKarte : Form
    {
        #region Parameters

        /// <summary>
        /// Size of a quadrant in pixels; a TK25 sheet is 2 x 2 quadrants.
        /// </summary>
        private const int Cell = 8;
        /// <summary>
        /// Room left of the grid for the row numbers and above it for title and column numbers.
        /// </summary>
        private const int MarginLeft = 24;
        private const int MarginTop = 34;

        private readonly PictureBox pictureBox;

        private string _Legende;

        /// <summary>
        /// The legend of the map as text: colour, what it marks, counts.
        /// </summary>
        internal string Legende { get { return this._Legende; } }

        #endregion

        #region Construction

        /// <summary>
        /// Draws the map at once; the window is as large as the drawing.
        /// </summary>
        /// <param name="dtMap">One row per quadrant: TK (sheet, e.g. '7835'), Quadrant ('1'..'4'), Funde (count)</param>
        /// <param name="color">Colour of the quadrants with findings</param>
        /// <param name="marks">What the coloured quadrants mark, e.g. the taxon of the search</param>
        public FormKarte(DataTable dtMap, Color color, string marks)
        {
            this.Text = "Karte - " + marks;
            this.StartPosition = FormStartPosition.CenterParent;
            this.pictureBox = new PictureBox();
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.BackColor = Color.White;
            this.Controls.Add(this.pictureBox);
            this.pictureBox.Image = this.Draw(dtMap, color, marks);
            this.ClientSize = this.pictureBox.Image.Size;
        }

        #endregion

        #region Map

        /// <summary>
        /// Draws grid, filled quadrants, sheet numbers and legend, and sets the legend text.
        /// Quadrants outside the list are counted in the legend but not drawn.
        /// </summary>
        private Bitmap Draw(DataTable dtMap, Color color, string marks)
        {
            List<string> Sheets = Connection.BayernBlaetter();
            int MinRow = int.Parse(Sheets[0].Substring(0, 2));
            int MaxRow = MinRow;
            int MinCol = int.Parse(Sheets[0].Substring(2, 2));
            int MaxCol = MinCol;
            foreach (string S in Sheets)
            {
                int Row = int.Parse(S.Substring(0, 2));
                int Col = int.Parse(S.Substring(2, 2));
                if (Row < MinRow) MinRow = Row;
                if (Row > MaxRow) MaxRow = Row;
                if (Col < MinCol) MinCol = Col;
                if (Col > MaxCol) MaxCol = Col;
            }
            int MapWidth = MarginLeft + (MaxCol - MinCol + 1) * 2 * Cell + 10;
            int MapHeight = (MaxRow - MinRow + 1) * 2 * Cell;

            HashSet<string> Filled = new HashSet<string>();
            int Funde = 0;
            int Outside = 0;
            foreach (DataRow R in dtMap.Rows)
            {
                string Key = R["TK"].ToString() + R["Quadrant"].ToString();
                Filled.Add(Key);
                Funde += Convert.ToInt32(R["Funde"]);
                if (!Sheets.Contains(R["TK"].ToString()) || R["Quadrant"].ToString().Length != 1 || !"1234".Contains(R["Quadrant"].ToString())) Outside++;
            }
            string ColorName = color.IsNamedColor ? color.Name : "RGB " + color.R + ", " + color.G + ", " + color.B;
            string[] Lines = new string[]
            {
                "Farbe " + ColorName + ": Quadrant mit Fund(en)",
                "Markiert: " + marks,
                "Quadranten mit Funden: " + dtMap.Rows.Count.ToString() + " (ausserhalb Bayerns, nicht dargestellt: " + Outside.ToString() + ")",
                "Funde: " + Funde.ToString()
            };
            this._Legende = string.Join("\r\n", Lines);

            string Title = "TK25-Quadranten Bayern: " + marks;
            using (Font F = new Font(FontFamily.GenericSansSerif, 7))
            using (Font FTitle = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold))
            using (SolidBrush Fill = new SolidBrush(color))
            using (Pen Grid = new Pen(Color.LightGray))
            using (Pen Sheet = new Pen(Color.Gray))
            {
                // Wide enough for the title and the legend lines.
                using (Bitmap M = new Bitmap(1, 1))
                using (Graphics GM = Graphics.FromImage(M))
                {
                    MapWidth = Math.Max(MapWidth, (int)GM.MeasureString(Title, FTitle).Width + 10);
                    foreach (string Line in Lines) MapWidth = Math.Max(MapWidth, (int)GM.MeasureString(Line, F).Width + 24);
                }
                Bitmap B = new Bitmap(MapWidth, MarginTop + MapHeight + 16 + Lines.Length * 14 + 8);
                using (Graphics G = Graphics.FromImage(B))
                {
                    G.Clear(Color.White);
                    G.DrawString(Title, FTitle, Brushes.Black, 4, 2);
                    for (int c = MinCol; c <= MaxCol; c++)
                        G.DrawString(c.ToString("00"), F, Brushes.Black, MarginLeft + (c - MinCol) * 2 * Cell + 1, MarginTop - 13);
                    for (int r = MinRow; r <= MaxRow; r++)
                        G.DrawString(r.ToString("00"), F, Brushes.Black, 4, MarginTop + (r - MinRow) * 2 * Cell + 2);
                    foreach (string S in Sheets)
                    {
                        int X = MarginLeft + (int.Parse(S.Substring(2, 2)) - MinCol) * 2 * Cell;
                        int Y = MarginTop + (int.Parse(S.Substring(0, 2)) - MinRow) * 2 * Cell;
                        for (int q = 1; q <= 4; q++)
                        {
                            // 1 NW, 2 NE, 3 SW, 4 SE
                            Rectangle Q = new Rectangle(X + (q % 2 == 0 ? Cell : 0), Y + (q > 2 ? Cell : 0), Cell, Cell);
                            if (Filled.Contains(S + q.ToString())) G.FillRectangle(Fill, Q);
                            G.DrawRectangle(Grid, Q);
                        }
                        G.DrawRectangle(Sheet, X, Y, 2 * Cell, 2 * Cell);
                    }
                    int LegendTop = MarginTop + MapHeight + 10;
                    G.FillRectangle(Fill, 4, LegendTop + 1, Cell + 2, Cell + 2);
                    G.DrawRectangle(Sheet, 4, LegendTop + 1, Cell + 2, Cell + 2);
                    for (int i = 0; i < Lines.Length; i++)
                        G.DrawString(Lines[i], F, Brushes.Black, 18, LegendTop + i * 14);
                }
                return B;
            }
        }

        #endregion
    }
}
