/*
 * Looks up related names in the linked taxon names database and returns them as (NameURI, name)
 * pairs. A NameURI is the URI base of Connection followed by a NameID. NameID turns a URI back
 * into an ID, and Names runs one parameterized query for that ID. SubTaxa repeats that query level
 * by level down the hierarchy, while Synonyms queries once in both directions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IxreZa
{
    /// <summary>
    /// Relations between the plant names of the linked taxon names database, as (NameURI, name)
    /// pairs.
    /// </summary>
    public static class Taxon
    {
        #region Taxa

        /// <summary>
        /// All names below the name in the hierarchy, at any depth.
        /// </summary>
        public static Dictionary<string, string> SubTaxa(string URI)
        {
            Dictionary<string, string> SubTaxa = new Dictionary<string, string>();
            List<int> Parents = new List<int>();
            // A URI that does not start with the base or does not end in a number adds no parent,
            // so the result is empty.
            if (NameID(URI, out int ID)) Parents.Add(ID);
            // Parents grows inside the loop and Count is read on every pass, which walks the
            // hierarchy breadth first. For example, if A has children B and C and B has child D,
            // Parents becomes A, B, C, D and the result holds B, C and D.
            for (int p = 0; p < Parents.Count; p++)
            {
                foreach (DataRow R in Names("SELECT N.NameID, N.TaxonNameCache FROM " + Connection.TaxonNamesDatabase + "[TaxonHierarchy] H INNER JOIN " + Connection.TaxonNamesDatabase + "[TaxonName] N ON N.NameID = H.NameID WHERE H.ProjectID = 1128 AND H.NameParentID = @NameID", Parents[p]).Rows)
                {
                    string SubURI = Connection.TaxonNameUriBase + R["NameID"].ToString();
                    // Skipping names already found and the start name keeps a cycle in the
                    // hierarchy from being queried again and again.
                    if (SubTaxa.ContainsKey(SubURI) || SubURI == URI) continue;
                    SubTaxa.Add(SubURI, R["TaxonNameCache"].ToString());
                    Parents.Add((int)R["NameID"]);
                }
            }
            return SubTaxa;
        }

        /// <summary>
        /// The names linked with the name by synonymy, either way.
        /// </summary>
        public static Dictionary<string, string> Synonyms(string URI)
        {
            Dictionary<string, string> Synonyms = new Dictionary<string, string>();
            if (!NameID(URI, out int ID)) return Synonyms;
            // The first SELECT finds names whose SynNameID is the given name, the second finds the
            // SynNameID of rows naming it. UNION merges both and drops duplicate rows.
            string SQL = "SELECT N.NameID, N.TaxonNameCache FROM " + Connection.TaxonNamesDatabase + "[TaxonSynonymy] S INNER JOIN " + Connection.TaxonNamesDatabase + "[TaxonName] N ON N.NameID = S.NameID WHERE S.ProjectID = 1128 AND S.SynNameID = @NameID " +
                "UNION SELECT N.NameID, N.TaxonNameCache FROM " + Connection.TaxonNamesDatabase + "[TaxonSynonymy] S INNER JOIN " + Connection.TaxonNamesDatabase + "[TaxonName] N ON N.NameID = S.SynNameID WHERE S.ProjectID = 1128 AND S.NameID = @NameID";
            foreach (DataRow R in Names(SQL, ID).Rows)
            {
                string SynURI = Connection.TaxonNameUriBase + R["NameID"].ToString();
                // The start name can come back through a synonym pair that points back at it, so
                // it is left out.
                if (SynURI != URI && !Synonyms.ContainsKey(SynURI))
                    Synonyms.Add(SynURI, R["TaxonNameCache"].ToString());
            }
            return Synonyms;
        }

        #endregion

        #region Helper

        /// <summary>
        /// The NameID at the end of a name URI of the linked taxon names database.
        /// </summary>
        private static bool NameID(string URI, out int ID)
        {
            ID = -1;
            // If the check fails, ID may be left as -1 or 0, so callers must rely on the return
            // value, not on ID.
            return URI.StartsWith(Connection.TaxonNameUriBase) && int.TryParse(URI.Substring(Connection.TaxonNameUriBase.Length), out ID);
        }

        private static DataTable Names(string SQL, int NameID)
        {
            DataTable dt = new DataTable();
            // Each call is a separate query, so SubTaxa runs one query per name it reaches.
            Connection.FillTable(SQL, dt, false, new SqlParameter("@NameID", NameID));
            return dt;
        }

        #endregion
    }
}
