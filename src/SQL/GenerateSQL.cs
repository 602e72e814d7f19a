using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace IxreZa.SQL
{
    /// <summary>
    /// Builds the export query of the SQL window from its lists of taxa, status values and TK
    /// sheets for the chosen option. Every value is passed as a parameter.
    /// </summary>
    public class GenerateSQL
    {
        #region Parameters

        /// <summary>
        /// The option the query is built for.
        /// </summary>
        private Option _Option;

        /// <summary>
        /// The window that is told of every change of the option.
        /// </summary>
        private readonly iSQL _Interface;

        #endregion

        #region Construction

        public GenerateSQL(iSQL Interface)
        {
            this._Interface = Interface;
        }

        #endregion

        #region Option

        /// <summary>
        /// What the export returns: one row per finding, per taxon and TK quadrant, or per taxon.
        /// </summary>
        public enum Option { Funde, Quadranten, Taxa }

        /// <summary>
        /// Changes the option and passes it on to the window, which builds the query again.
        /// </summary>
        public void setOption(Option option)
        {
            this._Option = option;
            this._Interface.UpdateOption(option);
        }

        #endregion

        #region SQL

        /// <summary>
        /// The findings of the project @ProjectID with their last identification (I), event (E),
        /// TK25 localisation (L, may be missing) and current status (A, may be missing); the same
        /// joins as the search in Connection.Funde.
        /// </summary>
        internal const string FromFunde = " FROM IdentificationUnit U INNER JOIN CollectionSpecimen S ON S.CollectionSpecimenID = U.CollectionSpecimenID " +
            "INNER JOIN CollectionProject P ON P.CollectionSpecimenID = S.CollectionSpecimenID AND P.ProjectID = @ProjectID " +
            "INNER JOIN CollectionEvent E ON E.CollectionEventID = S.CollectionEventID " +
            "INNER JOIN Identification I ON I.IdentificationUnitID = U.IdentificationUnitID AND I.IdentificationSequence = (SELECT MAX(X.IdentificationSequence) FROM Identification X WHERE X.IdentificationUnitID = U.IdentificationUnitID) " +
            "LEFT OUTER JOIN CollectionEventLocalisation L ON L.CollectionEventID = S.CollectionEventID AND L.LocalisationSystemID = 3 " +
            "LEFT OUTER JOIN IdentificationUnitAnalysis A ON A.IdentificationUnitID = U.IdentificationUnitID AND A.AnalysisID = 2 AND CAST(A.AnalysisNumber AS int) = (SELECT MAX(CAST(Y.AnalysisNumber AS int)) FROM IdentificationUnitAnalysis Y WHERE Y.IdentificationUnitID = U.IdentificationUnitID AND Y.AnalysisID = 2)";

        /// <summary>
        /// The query of the current option for the project chosen in the main window. An empty
        /// list does not restrict; an empty status value stands for findings without status.
        /// </summary>
        public string Sql(IList<string> Taxa, IList<string> Stati, IList<string> TKs, out List<SqlParameter> Parameters)
        {
            Parameters = new List<SqlParameter>();
            Parameters.Add(new SqlParameter("@ProjectID", int.Parse(Connection.ProjectID())));
            string SQL;
            switch (this._Option)
            {
                case Option.Quadranten:
                    SQL = "SELECT I.TaxonomicName AS Taxon, L.Location1 AS TK, L.Location2 AS Quadrant, COUNT(*) AS Funde, MIN(E.CollectionYear) AS Erstes_Jahr, MAX(E.CollectionYear) AS Letztes_Jahr";
                    break;
                case Option.Taxa:
                    SQL = "SELECT I.TaxonomicName AS Taxon, I.NameURI, COUNT(*) AS Funde, MIN(E.CollectionYear) AS Erstes_Jahr, MAX(E.CollectionYear) AS Letztes_Jahr";
                    break;
                default:
                    SQL = "SELECT U.IdentificationUnitID, I.TaxonomicName AS Taxon, L.Location1 AS TK, L.Location2 AS Quadrant, E.LocalityDescription AS Fundort, E.CollectionYear AS Jahr, A.AnalysisResult AS Status";
                    break;
            }
            SQL += FromFunde + " WHERE 1 = 1";
            SQL += In("I.TaxonomicName", "@T", Taxa, Parameters);
            SQL += In("ISNULL(A.AnalysisResult, '')", "@S", Stati, Parameters);
            SQL += In("L.Location1", "@K", TKs, Parameters);
            switch (this._Option)
            {
                case Option.Quadranten:
                    SQL += " GROUP BY I.TaxonomicName, L.Location1, L.Location2 ORDER BY I.TaxonomicName, L.Location1, L.Location2";
                    break;
                case Option.Taxa:
                    SQL += " GROUP BY I.TaxonomicName, I.NameURI ORDER BY I.TaxonomicName";
                    break;
                default:
                    SQL += " ORDER BY I.TaxonomicName, L.Location1, L.Location2, U.IdentificationUnitID";
                    break;
            }
            return SQL;
        }

        /// <summary>
        /// " AND Column IN (@P0, @P1, ..)" with one parameter per value; "" without values.
        /// </summary>
        private static string In(string Column, string Prefix, IList<string> Values, List<SqlParameter> Parameters)
        {
            if (Values.Count == 0) return "";
            List<string> Names = new List<string>();
            for (int i = 0; i < Values.Count; i++)
            {
                Names.Add(Prefix + i.ToString());
                Parameters.Add(new SqlParameter(Prefix + i.ToString(), Values[i]));
            }
            return " AND " + Column + " IN (" + string.Join(", ", Names) + ")";
        }

        /// <summary>
        /// The query for display, followed by the values of its parameters as comment lines.
        /// </summary>
        public static string Text(string SQL, IEnumerable<SqlParameter> Parameters)
        {
            List<string> Lines = new List<string>();
            foreach (SqlParameter p in Parameters)
                Lines.Add("-- " + p.ParameterName + " = " + p.Value.ToString());
            return SQL + "\r\n\r\n" + string.Join("\r\n", Lines);
        }

        #endregion
    }
}
