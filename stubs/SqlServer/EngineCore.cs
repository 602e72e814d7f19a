// Stand-in for SQL Server written for IxreZa's tests: errors, result sets and the engine (data folder, seeds, logins).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>An error as SQL Server reports it; the TDS layer turns it into an ERROR token.</summary>
    public class SqlError : Exception
    {
        public int Number; public byte Class;
        public SqlError(int number, byte cls, string message) : base(message) { Number = number; Class = cls; }
    }

    public class ResultSet
    {
        public List<string> Names = new List<string>();
        public List<Type> Types = new List<Type>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>One per server process: a data folder with one SQLite file per database, made from Seed/*.sql when missing.</summary>
    public class Engine
    {
        public static readonly string[] Databases = { "master", "DiversityCollection_IxreZa", "DiversityCollection_IxreZaTest",
            "DiversityTaxonNames_Plants", "DiversityCollectionCacheCYLAVAN", "DiversityReferences_IxreZa" };
        public const string DefaultDatabase = "DiversityCollection_IxreZa";

        /// <summary>Batches of all sessions run one at a time.</summary>
        internal readonly object Sync = new object();
        public string DataFolder { get; private set; }
        public string SeedFolder { get; private set; }

        public Engine(string dataFolder, string seedFolder = null)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            if (seedFolder == null)
            {
                seedFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Seed");
                string beside = Path.Combine(Path.GetDirectoryName(typeof(Engine).Assembly.Location) ?? ".", "Seed");
                if (!Directory.Exists(seedFolder) && Directory.Exists(beside)) seedFolder = beside;
            }
            SeedFolder = seedFolder;
            Directory.CreateDirectory(DataFolder);
            foreach (var db in Databases)
                if (!File.Exists(FileOf(db))) Seed(db);
        }

        internal string FileOf(string db) { return Path.Combine(DataFolder, db + ".sqlite"); }

        void Seed(string db)
        {
            // A test database ("...Test") is made from the seed of its production database, then
            // its own seed, which holds only what differs.
            string file = FileOf(db), seed = Path.Combine(SeedFolder, db + ".sql");
            string production = db.EndsWith("Test") ? Path.Combine(SeedFolder, db.Substring(0, db.Length - 4) + ".sql") : null;
            try
            {
                using (var c = new SqliteConnection("Data Source=" + file))
                {
                    c.Open();
                    if (File.Exists(seed))
                        using (var tr = c.BeginTransaction())
                        using (var cmd = c.CreateCommand())
                        {
                            cmd.Transaction = tr;
                            cmd.CommandText = (production != null && File.Exists(production) ? File.ReadAllText(production) + "\n" : "") + File.ReadAllText(seed);
                            cmd.ExecuteNonQuery();
                            tr.Commit();
                        }
                }
            }
            catch
            {
                SqliteConnection.ClearAllPools();
                try { File.Delete(file); } catch { }
                throw;
            }
        }

        /// <summary>The database's name as the server spells it, or null when there is none of that name.</summary>
        public string DatabaseName(string name)
        {
            return Databases.FirstOrDefault(d => string.Equals(d, name, StringComparison.OrdinalIgnoreCase));
        }

        public bool HasDatabase(string name) { return DatabaseName(name) != null; }

        internal SqliteConnection OpenMaster()
        {
            var c = new SqliteConnection("Data Source=" + FileOf("master"));
            c.Open();
            using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA busy_timeout = 10000"; cmd.ExecuteNonQuery(); }
            return c;
        }

        /// <summary>The login's row in master's logins table: password and default database, or null.</summary>
        string[] LoginRow(string login)
        {
            lock (Sync)
                using (var c = OpenMaster())
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "SELECT name, password, default_database FROM logins WHERE name = @n COLLATE NOCASE";
                    cmd.Parameters.AddWithValue("@n", login ?? "");
                    using (var r = cmd.ExecuteReader())
                        return r.Read() ? new[] { r.GetString(0), r.IsDBNull(1) ? "" : r.GetString(1), r.IsDBNull(2) ? null : r.GetString(2) } : null;
                }
        }

        public bool CheckLogin(string login, string password)
        {
            var row = LoginRow(login);
            return row != null && row[1] == (password ?? "");
        }

        public Session Open(string login, string database)
        {
            var row = LoginRow(login);
            string name = row != null ? row[0] : login;
            if (string.IsNullOrEmpty(database)) database = row != null && !string.IsNullOrEmpty(row[2]) ? row[2] : DefaultDatabase;
            string db = DatabaseName(database);
            if (db == null) throw new SqlError(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
            lock (Sync) return new Session(this, name, db);
        }
    }
}
