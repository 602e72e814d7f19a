// Stands in for the DiversityWorkbench library: own code written from the program's calls.
namespace DiversityWorkbench
{
    /// <summary>
    /// A connection to a server database, given by its connection string.
    /// </summary>
    public class ServerConnection
    {
        public ServerConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }
    }

    /// <summary>
    /// The references database reached through a ServerConnection.
    /// </summary>
    public class Reference
    {
        public Reference(ServerConnection serverConnection)
        {
            this.ServerConnection = serverConnection;
        }

        public ServerConnection ServerConnection { get; private set; }
    }
}
