/*
 * Provides static helpers that work on the cache database. Two methods list its table names by a
 * name pattern and keep the result for the life of the process. Two more return a table's first
 * rows and its row count. Three start stored procedures in that database. Every method catches its
 * own exceptions, writes them to the error log and returns an empty list, an empty table, zero or
 * nothing, so callers never receive an exception from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace IxreZa.CYLAVAN.Arten
{
    public class DTN
    {

        #region Lokale Datenbank

        #region Anzeige

        /// <summary>
        /// Both lists stay null until their method first runs. After that they hold the result of
        /// that single query for the rest of the process, so a table created later does not appear.
        /// </summary>
        static List<String> _TaxonTables;
        static List<String> _ArtcodeTables;

        /// <summary>
        /// Lists tables whose name starts with Taxon, so Taxon_A matches but OldTaxon does not. The
        /// list is created before the query runs, so a failed query leaves an empty list that later
        /// calls return without retrying.
        /// </summary>
        public static List<String> TaxonTables()
        {
            if (_TaxonTables == null)
            {
                _TaxonTables = new List<string>();
                try
                {
                    // The use statement switches the connection to the cache database, so
                    // information_schema is read from that database rather than from the
                    // connection's default one.
                    string SQL = "use [DiversityCollectionCacheCYLAVAN]; SELECT T.TABLE_NAME "
                        + "from information_schema.Tables T "
                        + "WHERE T.TABLE_NAME LIKE 'Taxon%'";
                    DataTable dt = new DataTable();
                    DiversityWorkbench.Forms.FormFunctions.SqlFillTable(SQL, ref dt, "");
                    foreach (DataRow R in dt.Rows)
                    {
                        _TaxonTables.Add(R[0].ToString());
                    }
                }
                catch (Exception ex)
                {
                    DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                }
            }
            return _TaxonTables;
        }

        /// <summary>
        /// Uses the same caching as TaxonTables, but the pattern %Artcode% matches the word
        /// anywhere in the name, so both Artcode and ArtcodeTemp would match.
        /// </summary>
        public static List<String> ArtcodeTables()
        {
            if (_ArtcodeTables == null)
            {
                _ArtcodeTables = new List<string>();
                try
                {
                    string SQL = "use [DiversityCollectionCacheCYLAVAN]; SELECT T.TABLE_NAME "
                        + "from information_schema.Tables T "
                        + "WHERE T.TABLE_NAME LIKE '%Artcode%'";
                    DataTable dt = new DataTable();
                    DiversityWorkbench.Forms.FormFunctions.SqlFillTable(SQL, ref dt, "");
                    foreach (DataRow R in dt.Rows)
                    {
                        _ArtcodeTables.Add(R[0].ToString());
                    }
                }
                catch (Exception ex)
                {
                    DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
                }
            }
            return _ArtcodeTables;
        }

        /// <summary>
        /// Returns up to Top rows of the named table in the dbo schema. On failure the empty
        /// DataTable created here is returned, so a caller cannot tell a failed query from an empty
        /// table.
        /// </summary>
        public static DataTable TableContent(string Table, int Top)
        {
            DataTable dt = new DataTable();
            try
            {
                // Closing brackets in the name are doubled so that it stays one bracketed
                // identifier: a]b becomes [a]]b].
                string SQL = "SELECT TOP " + Top.ToString() + " * FROM [DiversityCollectionCacheCYLAVAN]." + "dbo.[" + Table.Replace("]", "]]") + "]";

                DiversityWorkbench.Forms.FormFunctions.SqlFillTable(SQL, ref dt, "");
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
            return dt;
        }

        /// <summary>
        /// Returns the table's row count, or 0 when the query fails or its result is not an
        /// integer, so 0 can also mean an error.
        /// </summary>
        public static Int32 TableCount(string Table)
        {
            Int32 C = 0;
            try
            {
                string SQL = "SELECT COUNT(*) FROM [DiversityCollectionCacheCYLAVAN]." + "dbo.[" + Table.Replace("]", "]]") + "]";

                string I = DiversityWorkbench.Forms.FormFunctions.SqlExecuteScalar(SQL, false);
                Int32.TryParse(I, out C);
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
            return C;
        }

        #endregion

        #region Transfer

        public static void TransferFromTNT()
        {
            try
            {
                // The procedure itself loads the taxon data from the source server; this method
                // only starts it; a failure is shown to the user.
                string SQL = "EXEC [DiversityCollectionCacheCYLAVAN]."
                    + "[dbo].[CYLAVAN_TransferTaxa]";


                DiversityWorkbench.Forms.FormFunctions.SqlExecuteNonQuery(SQL, true);
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Starts the artcode transfer procedure. The call passes no arguments, so the table and
        /// row limit chosen in the form have no effect on it.
        /// </summary>
        public static void TransferToArtcodeTemp()
        {
            try
            {
                string SQL = "EXEC [DiversityCollectionCacheCYLAVAN]."
                    + "[dbo].[CYLAVAN_TransferInArtcode]";
                DiversityWorkbench.Forms.FormFunctions.SqlExecuteNonQuery(SQL, true);
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        /// <summary>
        /// Built the same way as the other two procedure calls, and likewise passes no arguments to
        /// the procedure.
        /// </summary>
        public static void AnpassungArtcodeTemp()
        {
            try
            {
                string SQL = "EXEC [DiversityCollectionCacheCYLAVAN]."
                    + "[dbo].[CYLAVAN_AnpassungArtcodeTemp]";
                DiversityWorkbench.Forms.FormFunctions.SqlExecuteNonQuery(SQL, true);
            }
            catch (Exception ex)
            {
                DiversityWorkbench.ExceptionHandling.WriteToErrorLogFile(ex);
            }
        }

        #endregion

        #endregion Lokale Datenbank
    }
}
