// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System.Drawing;
using System.Windows.Forms;

namespace DiversityWorkbench.Forms
{
    /// <summary>
    /// Shows a text in a multiline text box.
    /// </summary>
    public class FormEditText : Form
    {
        public FormEditText(string title, string text, bool readOnly)
        {
            TextBox textBox = new TextBox
            {
                Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical, WordWrap = true,
                ReadOnly = readOnly, Text = text ?? "", Font = new Font(FontFamily.GenericMonospace, 9)
            };
            FormLayout.Panel(this, title, 700, 500, textBox, FormLayout.Buttons(this, false));
        }
    }
}
