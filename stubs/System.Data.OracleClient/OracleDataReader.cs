// Stands in for System.Data.OracleClient.OracleDataReader (stubs/System.Data.OracleClient, over Npgsql).
using Npgsql;

namespace System.Data.OracleClient
{
    /// <summary>The rows of a query, read forward.</summary>
    public sealed class OracleDataReader
    {
        private readonly NpgsqlDataReader m_reader;

        internal OracleDataReader(NpgsqlDataReader reader)
        {
            m_reader = reader;
        }

        public int FieldCount
        {
            get { return m_reader.FieldCount; }
        }

        public object this[string name]
        {
            get { return m_reader[name]; }
        }

        public bool Read()
        {
            try
            {
                return m_reader.Read();
            }
            catch (NpgsqlException e)
            {
                throw OracleException.FromExecute(e);
            }
        }

        /// <summary>
        /// The column's name as Oracle gives it: PostgreSQL folds unquoted names to lower case, Oracle to
        /// upper case, so an all lower-case name comes back in upper case.
        /// </summary>
        public string GetName(int i)
        {
            string name = m_reader.GetName(i);
            return name == name.ToLowerInvariant() ? name.ToUpperInvariant() : name;
        }

        public string GetString(int i)
        {
            return m_reader.GetString(i);
        }

        public void Close()
        {
            m_reader.Close();
        }

        internal Type GetFieldType(int i)
        {
            return m_reader.GetFieldType(i);
        }

        internal object GetValue(int i)
        {
            return m_reader.GetValue(i);
        }
    }
}
