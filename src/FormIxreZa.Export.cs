using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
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

        /// <summary>
        /// One row of an export per TK quadrant (and, in the Sippen export, per Sippe).
        /// </summary>
        private class QuadrantRow
        {
            public string TK;
            public string Quadrant;
            /// <summary>
            /// In the Sippen export: NameID and name of the Sippe and its number of findings
            /// (0, "" and 0 in the exports by quadrant only).
            /// </summary>
            public int NameID;
            public string Sippe;
            public int Funde;
            /// <summary>
            /// In the exports by quadrant only: the findings of the quadrant.
            /// </summary>
            public List<DataRow> Findings;
            /// <summary>
            /// Position in the order in which the rows were found; keeps that order among rows
            /// that sort equal.
            /// </summary>
            public int Index;
        }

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
                    Sippe S = new Sippe();
                    S.NameID = ID;
                    S.AcceptedNameID = Accepted[ID];
                    S.SubNameIDs = SubNameIDs(S.AcceptedNameID, Children);
                    Sippen[ID] = S;
                }
                // The accepted names a name is counted for: its own and those it is a sub-name of.
                Dictionary<int, List<int>> CountedFor = new Dictionary<int, List<int>>();
                foreach (Sippe S in Sippen.Values)
                {
                    if (S.NameID != S.AcceptedNameID) continue;
                    List<int> IDs = new List<int>();
                    IDs.Add(S.NameID);
                    IDs.AddRange(S.SubNameIDs);
                    foreach (int ID in IDs)
                    {
                        if (!CountedFor.ContainsKey(ID)) CountedFor[ID] = new List<int>();
                        CountedFor[ID].Add(S.NameID);
                    }
                }

                Dictionary<string, QuadrantRow> Counts = new Dictionary<string, QuadrantRow>();
                List<QuadrantRow> Rows = new List<QuadrantRow>();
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
                        string TK = R["TK"].ToString();
                        string Q = Quadrant(R["Quadrant"]);
                        string Key = QuadrantKey(TK, Q, SippeID);
                        if (!Counts.ContainsKey(Key))
                        {
                            QuadrantRow C = new QuadrantRow();
                            C.TK = TK;
                            C.Quadrant = Q;
                            C.NameID = SippeID;
                            C.Sippe = Names[SippeID];
                            C.Index = Rows.Count;
                            Counts[Key] = C;
                            Rows.Add(C);
                        }
                        Counts[Key].Funde += Convert.ToInt32(R["Funde"]);
                    }
                }

                DataTable T = new DataTable("Sippen_" + this.comboBoxProject.Text.Replace(" ", "_"));
                T.Columns.Add("TK", typeof(string));
                T.Columns.Add("Quadrant", typeof(string));
                T.Columns.Add("Sippe", typeof(string));
                T.Columns.Add("NameID", typeof(int));
                T.Columns.Add("Funde", typeof(int));
                Rows.Sort(new Comparison<QuadrantRow>(CompareQuadrantRows));
                foreach (QuadrantRow C in Rows)
                    T.Rows.Add(C.TK, C.Quadrant, C.Sippe, C.NameID, C.Funde);
                this.Cursor = Cursors.Default;
                this.ShowExport("Sippen " + this.comboBoxProject.Text, "Sippen je Quadrant aus " + this.comboBoxProject.Text, T);
            }
            catch (Exception ex) { DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex); }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The names below an accepted name at any depth, level by level. The loop walks the list
        /// while it grows: index -1 stands for the accepted name itself, every further index for a
        /// sub-name found so far, and the children of that name are appended unless they are the
        /// accepted name or already in the list. So each sub-name is taken once, and the walk ends
        /// even where the hierarchy leads back to a name already found.
        /// </summary>
        /// <param name="Children">The child NameIDs of each parent NameID</param>
        private static List<int> SubNameIDs(int AcceptedNameID, Dictionary<int, List<int>> Children)
        {
            List<int> IDs = new List<int>();
            for (int i = -1; i < IDs.Count; i++)
            {
                int Parent = i < 0 ? AcceptedNameID : IDs[i];
                if (Children.ContainsKey(Parent))
                    foreach (int Child in Children[Parent])
                        if (Child != AcceptedNameID && !IDs.Contains(Child)) IDs.Add(Child);
            }
            return IDs;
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
                List<string> ParameterNames = new List<string>();
                foreach (SqlParameter P in Parameters)
                    ParameterNames.Add(P.ParameterName);
                DataTable dtNames = new DataTable();
                if (Parameters.Count > 0
                    && !Connection.FillTable("SELECT N.NameID, N.TaxonNameCache AS TaxonName FROM " + Connection.TaxonNamesDatabase + "[TaxonName] N WHERE N.NameID IN (" + string.Join(", ", ParameterNames.ToArray()) + ")",
                        dtNames, true, Parameters.ToArray()))
                    return;

                DataTable T = new DataTable("Taxa_" + this.comboBoxProject.Text.Replace(" ", "_"));
                T.Columns.Add("Taxon", typeof(string));
                T.Columns.Add("NameURI", typeof(string));
                T.Columns.Add("Funde", typeof(int));
                foreach (string URI in this._TaxaURIs)
                {
                    DataRow Name = null;
                    foreach (DataRow R in dtNames.Rows)
                    {
                        if (Connection.TaxonNameUriBase + R["NameID"].ToString() == URI)
                        {
                            Name = R;
                            break;
                        }
                    }
                    int Funde = 0;
                    foreach (DataRow R in dtSearch.Rows)
                        if (R["NameURI"].ToString() == URI) Funde++;
                    T.Rows.Add(Name == null ? "" : Name["TaxonName"].ToString(), URI, Funde);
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
            Dictionary<string, QuadrantRow> Groups = new Dictionary<string, QuadrantRow>();
            List<QuadrantRow> Quadrants = new List<QuadrantRow>();
            foreach (DataRow F in dtSearch.Rows)
            {
                if (F["TK"].ToString().Length > 0 && (Stati == null || Stati.Count == 0 || Stati.Contains(F["AnalysisResult"].ToString())))
                {
                    string TK = F["TK"].ToString();
                    string Q = Quadrant(F["Quadrant"]);
                    string Key = QuadrantKey(TK, Q, 0);
                    if (!Groups.ContainsKey(Key))
                    {
                        QuadrantRow G = new QuadrantRow();
                        G.TK = TK;
                        G.Quadrant = Q;
                        G.Sippe = "";
                        G.Findings = new List<DataRow>();
                        G.Index = Quadrants.Count;
                        Groups[Key] = G;
                        Quadrants.Add(G);
                    }
                    Groups[Key].Findings.Add(F);
                }
            }
            Quadrants.Sort(new Comparison<QuadrantRow>(CompareQuadrantRows));
            foreach (QuadrantRow G in Quadrants)
            {
                DataRow R = T.NewRow();
                R["TK"] = G.TK;
                R["Quadrant"] = G.Quadrant;
                R["Funde"] = G.Findings.Count;
                // The distinct status values in sorted order.
                List<string> Status = new List<string>();
                foreach (DataRow F in G.Findings)
                {
                    string S = F["AnalysisResult"].ToString();
                    if (S.Length > 0 && !Status.Contains(S)) Status.Add(S);
                }
                Status.Sort();
                R["Status"] = string.Join(", ", Status.ToArray());
                List<int> Jahre = new List<int>();
                foreach (DataRow F in G.Findings)
                    if (F["CollectionYear"] != DBNull.Value) Jahre.Add(Convert.ToInt32(F["CollectionYear"]));
                if (Years && Jahre.Count > 0)
                {
                    int Erstes = Jahre[0];
                    int Letztes = Jahre[0];
                    foreach (int Jahr in Jahre)
                    {
                        if (Jahr < Erstes) Erstes = Jahr;
                        if (Jahr > Letztes) Letztes = Jahr;
                    }
                    R["Erstes_Jahr"] = Erstes;
                    R["Letztes_Jahr"] = Letztes;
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

        /// <summary>
        /// The dictionary key of a TK quadrant and Sippe (NameID 0 without Sippe). Quadrant has
        /// at most one character; its length in front of it keeps e.g. TK '12' without quadrant
        /// apart from TK '2' with quadrant '1', whatever characters TK holds.
        /// </summary>
        private static string QuadrantKey(string TK, string Quadrant, int NameID)
        {
            return NameID.ToString() + "|" + Quadrant.Length.ToString() + Quadrant + TK;
        }

        /// <summary>
        /// Sort order of the export rows: TK, Quadrant, Sippe (as text in the current culture), and
        /// among equal rows the order in which they were found.
        /// </summary>
        private static int CompareQuadrantRows(QuadrantRow A, QuadrantRow B)
        {
            int C = string.Compare(A.TK, B.TK);
            if (C == 0) C = string.Compare(A.Quadrant, B.Quadrant);
            if (C == 0) C = string.Compare(A.Sippe, B.Sippe);
            if (C == 0) C = A.Index.CompareTo(B.Index);
            return C;
        }

        /// <summary>
        /// Shows the table in the table window of DiversityWorkbench, which also exports it to a
        /// text file.
        /// </summary>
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
                {
                    List<string> Status = new List<string>();
                    foreach (string S in Stati)
                        Status.Add(S.Length == 0 ? "ohne" : S);
                    Marks += " (Status: " + string.Join(", ", Status.ToArray()) + ")";
                }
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
                Form f = new Form();
                f.Text = "Einschränkungen für Taxa";
                f.Size = new Size(340, 320);
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = false;
                f.MaximizeBox = false;
                f.ShowInTaskbar = false;
                CheckedListBox list = new CheckedListBox();
                list.Dock = DockStyle.Fill;
                list.CheckOnClick = true;
                list.IntegralHeight = false;
                foreach (DataRow R in dt.Rows)
                    list.Items.Add(R["DisplayText"].ToString(), Stati.Contains(R["AnalysisResult"].ToString()));
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.Dock = DockStyle.Bottom;
                buttons.AutoSize = true;
                buttons.FlowDirection = FlowDirection.RightToLeft;
                Button buttonCancel = new Button();
                buttonCancel.Text = "Abbrechen";
                buttonCancel.DialogResult = DialogResult.Cancel;
                Button buttonOK = new Button();
                buttonOK.Text = "OK";
                buttonOK.DialogResult = DialogResult.OK;
                buttons.Controls.Add(buttonCancel);
                buttons.Controls.Add(buttonOK);
                f.AcceptButton = buttonOK;
                f.CancelButton = buttonCancel;
                Label label = new Label();
                label.Dock = DockStyle.Top;
                label.AutoSize = true;
                label.Text = "Status der Funde, die die Karte zeigt (keiner gewählt: alle)";
                f.Controls.Add(list);
                f.Controls.Add(label);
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
