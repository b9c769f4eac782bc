// TEMPORARY (issue 12): the shared connection of 010's PSQDataExporter, which PSQDataAccess uses,
// until PSQDataExporter.cs comes into the build with the analysis plug-ins it needs. Goes when it does.
using System.Data.OracleClient;

namespace DataExporter
{
    public class PSQDataExporter
    {
        public static OracleConnection DBConnection
        {
            get { return connection; }
            set { connection = value; }
        }

        private static OracleConnection connection = new OracleConnection();
    }
}
