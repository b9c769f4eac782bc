// Stands in for System.Data.OracleClient.OracleConnection (stubs/System.Data.OracleClient, over Npgsql).
using System.Data.Common;
using Npgsql;

namespace System.Data.OracleClient
{
    /// <summary>
    /// A connection to the run database, a local PostgreSQL: "User Id=..;Password=..;Data Source=host[:port]/database".
    /// Dispose closes it; the same object can then take a connection string and be opened again.
    /// </summary>
    public sealed class OracleConnection : IDisposable
    {
        private NpgsqlConnection m_connection;

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return m_connection == null ? ConnectionState.Closed : m_connection.State; }
        }

        public void Open()
        {
            Dispose();
            try
            {
                m_connection = new NpgsqlConnection(ToNpgsql(ConnectionString));
                m_connection.Open();
            }
            catch (Exception e)
            {
                Dispose();
                throw OracleException.FromOpen(e);
            }
        }

        public OracleCommand CreateCommand()
        {
            return new OracleCommand(null, this);
        }

        public void Dispose()
        {
            if (m_connection != null)
            {
                m_connection.Dispose();
                m_connection = null;
            }
        }

        /// <summary>The open PostgreSQL connection; a closed or broken one gives ORA-03114.</summary>
        internal NpgsqlConnection Connection
        {
            get
            {
                if (State != ConnectionState.Open)
                    throw OracleException.NotConnected(null);
                return m_connection;
            }
        }

        private static string ToNpgsql(string connectionString)
        {
            DbConnectionStringBuilder given = new DbConnectionStringBuilder();
            given.ConnectionString = connectionString;
            string source = (string)given["Data Source"];
            int slash = source.IndexOf('/');
            if (slash < 0)
                throw new ArgumentException("Data Source is not host[:port]/database: " + source);
            string host = source.Substring(0, slash);
            int colon = host.IndexOf(':');

            NpgsqlConnectionStringBuilder npgsql = new NpgsqlConnectionStringBuilder();
            npgsql.Host = colon < 0 ? host : host.Substring(0, colon);
            if (colon >= 0)
                npgsql.Port = int.Parse(host.Substring(colon + 1));
            npgsql.Database = source.Substring(slash + 1);
            npgsql.Username = (string)given["User Id"];
            npgsql.Password = (string)given["Password"];
            // Dispose really ends the session, as the exporter expects of its one shared connection.
            npgsql.Pooling = false;
            return npgsql.ConnectionString;
        }
    }
}
