// Stands in for the DiversityWorkbench library: own code written from the program's calls.
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DiversityWorkbench.Forms
{
    /// <summary>
    /// Database access through System.Data.SqlClient. An empty connection string stands for
    /// Settings.ConnectionString. Errors are written to the error log, and shown when asked.
    /// </summary>
    public static class FormFunctions
    {
        #region Queries

        /// <summary>
        /// Fills the table with the result of the query; false on error.
        /// </summary>
        public static bool SqlFillTable(string SQL, ref System.Data.DataTable dt, string connectionString)
        {
            if (dt == null) dt = new System.Data.DataTable();
            try
            {
                using (SqlConnection con = Connection(connectionString))
                using (SqlDataAdapter adapter = new SqlDataAdapter(SQL, con))
                    adapter.Fill(dt);
                return true;
            }
            catch (Exception ex)
            {
                HandleError(ex, false);
                return false;
            }
        }

        /// <summary>
        /// The first value of the result as text; "" when it is null or on error.
        /// </summary>
        public static string SqlExecuteScalar(string SQL, bool showError)
        {
            try
            {
                using (SqlConnection con = Connection(""))
                using (SqlCommand command = new SqlCommand(SQL, con))
                {
                    con.Open();
                    object result = command.ExecuteScalar();
                    return result == null || result == DBNull.Value ? "" : result.ToString();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex, showError);
                return "";
            }
        }

        public static bool SqlExecuteNonQuery(string SQL, bool showError)
        {
            try
            {
                using (SqlConnection con = Connection(""))
                using (SqlCommand command = new SqlCommand(SQL, con))
                {
                    con.Open();
                    command.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                HandleError(ex, showError);
                return false;
            }
        }

        /// <summary>
        /// The result of the query; an empty table on error. A non-empty connectionString is used
        /// instead of Settings.ConnectionString; the last argument is not used.
        /// </summary>
        public static System.Data.DataTable DataTable(string SQL, string connectionString, string unused)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            SqlFillTable(SQL, ref dt, connectionString);
            return dt;
        }

        #endregion

        #region Helper

        internal static SqlConnection Connection(string connectionString)
        {
            return new SqlConnection(string.IsNullOrEmpty(connectionString) ? Settings.ConnectionString : connectionString);
        }

        internal static void HandleError(Exception ex, bool showError)
        {
            ExceptionHandling.WriteToErrorLogFile(ex);
            if (showError)
                MessageBox.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
