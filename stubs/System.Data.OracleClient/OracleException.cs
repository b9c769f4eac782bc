// Stands in for System.Data.OracleClient.OracleException (stubs/System.Data.OracleClient, over Npgsql).
using System.Data.Common;
using Npgsql;

namespace System.Data.OracleClient
{
    /// <summary>A database error with the Oracle error number the callers test (1017, 12154, 3114).</summary>
    public sealed class OracleException : DbException
    {
        private readonly int m_code;

        internal OracleException(int code, string message, Exception inner)
            : base(code == 0 ? message : string.Format("ORA-{0:00000}: {1}", code, message), inner)
        {
            m_code = code;
        }

        /// <summary>The Oracle error number; 0 for a PostgreSQL error that has no Oracle counterpart here.</summary>
        public int Code
        {
            get { return m_code; }
        }

        /// <summary>
        /// A failed logon: a wrong user or password gives ORA-01017; a data source that names no reachable
        /// host or database (or is not host[:port]/database) gives ORA-12154.
        /// </summary>
        internal static OracleException FromOpen(Exception e)
        {
            PostgresException pg = e as PostgresException;
            if (pg != null && pg.SqlState.StartsWith("28"))
                return new OracleException(1017, "invalid username/password; logon denied", e);
            return new OracleException(12154, "TNS:could not resolve the connect identifier specified", e);
        }

        /// <summary>
        /// A failed statement: a lost connection (I/O failure, or the server ending the session) gives
        /// ORA-03114; any other PostgreSQL error keeps its own message.
        /// </summary>
        internal static OracleException FromExecute(NpgsqlException e)
        {
            PostgresException pg = e as PostgresException;
            if (pg == null || pg.SqlState.StartsWith("08") || pg.SqlState.StartsWith("57P0"))
                return NotConnected(e);
            return new OracleException(0, pg.SqlState + ": " + pg.MessageText, e);
        }

        internal static OracleException NotConnected(Exception e)
        {
            return new OracleException(3114, "not connected to ORACLE", e);
        }
    }
}
