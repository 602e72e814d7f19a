// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DiversityWorkbench.Forms
{
    /// <summary>
    /// Shows the record of the references database that a URI names; the URI's last path
    /// segment is the RefID of table ReferenceTitle.
    /// </summary>
    public class FormRemoteQuery : Form
    {
        public FormRemoteQuery(string URI, Reference reference)
        {
            TableLayoutPanel fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Action<string, string> add = (caption, value) =>
            {
                fields.Controls.Add(FormLayout.Label(caption));
                Label label = FormLayout.Label(value);
                label.MaximumSize = new System.Drawing.Size(480, 0);
                fields.Controls.Add(label);
            };
            Label labelMessage = FormLayout.Label("");
            FormLayout.Panel(this, "Referenz", 640, 320, labelMessage, fields, FormLayout.Buttons(this, false));

            try
            {
                DataTable dt = new DataTable();
                string[] segments = (URI ?? "").Trim().TrimEnd('/').Split('/');
                int refID;
                if (int.TryParse(segments[segments.Length - 1], out refID))
                {
                    using (SqlConnection con = new SqlConnection(reference.ServerConnection.ConnectionString))
                    using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT Title, Authors, DateYear, Periodical FROM ReferenceTitle WHERE RefID = @RefID", con))
                    {
                        adapter.SelectCommand.Parameters.Add(new SqlParameter("@RefID", SqlDbType.Int) { Value = refID });
                        adapter.Fill(dt);
                    }
                }
                if (dt.Rows.Count == 0)
                    labelMessage.Text = "Referenz nicht gefunden";
                else
                {
                    DataRow row = dt.Rows[0];
                    add("Titel:", row["Title"].ToString());
                    add("Autoren:", row["Authors"].ToString());
                    add("Jahr:", row["DateYear"].ToString());
                    add("Zeitschrift:", row["Periodical"].ToString());
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.WriteToErrorLogFile(ex);
                labelMessage.Text = "Fehler beim Lesen der Referenz: " + ex.Message;
            }
            add("URI:", URI);
        }
    }
}
