// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DiversityWorkbench.Forms
{
    /// <summary>
    /// Layout shared by the windows of this library: a docked TableLayoutPanel with one column,
    /// buttons in its last row.
    /// </summary>
    internal static class FormLayout
    {
        #region Layout

        /// <summary>
        /// Sets up the form and returns its panel with the given controls as rows: a control
        /// docked Fill gets the remaining height, the others are auto-sized.
        /// </summary>
        internal static TableLayoutPanel Panel(Form form, string title, int width, int height, params Control[] rows)
        {
            form.Text = title;
            form.Size = new Size(width, height);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowIcon = false;
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = rows.Length, Padding = new Padding(6) };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (Control c in rows)
            {
                bool fill = c.Dock == DockStyle.Fill;
                panel.RowStyles.Add(fill ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.AutoSize));
                if (!fill) c.Dock = DockStyle.Top;
                panel.Controls.Add(c);
            }
            form.Controls.Add(panel);
            return panel;
        }

        /// <summary>
        /// A right-aligned row with an OK button (AcceptButton, DialogResult.OK) and, when asked,
        /// a Cancel button (CancelButton, DialogResult.Cancel).
        /// </summary>
        internal static FlowLayoutPanel Buttons(Form form, bool cancel)
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            if (cancel)
            {
                Button buttonCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
                form.CancelButton = buttonCancel;
                buttons.Controls.Add(buttonCancel);
            }
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            form.AcceptButton = buttonOK;
            buttons.Controls.Add(buttonOK);
            if (!cancel) form.CancelButton = buttonOK;
            return buttons;
        }

        internal static Label Label(string text)
        {
            return new Label { Text = text ?? "", AutoSize = true, Margin = new Padding(3, 6, 3, 6) };
        }

        #endregion

        #region Icon

        /// <summary>
        /// Sets the form's icon from an image: the image is scaled to 32x32 and written as a
        /// 32-bit icon into memory, from which the Icon is read.
        /// </summary>
        internal static void SetIcon(Form form, Image image)
        {
            if (image == null) return;
            try
            {
                const int size = 32;
                using (Bitmap bitmap = new Bitmap(image, size, size))
                using (MemoryStream stream = new MemoryStream())
                using (BinaryWriter w = new BinaryWriter(stream))
                {
                    int maskRow = ((size + 31) / 32) * 4;
                    int imageBytes = 40 + size * size * 4 + maskRow * size;
                    // ICONDIR and its one entry
                    w.Write((short)0); w.Write((short)1); w.Write((short)1);
                    w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
                    w.Write((short)1); w.Write((short)32); w.Write(imageBytes); w.Write(6 + 16);
                    // BITMAPINFOHEADER, height doubled for the AND mask
                    w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
                    w.Write(0); w.Write(size * size * 4); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                    for (int y = size - 1; y >= 0; y--)
                        for (int x = 0; x < size; x++)
                            w.Write(bitmap.GetPixel(x, y).ToArgb());
                    w.Write(new byte[maskRow * size]);
                    w.Flush();
                    stream.Position = 0;
                    form.Icon = new Icon(stream);
                    form.ShowIcon = true;
                }
            }
            catch (Exception ex) { ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        #endregion
    }
}
