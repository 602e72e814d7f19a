// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DiversityWorkbench.Forms
{
    /// <summary>
    /// Lets the user choose one row of a table from a list box.
    /// </summary>
    public class FormGetStringFromList : Form
    {
        #region Construction

        private readonly ListBox listBox;

        public FormGetStringFromList(DataTable table, string displayColumn, string valueColumn, string title, string header)
            : this(table, displayColumn, valueColumn, title, header, null, false, true, false, null)
        {
        }

        /// <param name="preselectedValue">Value (of valueColumn) of the row selected at the start</param>
        /// <param name="option1">Not used: the program's call does not tell its meaning</param>
        /// <param name="option2">Not used: the program's call does not tell its meaning</param>
        /// <param name="option3">Not used: the program's call does not tell its meaning</param>
        /// <param name="image">Icon of the window</param>
        public FormGetStringFromList(DataTable table, string displayColumn, string valueColumn, string title, string header,
            string preselectedValue, bool option1, bool option2, bool option3, Image image)
        {
            this.listBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            FlowLayoutPanel buttons = FormLayout.Buttons(this, true);
            FormLayout.Panel(this, title, 360, 320, FormLayout.Label(header), this.listBox, buttons);
            FormLayout.SetIcon(this, image);

            this.listBox.DataSource = table;
            this.listBox.DisplayMember = displayColumn;
            this.listBox.ValueMember = valueColumn;
            // Without a preselected value the binding's first row stays selected; with one, its row
            // or none.
            if (table != null && preselectedValue != null)
            {
                this.listBox.SelectedIndex = -1;
                for (int i = 0; i < table.DefaultView.Count; i++)
                    if (table.DefaultView[i][valueColumn].ToString() == preselectedValue)
                    {
                        this.listBox.SelectedIndex = i;
                        break;
                    }
            }

            Button buttonOK = (Button)this.AcceptButton;
            this.listBox.DoubleClick += (s, e) => { if (this.listBox.SelectedIndex >= 0) buttonOK.PerformClick(); };
        }

        #endregion

        #region Value

        /// <summary>
        /// The value of the chosen row; null when none is chosen.
        /// </summary>
        public string SelectedValue
        {
            get { return this.listBox.SelectedIndex < 0 || this.listBox.SelectedValue == null ? null : this.listBox.SelectedValue.ToString(); }
        }

        #endregion
    }
}
