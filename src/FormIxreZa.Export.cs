using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxreZa
{
    public partial class FormIxreZa : Form
    {
        #region Parameters

        /// <summary>
        /// The legend of the last map, shown again by buttonMapLegende.
        /// </summary>
        private string _MapLegende;

        #endregion

        #region Export

        /// <summary>
        /// For the chosen project one row per TK25 quadrant and Sippe with the number of findings.
        /// A Sippe is an accepted name; the findings of its synonyms and of its sub-names (at any
        /// depth, and their synonyms) are counted for it too, so a finding of a subspecies counts
        /// for the subspecies, its species and its genus.
        /// </summary>
        private void buttonSippen_Click(object sender, EventArgs e)
        {
            try
            {
                if (Connection.ProjectID() == "-1")
                {
                    MessageBox.Show("Bitte ein Projekt auswählen");
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                DataTable dtNames = new DataTable();
                DataTable dtFunde = new DataTable();
                if (!Connection.FillTable("SELECT N.NameID, N.TaxonNameCache AS TaxonName, S.SynNameID, H.NameParentID FROM " + Connection.TaxonNamesDatabase + "[TaxonName] N " +
                        "LEFT OUTER JOIN " + Connection.TaxonNamesDatabase + "[TaxonSynonymy] S ON S.NameID = N.NameID AND S.ProjectID = @TaxonProjectID " +
                        "LEFT OUTER JOIN " + Connection.TaxonNamesDatabase + "[TaxonHierarchy] H ON H.NameID = N.NameID AND H.ProjectID = @TaxonProjectID",
                        dtNames, true, new SqlParameter("@TaxonProjectID", 1128))
                    || !Connection.FillTable("SELECT I.NameURI, L.Location1 AS TK, L.Location2 AS Quadrant, COUNT(*) AS Funde" + SQL.GenerateSQL.FromFunde + " GROUP BY I.NameURI, L.Location1, L.Location2",
                        dtFunde, true, new SqlParameter("@ProjectID", int.Parse(Connection.ProjectID()))))
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                // The Sippe of every name: its accepted name and the names below that accepted name.
                Dictionary<int, string> Names = new Dictionary<int, string>();
                Dictionary<int, int> Accepted = new Dictionary<int, int>();
                Dictionary<int, List<int>> Children = new Dictionary<int, List<int>>();
                foreach (DataRow R in dtNames.Rows)
                {
                    int ID = Convert.ToInt32(R["NameID"]);
                    Names[ID] = R["TaxonName"].ToString();
                    Accepted[ID] = R["SynNameID"] == DBNull.Value ? ID : Convert.ToInt32(R["SynNameID"]);
                    if (R["NameParentID"] != DBNull.Value)
                    {
                        int Parent = Convert.ToInt32(R["NameParentID"]);
                        if (!Children.ContainsKey(Parent)) Children[Parent] = new List<int>();
                        Children[Parent].Add(ID);
                    }
                }
                Dictionary<int, Sippe> Sippen = new Dictionary<int, Sippe>();
                foreach (int ID in Names.Keys)
                {
                    Sippe S = new Sippe { NameID = ID, AcceptedNameID = Accepted[ID], SubNameIDs = new List<int>() };
                    for (int i = -1; i < S.SubNameIDs.Count; i++)
                    {
                        int Parent = i < 0 ? S.AcceptedNameID : S.SubNameIDs[i];
                        if (Children.ContainsKey(Parent))
                            foreach (int Child in Children[Parent])
                                if (Child != S.AcceptedNameID && !S.SubNameIDs.Contains(Child)) S.SubNameIDs.Add(Child);
                    }
                    Sippen[ID] = S;
                }
                // The accepted names a name is counted for: its own and those it is a sub-name of.
                Dictionary<int, List<int>> CountedFor = new Dictionary<int, List<int>>();
                foreach (Sippe S in Sippen.Values.Where(s => s.NameID == s.AcceptedNameID))
                    foreach (int ID in new int[] { S.NameID }.Concat(S.SubNameIDs))
                    {
                        if (!CountedFor.ContainsKey(ID)) CountedFor[ID] = new List<int>();
                        CountedFor[ID].Add(S.NameID);
                    }

                Dictionary<Tuple<string, string, int>, int> Counts = new Dictionary<Tuple<string, string, int>, int>();
                foreach (DataRow R in dtFunde.Rows)
                {
                    int NameID;
                    string URI = R["NameURI"].ToString();
                    if (R["TK"].ToString().Length == 0 || !URI.StartsWith(Connection.TaxonNameUriBase)
                        || !int.TryParse(URI.Substring(Connection.TaxonNameUriBase.Length), out NameID) || !Sippen.ContainsKey(NameID)
                        || !CountedFor.ContainsKey(Sippen[NameID].AcceptedNameID))
                        continue;
                    foreach (int SippeID in CountedFor[Sippen[NameID].AcceptedNameID])
                    {
                        Tuple<string, string, int> Key = Tuple.Create(R["TK"].ToString(), Quadrant(R["Quadrant"]), SippeID);
                        Counts[Key] = (Counts.ContainsKey(Key) ? Counts[Key] : 0) + Convert.ToInt32(R["Funde"]);
                    }
                }

                DataTable T = new DataTable("Sippen_" + this.comboBoxProject.Text.Replace(" ", "_"));
                T.Columns.Add("TK", typeof(string));
                T.Columns.Add("Quadrant", typeof(string));
                T.Columns.Add("Sippe", typeof(string));
                T.Columns.Add("NameID", typeof(int));
                T.Columns.Add("Funde", typeof(int));
                foreach (KeyValuePair<Tuple<string, string, int>, int> KV in Counts.OrderBy(c => c.Key.Item1).ThenBy(c => c.Key.Item2).ThenBy(c => Names[c.Key.Item3]))
                    T.Rows.Add(KV.Key.Item1, KV.Key.Item2, Names[KV.Key.Item3], KV.Key.Item3, KV.Value);
                this.Cursor = Cursors.Default;
                this.ShowExport("Sippen " + this.comboBoxProject.Text, "Sippen je Quadrant aus " + this.comboBoxProject.Text, T);
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The taxa the last search included (chosen taxon, synonyms, sub-taxa) with name, URI and
        /// the number of their findings in the search.
        /// </summary>
        private void buttonExportTaxa_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtSearch = this.SearchTable();
                if (dtSearch == null) return;
                List<SqlParameter> Parameters = new List<SqlParameter>();
                foreach (string URI in this._TaxaURIs)
                {
                    int NameID;
                    if (URI.StartsWith(Connection.TaxonNameUriBase) && int.TryParse(URI.Substring(Connection.TaxonNameUriBase.Length), out NameID))
                        Parameters.Add(new SqlParameter("@N" + Parameters.Count.ToString(), NameID));
                }
                DataTable dtNames = new DataTable();
                if (Parameters.Count > 0
                    && !Connection.FillTable("SELECT N.NameID, N.TaxonNameCache AS TaxonName FROM " + Connection.TaxonNamesDatabase + "[TaxonName] N WHERE N.NameID IN (" + string.Join(", ", Parameters.Select(p => p.ParameterName)) + ")",
                        dtNames, true, Parameters.ToArray()))
                    return;

                DataTable T = new DataTable("Taxa_" + this.comboBoxProject.Text.Replace(" ", "_"));
                T.Columns.Add("Taxon", typeof(string));
                T.Columns.Add("NameURI", typeof(string));
                T.Columns.Add("Funde", typeof(int));
                foreach (string URI in this._TaxaURIs)
                {
                    DataRow Name = dtNames.Rows.Cast<DataRow>().FirstOrDefault(R => Connection.TaxonNameUriBase + R["NameID"].ToString() == URI);
                    T.Rows.Add(Name == null ? "" : Name["TaxonName"].ToString(), URI, dtSearch.Rows.Cast<DataRow>().Count(R => R["NameURI"].ToString() == URI));
                }
                this.ShowExport("Taxa " + this.comboBoxProject.Text, "Taxa der Suche nach " + this.comboBoxTaxon.Text + " aus " + this.comboBoxProject.Text, T);
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        /// <summary>
        /// For the findings of the search one row per TK quadrant with the current status values
        /// and the first and last year.
        /// </summary>
        private void buttonLiteratur_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtSearch = this.SearchTable();
                if (dtSearch == null) return;
                DataTable T = this.QuadrantTable(dtSearch, "Publikation_" + this.comboBoxProject.Text.Replace(" ", "_"), null, true);
                this.ShowExport("Publikation " + this.comboBoxProject.Text, "Export für Publikation: " + this.comboBoxTaxon.Text + " aus " + this.comboBoxProject.Text, T);
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        /// <summary>
        /// The findings of the last search (the list's table); null, with a message, when there is
        /// none.
        /// </summary>
        private DataTable SearchTable()
        {
            DataTable dt = this.listBoxTaxa.DataSource as DataTable;
            if (dt == null || this._TaxaURIs == null)
            {
                MessageBox.Show("Bitte zuerst eine Suche durchführen");
                return null;
            }
            return dt;
        }

        /// <summary>
        /// One row per TK quadrant of the findings: TK, Quadrant, Funde, Status (the distinct current
        /// status values), with Years also Erstes_Jahr and Letztes_Jahr. With Stati (not empty) only
        /// the findings whose status is in it count; "" stands for findings without status.
        /// Findings without TK are left out.
        /// </summary>
        private DataTable QuadrantTable(DataTable dtSearch, string TableName, StringCollection Stati, bool Years)
        {
            DataTable T = new DataTable(TableName);
            T.Columns.Add("TK", typeof(string));
            T.Columns.Add("Quadrant", typeof(string));
            T.Columns.Add("Funde", typeof(int));
            T.Columns.Add("Status", typeof(string));
            if (Years)
            {
                T.Columns.Add("Erstes_Jahr", typeof(int));
                T.Columns.Add("Letztes_Jahr", typeof(int));
            }
            var Quadrants = dtSearch.Rows.Cast<DataRow>()
                .Where(R => R["TK"].ToString().Length > 0 && (Stati == null || Stati.Count == 0 || Stati.Contains(R["AnalysisResult"].ToString())))
                .GroupBy(R => Tuple.Create(R["TK"].ToString(), Quadrant(R["Quadrant"])))
                .OrderBy(G => G.Key.Item1).ThenBy(G => G.Key.Item2);
            foreach (var G in Quadrants)
            {
                DataRow R = T.NewRow();
                R["TK"] = G.Key.Item1;
                R["Quadrant"] = G.Key.Item2;
                R["Funde"] = G.Count();
                R["Status"] = string.Join(", ", G.Select(F => F["AnalysisResult"].ToString()).Where(S => S.Length > 0).Distinct().OrderBy(S => S));
                List<int> Jahre = G.Where(F => F["CollectionYear"] != DBNull.Value).Select(F => Convert.ToInt32(F["CollectionYear"])).ToList();
                if (Years && Jahre.Count > 0)
                {
                    R["Erstes_Jahr"] = Jahre.Min();
                    R["Letztes_Jahr"] = Jahre.Max();
                }
                T.Rows.Add(R);
            }
            return T;
        }

        /// <summary>
        /// The TK25 quadrant of a Location2 value: its first digit, e.g. '21' (part 1 of quadrant
        /// 2) gives '2'.
        /// </summary>
        private static string Quadrant(object Location2)
        {
            string Q = Location2 == null ? "" : Location2.ToString().Trim();
            return Q.Length > 0 ? Q.Substring(0, 1) : "";
        }

        private void ShowExport(string Title, string Header, DataTable T)
        {
            DiversityWorkbench.Forms.FormTableContent FE = new DiversityWorkbench.Forms.FormTableContent(Title, Header, T, true);
            FE.setIcon(IxreZa.Properties.Resources.IxreZa);
            FE.ShowDialog();
        }

        #endregion

        #region Map

        /// <summary>
        /// Fills _DtMap with one row per TK quadrant of the search (restricted to the status
        /// values of MapStati, if any) and shows it as a map in the map colour.
        /// </summary>
        private void buttonSpreadsheetMap_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtSearch = this.SearchTable();
                if (dtSearch == null) return;
                StringCollection Stati = Properties.Settings.Default.MapStati;
                this._DtMap = this.QuadrantTable(dtSearch, "Karte_" + this.comboBoxProject.Text.Replace(" ", "_"), Stati, false);
                string Marks = "Funde von " + this.comboBoxTaxon.Text;
                if (Stati != null && Stati.Count > 0)
                    Marks += " (Status: " + string.Join(", ", Stati.Cast<string>().Select(S => S.Length == 0 ? "ohne" : S)) + ")";
                FormKarte f = new FormKarte(this._DtMap, this.MapColor(), Marks);
                this._MapLegende = f.Legende;
                f.ShowDialog();
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        /// <summary>
        /// The map colour of the settings, red when it holds none: Mono saves a setting that was not
        /// read in the session as empty, and that reads back as Color.Empty.
        /// </summary>
        private Color MapColor()
        {
            Color C = Properties.Settings.Default.MapColor;
            return C.IsEmpty || C.A == 0 ? Color.Red : C;
        }

        private void buttonMapColor_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog cd = new ColorDialog();
                cd.Color = this.MapColor();
                if (cd.ShowDialog() == DialogResult.OK)
                    Properties.Settings.Default.MapColor = cd.Color;
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        private void buttonMapLegende_Click(object sender, EventArgs e)
        {
            if (this._DtMap == null || this._MapLegende == null)
                MessageBox.Show("Bitte zuerst eine Karte erstellen");
            else
                MessageBox.Show(this._MapLegende, "Legende");
        }

        /// <summary>
        /// Lets the user check the status values that the next map keeps (none checked: all
        /// findings); kept in the setting MapStati.
        /// </summary>
        private void buttonMapTaxonAnalysis_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = SQL.FormSQL.Stati();
                StringCollection Stati = Properties.Settings.Default.MapStati ?? new StringCollection();
                Form f = new Form { Text = "Einschränkungen für Taxa", Size = new Size(340, 320), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false };
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
                foreach (DataRow R in dt.Rows)
                    list.Items.Add(R["DisplayText"].ToString(), Stati.Contains(R["AnalysisResult"].ToString()));
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
                Button buttonCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
                Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(buttonCancel);
                buttons.Controls.Add(buttonOK);
                f.AcceptButton = buttonOK;
                f.CancelButton = buttonCancel;
                f.Controls.Add(list);
                f.Controls.Add(new Label { Dock = DockStyle.Top, AutoSize = true, Text = "Status der Funde, die die Karte zeigt (keiner gewählt: alle)" });
                f.Controls.Add(buttons);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    StringCollection Checked = new StringCollection();
                    foreach (int i in list.CheckedIndices)
                        Checked.Add(dt.Rows[i]["AnalysisResult"].ToString());
                    Properties.Settings.Default.MapStati = Checked;
                }
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
        }

        #endregion

        #region Info

        private void buttonInfo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("IxreZa-Editor\r\nVersion: " + Application.ProductVersion
                + "\r\nServer: " + Properties.Settings.Default.DatabaseServer + ", " + Properties.Settings.Default.DatabasePort.ToString()
                + "\r\nDatenbank: " + Connection.Database()
                + "\r\nBenutzer: " + Connection.UserName(), "Info");
        }

        #endregion
    }
}
