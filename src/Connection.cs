using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxreZa
{
    /// <summary>
    /// The connection to the IxreZa collection database on the SQL Server named in the settings, the
    /// user's login, the chosen project and the queries the windows share.
    /// </summary>
    public static class Connection
    {
        #region Parameters

        /// <summary>
        /// The plant names database behind the linked server, as prefix of a table name.
        /// </summary>
        internal const string TaxonNamesDatabase = "[TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].";
        /// <summary>
        /// The start of every name URI of that database; the NameID follows it.
        /// </summary>
        internal const string TaxonNameUriBase = "http://tnt.diversityworkbench.de/TaxonNames_Plants/";

        private static string _Database = Properties.Settings.Default.UseTestDB ? "DiversityCollection_IxreZaTest" : "DiversityCollection_IxreZa";
        private static string _Login = Properties.Settings.Default.Login;
        private static string _Password = "";
        private static int _ProjectID = -1;
        private static int _Timeout = 30;

        /// <summary>
        /// The last connection string that reached the server; any change of server, database or
        /// login builds a new one that is checked again.
        /// </summary>
        private static string _CheckedConnectionString;
        private static SqlConnection _DefaultConnection;
        private static string _DefaultConnectionString;
        private static List<string> _DatabaseRoles;
        private static DataTable _DtProjectList;
        private static string _UserName;
        private static string _SqlBayernQuadranten;

        #endregion

        #region Connection

        /// <summary>
        /// The connection string of the chosen database, or "" when the server can't be reached or
        /// refuses the login. With ForMaster the string opens the server's master database.
        /// ConnectTimeout is the time in seconds to reach the server, 0 for the client's default.
        /// </summary>
        public static string ConnectionString(bool ForMaster, int ConnectTimeout = 5)
        {
            string CS = "Data Source=" + Properties.Settings.Default.DatabaseServer + "," + Properties.Settings.Default.DatabasePort.ToString()
                + ";Initial Catalog=" + (ForMaster ? "master" : _Database) + ";"
                + (_Password.Length == 0 ? "Integrated Security=True;" : "User ID=" + _Login + ";Password=" + _Password + ";")
                + "Application Name=IxreZa;";
            if (CS == _CheckedConnectionString)
                return CS;
            try
            {
                using (SqlConnection con = new SqlConnection(CS + (ConnectTimeout > 0 ? "Connect Timeout=" + ConnectTimeout.ToString() + ";" : "")))
                {
                    con.Open();
                }
                _CheckedConnectionString = CS;
                if (!ForMaster)
                {
                    DiversityWorkbench.Settings.ConnectionString = CS;
                    DiversityWorkbench.Settings.DatabaseServer = Properties.Settings.Default.DatabaseServer;
                }
                return CS;
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                return "";
            }
        }

        /// <summary>
        /// Asks for login and password when no connection is reached yet, then lets the user choose
        /// among the server's IxreZa collection databases. True when the database changed.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                if (ConnectionString(false).Length == 0)
                {
                    FormAnmeldung f = new FormAnmeldung(Login());
                    f.ShowDialog();
                    if (f.DialogResult != DialogResult.OK)
                        return false;
                    setLogin(f.IsTrusted() ? "" : f.Login());
                    setPassword(f.IsTrusted() ? "" : f.PW());
                    ResetDatabaseRoles();
                }
                DataTable dt = new DataTable();
                string CS = ConnectionString(true);
                if (CS.Length == 0)
                {
                    MessageBox.Show("Login fehlgeschlagen. Bitte nochmal versuchen", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                using (SqlDataAdapter a = new SqlDataAdapter("SELECT name AS DatabaseName FROM sys.databases WHERE name LIKE 'DiversityCollection[_]IxreZa%' ORDER BY name", CS))
                    a.Fill(dt);
                if (dt.Rows.Count == 0)
                    return false;
                DiversityWorkbench.Forms.FormGetStringFromList fd = new DiversityWorkbench.Forms.FormGetStringFromList(dt, "DatabaseName", "DatabaseName", "Datenbank", "Bitte eine Datenbank auswählen", _Database, false, true, false, null);
                fd.ShowDialog();
                if (fd.DialogResult != DialogResult.OK || fd.SelectedValue == null || fd.SelectedValue == _Database)
                    return false;
                _Database = fd.SelectedValue;
                ResetDatabaseRoles();
                return true;
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        public static string Database() { return _Database; }

        public static string Login() { return _Login ?? ""; }

        public static void setLogin(string Login) { _Login = Login; }

        public static void setPassword(string Password) { _Password = Password; }

        /// <summary>
        /// Query timeout in seconds, 0 = no limit.
        /// </summary>
        public static int Timeout { get { return _Timeout; } }

        public static void setTimeout(int Timeout) { _Timeout = Timeout; }

        /// <summary>
        /// Clears everything that depends on the login or the database: roles, user name, projects
        /// and the open default connection.
        /// </summary>
        public static void ResetDatabaseRoles()
        {
            _DatabaseRoles = null;
            _UserName = null;
            _DtProjectList = null;
            _ProjectID = -1;
            if (_DefaultConnection != null)
            {
                _DefaultConnection.Dispose();
                _DefaultConnection = null;
            }
        }

        #endregion

        #region User and project

        /// <summary>
        /// The name the database holds for the user, the login when it holds none.
        /// </summary>
        public static string UserName()
        {
            if (_UserName == null)
            {
                _UserName = ExecuteScalar("SELECT CombinedNameCache FROM UserProxy WHERE LoginName = USER_NAME()", false);
                if (_UserName.Length == 0)
                    _UserName = ExecuteScalar("SELECT USER_NAME()", false);
            }
            return _UserName;
        }

        /// <summary>
        /// The database roles of the user, read once per login and database.
        /// </summary>
        public static List<string> DatabaseRoles()
        {
            if (_DatabaseRoles == null)
            {
                _DatabaseRoles = new List<string>();
                DataTable dt = new DataTable();
                FillTable("SELECT R.name FROM sys.database_role_members M INNER JOIN sys.database_principals R ON R.principal_id = M.role_principal_id INNER JOIN sys.database_principals U ON U.principal_id = M.member_principal_id WHERE U.name = USER_NAME()", dt, false);
                foreach (DataRow R in dt.Rows)
                    _DatabaseRoles.Add(R[0].ToString());
            }
            return _DatabaseRoles;
        }

        /// <summary>
        /// True when the chosen project is read-only for the user or the user has no editing role.
        /// </summary>
        public static bool IsReadOnly()
        {
            List<string> Roles = DatabaseRoles();
            if (!Roles.Contains("Administrator") && !Roles.Contains("Editor") && !Roles.Contains("db_owner"))
                return true;
            string RO = ExecuteScalar("SELECT CAST(ReadOnly AS int) FROM ProjectUser WHERE LoginName = USER_NAME() AND ProjectID = @ProjectID", false, new SqlParameter("@ProjectID", _ProjectID));
            return RO == "1";
        }

        public static string ProjectID() { return _ProjectID.ToString(); }

        public static void setProjectID(int ProjectID) { _ProjectID = ProjectID; }

        public static string Project()
        {
            foreach (DataRow R in dtProjectList().Rows)
                if (R["ProjectID"].ToString() == ProjectID()) return R["Project"].ToString();
            return "";
        }

        /// <summary>
        /// The user's start project as the database holds it.
        /// </summary>
        public static string StartProjectID()
        {
            return ExecuteScalar("SELECT DefaultProjectID FROM UserProxy WHERE LoginName = USER_NAME()", false);
        }

        /// <summary>
        /// The user's projects (Project, ProjectID), read once per login and database.
        /// </summary>
        public static DataTable dtProjectList()
        {
            if (_DtProjectList == null)
            {
                _DtProjectList = new DataTable();
                FillTable("SELECT P.Project, P.ProjectID FROM ProjectProxy P INNER JOIN ProjectUser U ON U.ProjectID = P.ProjectID WHERE U.LoginName = USER_NAME() ORDER BY P.Project", _DtProjectList, false);
            }
            return _DtProjectList;
        }

        /// <summary>
        /// The user's projects with an empty first row for "no project".
        /// </summary>
        public static DataTable dtProjectListIncludingNull()
        {
            DataTable dt = dtProjectList().Clone();
            dt.Rows.Add(dt.NewRow());
            foreach (DataRow R in dtProjectList().Rows)
                dt.ImportRow(R);
            return dt;
        }

        /// <summary>
        /// The TK25 sheets of the project's findings, with an empty first row for "all sheets".
        /// </summary>
        public static DataTable dtTkList()
        {
            DataTable dt = new DataTable();
            FillTable("SELECT '' AS TK UNION SELECT DISTINCT L.Location1 FROM CollectionEventLocalisation L INNER JOIN CollectionSpecimen S ON S.CollectionEventID = L.CollectionEventID INNER JOIN CollectionProject P ON P.CollectionSpecimenID = S.CollectionSpecimenID WHERE L.LocalisationSystemID = 3 AND P.ProjectID = @ProjectID ORDER BY TK", dt, false, new SqlParameter("@ProjectID", _ProjectID));
            return dt;
        }

        /// <summary>
        /// The external data sources, with an empty first row for "any source".
        /// </summary>
        public static DataTable dtExternalSource()
        {
            DataTable dt = new DataTable();
            FillTable("SELECT NULL AS ExternalDatasourceID, '' AS ExternalDatasourceName UNION SELECT ExternalDatasourceID, ExternalDatasourceName FROM CollectionExternalDatasource ORDER BY ExternalDatasourceName", dt, false);
            return dt;
        }

        #endregion

        #region Taxa and findings

        /// <summary>
        /// The plant names that start with the text (% as wildcard): TaxonName, NameURI.
        /// </summary>
        public static DataTable Taxa(string Text)
        {
            DataTable dt = new DataTable();
            FillTable("SELECT TOP 100 N.TaxonNameCache AS TaxonName, '" + TaxonNameUriBase + "' + CAST(N.NameID AS varchar(20)) AS NameURI FROM " + TaxonNamesDatabase + "[TaxonName] N WHERE N.TaxonNameCache LIKE @Text ORDER BY N.TaxonNameCache",
                dt, false, new SqlParameter("@Text", Text + "%"));
            return dt;
        }

        /// <summary>
        /// The project's findings whose last identification names one of the URIs, optionally in
        /// the TK sheet and with the current status whose display text is given ("MISSING": none).
        /// </summary>
        public static DataTable Funde(List<string> URIs, string TK, string Status)
        {
            DataTable dt = new DataTable();
            if (URIs.Count == 0) return dt;
            List<SqlParameter> Parameters = new List<SqlParameter>();
            Parameters.Add(new SqlParameter("@ProjectID", _ProjectID));
            string SQL = "SELECT U.IdentificationUnitID, U.CollectionSpecimenID, I.TaxonomicName, I.NameURI, L.Location1 AS TK, L.Location2 AS Quadrant, " +
                "E.LocalityDescription, E.CollectionYear, A.AnalysisResult " +
                "FROM IdentificationUnit U INNER JOIN CollectionSpecimen S ON S.CollectionSpecimenID = U.CollectionSpecimenID " +
                "INNER JOIN CollectionProject P ON P.CollectionSpecimenID = S.CollectionSpecimenID AND P.ProjectID = @ProjectID " +
                "INNER JOIN CollectionEvent E ON E.CollectionEventID = S.CollectionEventID " +
                "INNER JOIN Identification I ON I.IdentificationUnitID = U.IdentificationUnitID AND I.IdentificationSequence = (SELECT MAX(X.IdentificationSequence) FROM Identification X WHERE X.IdentificationUnitID = U.IdentificationUnitID) " +
                "LEFT OUTER JOIN CollectionEventLocalisation L ON L.CollectionEventID = S.CollectionEventID AND L.LocalisationSystemID = 3 " +
                "LEFT OUTER JOIN IdentificationUnitAnalysis A ON A.IdentificationUnitID = U.IdentificationUnitID AND A.AnalysisID = 2 AND CAST(A.AnalysisNumber AS int) = (SELECT MAX(CAST(Y.AnalysisNumber AS int)) FROM IdentificationUnitAnalysis Y WHERE Y.IdentificationUnitID = U.IdentificationUnitID AND Y.AnalysisID = 2) " +
                "LEFT OUTER JOIN AnalysisResult R ON R.AnalysisID = 2 AND R.AnalysisResult = A.AnalysisResult " +
                "WHERE I.NameURI IN (";
            for (int i = 0; i < URIs.Count; i++)
            {
                SQL += (i > 0 ? ", " : "") + "@URI" + i.ToString();
                Parameters.Add(new SqlParameter("@URI" + i.ToString(), URIs[i]));
            }
            SQL += ")";
            if (TK.Length > 0)
            {
                SQL += " AND L.Location1 = @TK";
                Parameters.Add(new SqlParameter("@TK", TK));
            }
            if (Status == "MISSING")
                SQL += " AND A.AnalysisResult IS NULL";
            else if (Status.Length > 0)
            {
                SQL += " AND R.DisplayText = @Status";
                Parameters.Add(new SqlParameter("@Status", Status));
            }
            SQL += " ORDER BY I.TaxonomicName, L.Location1, L.Location2, U.IdentificationUnitID";
            FillTable(SQL, dt, false, Parameters.ToArray());
            // The list shows name, TK quadrant, place and year of each finding.
            dt.Columns.Add("DisplayText", typeof(string));
            foreach (DataRow R in dt.Rows)
                R["DisplayText"] = R["TaxonomicName"].ToString() + " | " + R["TK"].ToString() + "/" + R["Quadrant"].ToString() + " | " + R["LocalityDescription"].ToString() + " | " + R["CollectionYear"].ToString();
            return dt;
        }

        /// <summary>
        /// The TK25 sheets of Bavaria as four-digit numbers (row, column), read from the list in
        /// the program's Karten folder; the comment line is skipped.
        /// </summary>
        public static List<string> BayernBlaetter()
        {
            string File = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Karten", "TK25_Bayern.txt");
            List<string> Sheets = new List<string>();
            foreach (string Line in System.IO.File.ReadAllLines(File))
            {
                string S = Line.Trim();
                if (S.Length != 4 || Sheets.Contains(S)) continue;
                bool Digits = true;
                foreach (char c in S)
                    if (!char.IsDigit(c)) Digits = false;
                if (Digits) Sheets.Add(S);
            }
            return Sheets;
        }

        /// <summary>
        /// Bavaria's TK25 sheets and their quadrants, quoted and separated by commas, e.g. '7835',
        /// '78351'.
        /// </summary>
        public static string SqlBayernQuadranten()
        {
            if (_SqlBayernQuadranten == null)
            {
                List<string> Quadranten = new List<string>();
                foreach (string TK in BayernBlaetter())
                {
                    Quadranten.Add("'" + TK + "'");
                    for (int q = 1; q <= 4; q++)
                        Quadranten.Add("'" + TK + q.ToString() + "'");
                }
                _SqlBayernQuadranten = string.Join(", ", Quadranten);
            }
            return _SqlBayernQuadranten;
        }

        #endregion

        #region Execution

        /// <summary>
        /// Fills the table on a connection of its own; errors are logged, and shown with ShowError.
        /// </summary>
        public static bool FillTable(string SQL, DataTable dt, bool ShowError, params SqlParameter[] Parameters)
        {
            try
            {
                using (SqlConnection con = new SqlConnection(ConnectionString(false)))
                using (SqlDataAdapter a = new SqlDataAdapter(SQL, con))
                {
                    a.SelectCommand.CommandTimeout = _Timeout;
                    a.SelectCommand.Parameters.AddRange(Parameters);
                    a.Fill(dt);
                    a.SelectCommand.Parameters.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                if (ShowError) MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The connection that stays open, so that a #temp table made by one call is still there
        /// for the next.
        /// </summary>
        private static SqlConnection DefaultConnection()
        {
            string CS = ConnectionString(false);
            // SqlConnection.ConnectionString drops the password once open, so the string it was
            // opened with is kept apart.
            if (_DefaultConnection == null || _DefaultConnectionString != CS || _DefaultConnection.State != ConnectionState.Open)
            {
                if (_DefaultConnection != null) _DefaultConnection.Dispose();
                _DefaultConnection = new SqlConnection(CS);
                _DefaultConnection.Open();
                _DefaultConnectionString = CS;
            }
            return _DefaultConnection;
        }

        /// <summary>
        /// Fills the table on the default connection; Timeout in seconds, 0 = no limit.
        /// </summary>
        public static bool FillTableWithDefaultConnection(string SQL, int Timeout, DataTable dt)
        {
            try
            {
                using (SqlDataAdapter a = new SqlDataAdapter(SQL, DefaultConnection()))
                {
                    a.SelectCommand.CommandTimeout = Timeout;
                    a.Fill(dt);
                }
                return true;
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the SQL on the default connection; true on success, else the error is logged and shown.
        /// </summary>
        public static bool ExecuteSQL(string SQL, params SqlParameter[] Parameters)
        {
            try
            {
                using (SqlCommand C = new SqlCommand(SQL, DefaultConnection()))
                {
                    C.CommandTimeout = _Timeout;
                    C.Parameters.AddRange(Parameters);
                    C.ExecuteNonQuery();
                    C.Parameters.Clear();
                }
                return true;
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The first value of the result as text, "" when there is none; errors are logged, and
        /// shown with ShowError.
        /// </summary>
        public static string ExecuteScalar(string SQL, bool ShowError, params SqlParameter[] Parameters)
        {
            try
            {
                using (SqlCommand C = new SqlCommand(SQL, DefaultConnection()))
                {
                    C.CommandTimeout = _Timeout;
                    C.Parameters.AddRange(Parameters);
                    object o = C.ExecuteScalar();
                    C.Parameters.Clear();
                    return o == null || o == DBNull.Value ? "" : o.ToString();
                }
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                if (ShowError) MessageBox.Show(ex.Message);
                return "";
            }
        }

        #endregion
    }
}
