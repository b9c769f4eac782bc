// TEMPORARY, phase 1 of issue 12: the shared connection of 010's PSQDataExporter (OpenDBConnection,
// DBConnection), which PSQDataAccess uses, until PSQDataExporter.cs can come into the build with the
// business layer it needs. Goes when it does.
using System.Data.OracleClient;

namespace DataExporter
{
    public class PSQDataExporter
    {
        public static void OpenDBConnection(string server, string user, string password)
        {
            connection.ConnectionString = "User Id=" + user + ";Password=" + password + ";Data Source=" + server;
            connection.Open();
        }

        public static OracleConnection DBConnection
        {
            get { return connection; }
        }

        private static OracleConnection connection = new OracleConnection();
    }
}
