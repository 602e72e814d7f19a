/*
 * Holds the details of one finding in a DataSet of eleven named tables, and the adapters that fill
 * those tables. Each adapter keeps one query that takes @CollectionSpecimenID and
 * @IdentificationUnitID and runs it through Connection.FillTable, which opens a connection of its
 * own for each call. Two adapters then derive columns the query does not return: the event dates
 * become VON and BIS, and the last identification's name URI becomes LinkToBIB. The column names
 * set up here must match the names the queries return, or the bound values stay empty. Columns a
 * query returns that are not set up here are added to the table on the first Fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace IxreZa
{
    /// <summary>
    /// The details of one finding, one table for each part of it, with the columns the main window
    /// binds or reads.
    /// </summary>
    public class DataSetFund : DataSet
    {
        #region Construction

        public DataSetFund()
        {
            this.DataSetName = "DataSetFund";
            // VON and BIS are not selected by the query. CollectionEventTableAdapter writes them
            // from the day, month and year columns, which Fill adds to this table.
            this.AddTable("CollectionEvent", "CollectorsEventNumber", "LocalityDescription", "HabitatDescription", "VON", "BIS");
            this.AddTable("CollectionEventLocalisation", "LocationAccuracy");
            this.AddTable("CollectionEventLocalisationToponym", "Location1");
            this.AddTable("CollectionSpecimen", "ExternalDatasourceName", "DataWithholdingReason");
            this.AddTable("CollectionAgent", "CollectorsName");
            this.AddTable("Collection", "CollectionName");
            this.AddTable("CollectionSpecimenReference", "ReferenceTitle", "ReferenceURI");
            // Identification holds the first identification of the unit (lowest sequence).
            // LastIdentification holds the one with the highest sequence, so for a unit with a
            // single identification both show the same row.
            this.AddTable("Identification", "CollectionSpecimenID:int", "IdentificationUnitID:int", "TaxonomicName", "ResponsibleName");
            this.AddTable("LastIdentification", "IdentificationUnitID:int", "IdentificationSequence:int", "Taxon", "NameURI", "ResponsibleName", "Notes", "IdentificationNotes", "IdentificationQualifier", "LinkToBIB");
            // IdentificationUnitAnalysis1 holds the analysis of AnalysisID 2 with the lowest
            // number, and IdentificationUnitAnalysis holds the one with the highest.
            this.AddTable("IdentificationUnitAnalysis1", "AnalysisResult", "ResponsibleName");
            this.AddTable("IdentificationUnitAnalysis", "AnalysisResult", "ResponsibleName", "Notes");
        }

        /// <summary>
        /// Adds a table with text columns; "Name:int" makes an integer column.
        /// </summary>
        private void AddTable(string Name, params string[] Columns)
        {
            DataTable T = this.Tables.Add(Name);
            // "IdentificationUnitID:int" splits to the name IdentificationUnitID with an int
            // column, while "VON" stays whole as a string column. Any suffix other than ":int" is
            // dropped and gives a string column.
            foreach (string C in Columns)
                T.Columns.Add(C.Split(':')[0], C.EndsWith(":int") ? typeof(int) : typeof(string));
        }

        #endregion

        #region Tables

        /// <summary>
        /// Each property looks its table up by name on every call. A renamed AddTable entry would
        /// make the matching property return null.
        /// </summary>
        public DataTable CollectionEvent { get { return this.Tables["CollectionEvent"]; } }
        public DataTable CollectionEventLocalisation { get { return this.Tables["CollectionEventLocalisation"]; } }
        public DataTable CollectionEventLocalisationToponym { get { return this.Tables["CollectionEventLocalisationToponym"]; } }
        public DataTable CollectionSpecimen { get { return this.Tables["CollectionSpecimen"]; } }
        public DataTable CollectionAgent { get { return this.Tables["CollectionAgent"]; } }
        public DataTable Collection { get { return this.Tables["Collection"]; } }
        public DataTable CollectionSpecimenReference { get { return this.Tables["CollectionSpecimenReference"]; } }
        public DataTable Identification { get { return this.Tables["Identification"]; } }
        public DataTable LastIdentification { get { return this.Tables["LastIdentification"]; } }
        public DataTable IdentificationUnitAnalysis1 { get { return this.Tables["IdentificationUnitAnalysis1"]; } }
        public DataTable IdentificationUnitAnalysis { get { return this.Tables["IdentificationUnitAnalysis"]; } }

        #endregion
    }
}

namespace IxreZa.DataSetFundTableAdapters
{
    /// <summary>
    /// Fills one table of DataSetFund for one finding (specimen and unit) with its query.
    /// </summary>
    public class FundTableAdapter : System.ComponentModel.Component
    {
        private readonly string _SQL;

        /// <summary>
        /// True by default, so each Fill replaces the rows of the previous finding. When it is
        /// false, the rows are appended.
        /// </summary>
        private bool _ClearBeforeFill = true;

        /// <summary>
        /// Protected, so each query comes from a subclass.
        /// </summary>
        protected FundTableAdapter(string SQL) { this._SQL = SQL; }

        public bool ClearBeforeFill { get { return this._ClearBeforeFill; } set { this._ClearBeforeFill = value; } }

        /// <summary>
        /// Both IDs are always passed. A query that uses only one of them leaves the other
        /// parameter unused.
        /// </summary>
        public virtual int Fill(DataTable Table, int CollectionSpecimenID, int IdentificationUnitID)
        {
            if (this.ClearBeforeFill) Table.Clear();
            // Errors are logged but not shown, and the result of FillTable is not checked. After a
            // failed query the count is whatever the table still holds, which is 0 when it was
            // cleared.
            Connection.FillTable(this._SQL, Table, false, new SqlParameter("@CollectionSpecimenID", CollectionSpecimenID), new SqlParameter("@IdentificationUnitID", IdentificationUnitID));
            return Table.Rows.Count;
        }
    }

    public class CollectionEventTableAdapter : FundTableAdapter
    {
        public CollectionEventTableAdapter() : base("SELECT E.CollectorsEventNumber, E.LocalityDescription, E.HabitatDescription, E.CollectionYear, E.CollectionMonth, E.CollectionDay, E.CollectionEndYear, E.CollectionEndMonth, E.CollectionEndDay FROM CollectionEvent E INNER JOIN CollectionSpecimen S ON S.CollectionEventID = E.CollectionEventID WHERE S.CollectionSpecimenID = @CollectionSpecimenID") { }

        /// <summary>
        /// VON and BIS are the collection date and its end as day.month.year, parts left out where
        /// the event does not hold them.
        /// </summary>
        public override int Fill(DataTable Table, int CollectionSpecimenID, int IdentificationUnitID)
        {
            // base.Fill must run first: it supplies CollectionDay, CollectionMonth and
            // CollectionYear, which the loop reads.
            int N = base.Fill(Table, CollectionSpecimenID, IdentificationUnitID);
            foreach (DataRow R in Table.Rows)
            {
                // The parts go in day, month, year order. For a missing day, month 5 and year
                // 2019, VON becomes "5.2019". With no parts at all it becomes "".
                R["VON"] = Date(R["CollectionDay"], R["CollectionMonth"], R["CollectionYear"]);
                R["BIS"] = Date(R["CollectionEndDay"], R["CollectionEndMonth"], R["CollectionEndYear"]);
            }
            return N;
        }

        private static string Date(params object[] Parts)
        {
            List<string> Date = new List<string>();
            foreach (object P in Parts)
            {
                // Empty database values arrive as DBNull, whose text is "", so they are skipped.
                if (P.ToString().Length > 0)
                    Date.Add(P.ToString());
            }
            return string.Join(".", Date.ToArray());
        }
    }

    public class CollectionEventLocalisationTableAdapter : FundTableAdapter
    {
        /// <summary>
        /// Localisation system 3 is the same one Connection reads TK sheets and quadrants from.
        /// </summary>
        public CollectionEventLocalisationTableAdapter() : base("SELECT L.LocationAccuracy FROM CollectionEventLocalisation L INNER JOIN CollectionSpecimen S ON S.CollectionEventID = L.CollectionEventID WHERE S.CollectionSpecimenID = @CollectionSpecimenID AND L.LocalisationSystemID = 3") { }
    }

    public class CollectionEventLocalisationToponymTableAdapter : FundTableAdapter
    {
        /// <summary>
        /// Only Location1 of localisation system 7 is read.
        /// </summary>
        public CollectionEventLocalisationToponymTableAdapter() : base("SELECT L.Location1 FROM CollectionEventLocalisation L INNER JOIN CollectionSpecimen S ON S.CollectionEventID = L.CollectionEventID WHERE S.CollectionSpecimenID = @CollectionSpecimenID AND L.LocalisationSystemID = 7") { }
    }

    public class CollectionSpecimenTableAdapter : FundTableAdapter
    {
        public CollectionSpecimenTableAdapter() : base("SELECT D.ExternalDatasourceName, S.DataWithholdingReason FROM CollectionSpecimen S LEFT OUTER JOIN CollectionExternalDatasource D ON D.ExternalDatasourceID = S.ExternalDatasourceID WHERE S.CollectionSpecimenID = @CollectionSpecimenID") { }
    }

    public class CollectionAgentTableAdapter : FundTableAdapter
    {
        /// <summary>
        /// Sorting by CollectorsSequence puts the first collector in the first row.
        /// </summary>
        public CollectionAgentTableAdapter() : base("SELECT CollectorsName FROM CollectionAgent WHERE CollectionSpecimenID = @CollectionSpecimenID ORDER BY CollectorsSequence") { }
    }

    public class CollectionTableAdapter : FundTableAdapter
    {
        /// <summary>
        /// DISTINCT gives each collection one row, even when several parts of the specimen lie in
        /// it.
        /// </summary>
        public CollectionTableAdapter() : base("SELECT DISTINCT C.CollectionName FROM Collection C INNER JOIN CollectionSpecimenPart P ON P.CollectionID = C.CollectionID WHERE P.CollectionSpecimenID = @CollectionSpecimenID") { }
    }

    public class CollectionSpecimenReferenceTableAdapter : FundTableAdapter
    {
        /// <summary>
        /// Returns the references of the whole specimen (no unit set) together with those of this
        /// unit.
        /// </summary>
        public CollectionSpecimenReferenceTableAdapter() : base("SELECT ReferenceTitle, ReferenceURI FROM CollectionSpecimenReference WHERE CollectionSpecimenID = @CollectionSpecimenID AND (IdentificationUnitID IS NULL OR IdentificationUnitID = @IdentificationUnitID)") { }
    }

    public class IdentificationTableAdapter : FundTableAdapter
    {
        /// <summary>
        /// Selects by unit only, so the specimen parameter goes unused. The subquery picks the
        /// earliest identification.
        /// </summary>
        public IdentificationTableAdapter() : base("SELECT I.CollectionSpecimenID, I.IdentificationUnitID, I.TaxonomicName, I.ResponsibleName FROM Identification I WHERE I.IdentificationUnitID = @IdentificationUnitID AND I.IdentificationSequence = (SELECT MIN(X.IdentificationSequence) FROM Identification X WHERE X.IdentificationUnitID = I.IdentificationUnitID)") { }
    }

    public class LastIdentificationTableAdapter : FundTableAdapter
    {
        /// <summary>
        /// Profile pages of the Bavarian botanical information node, addressed by the name's ID.
        /// </summary>
        private const string LinkToBIB = "https://daten.bayernflora.de/de/info_pflanzen.php?taxnr=";

        /// <summary>
        /// The query does not return LinkToBIB. Fill sets it afterwards.
        /// </summary>
        public LastIdentificationTableAdapter() : base("SELECT I.IdentificationUnitID, I.IdentificationSequence, I.TaxonomicName AS Taxon, I.NameURI, I.ResponsibleName, U.Notes, I.Notes AS IdentificationNotes, I.IdentificationQualifier FROM Identification I INNER JOIN IdentificationUnit U ON U.IdentificationUnitID = I.IdentificationUnitID WHERE I.IdentificationUnitID = @IdentificationUnitID AND I.IdentificationSequence = (SELECT MAX(X.IdentificationSequence) FROM Identification X WHERE X.IdentificationUnitID = I.IdentificationUnitID)") { }

        public override int Fill(DataTable Table, int CollectionSpecimenID, int IdentificationUnitID)
        {
            int N = base.Fill(Table, CollectionSpecimenID, IdentificationUnitID);
            foreach (DataRow R in Table.Rows)
            {
                string URI = R["NameURI"].ToString();
                // A URI of TaxonNameUriBase followed by 12345 gives LinkToBIB followed by 12345.
                // URIs that do not start with that base leave LinkToBIB empty.
                if (URI.StartsWith(Connection.TaxonNameUriBase))
                    R["LinkToBIB"] = LinkToBIB + URI.Substring(Connection.TaxonNameUriBase.Length);
            }
            return N;
        }
    }

    public class IdentificationUnitAnalysis1TableAdapter : FundTableAdapter
    {
        /// <summary>
        /// AnalysisNumber is cast to int so that numbers compare as numbers: as text "10" would
        /// rank below "9".
        /// </summary>
        public IdentificationUnitAnalysis1TableAdapter() : base("SELECT A.AnalysisResult, A.ResponsibleName FROM IdentificationUnitAnalysis A WHERE A.IdentificationUnitID = @IdentificationUnitID AND A.AnalysisID = 2 AND CAST(A.AnalysisNumber AS int) = (SELECT MIN(CAST(X.AnalysisNumber AS int)) FROM IdentificationUnitAnalysis X WHERE X.IdentificationUnitID = A.IdentificationUnitID AND X.AnalysisID = 2)") { }
    }

    public class IdentificationUnitAnalysisTableAdapter : FundTableAdapter
    {
        /// <summary>
        /// Takes the analysis with the highest number, the same row Connection.Funde uses for the
        /// status of a finding.
        /// </summary>
        public IdentificationUnitAnalysisTableAdapter() : base("SELECT A.AnalysisResult, A.ResponsibleName, A.Notes FROM IdentificationUnitAnalysis A WHERE A.IdentificationUnitID = @IdentificationUnitID AND A.AnalysisID = 2 AND CAST(A.AnalysisNumber AS int) = (SELECT MAX(CAST(X.AnalysisNumber AS int)) FROM IdentificationUnitAnalysis X WHERE X.IdentificationUnitID = A.IdentificationUnitID AND X.AnalysisID = 2)") { }
    }
}
