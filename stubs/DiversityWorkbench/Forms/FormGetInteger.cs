// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System.Drawing;
using System.Windows.Forms;

namespace DiversityWorkbench.Forms
{
    /// <summary>
    /// Asks for a whole number from 0 on.
    /// </summary>
    public class FormGetInteger : Form
    {
        #region Construction

        private readonly NumericUpDown numericUpDown;

        public FormGetInteger(int? value, string title, string header, string helpText)
        {
            this.numericUpDown = new NumericUpDown { Minimum = 0, Maximum = int.MaxValue, Value = value.HasValue && value.Value > 0 ? value.Value : 0 };
            Label labelHelp = FormLayout.Label(helpText);
            labelHelp.Visible = !string.IsNullOrEmpty(helpText);
            FormLayout.Panel(this, title, 320, 200, FormLayout.Label(header), this.numericUpDown, labelHelp, FormLayout.Buttons(this, true));
            this.FormClosing += (s, e) => this.Integer = this.DialogResult == DialogResult.OK ? this.EnteredValue() : (int?)null;
        }

        #endregion

        #region Value

        /// <summary>
        /// The number entered, once the dialog was closed with OK; otherwise null.
        /// </summary>
        public int? Integer { get; private set; }

        /// <summary>
        /// The number as typed (the text may not be committed to Value yet).
        /// </summary>
        private int EnteredValue()
        {
            int typed;
            if (int.TryParse(this.numericUpDown.Text.Trim(), out typed) && typed >= 0)
                return typed;
            return (int)this.numericUpDown.Value;
        }

        #endregion

        public void setIcon(Image image)
        {
            FormLayout.SetIcon(this, image);
        }
    }
}
