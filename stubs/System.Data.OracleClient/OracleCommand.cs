// Stands in for System.Data.OracleClient.OracleCommand (stubs/System.Data.OracleClient, over Npgsql).
using System.Text;
using Npgsql;

namespace System.Data.OracleClient
{
    /// <summary>
    /// An SQL statement run on an OracleConnection. The SQL is handed to PostgreSQL as written, but for
    /// Oracle's ":name" bind markers, which become "@name", and the words PostgreSQL reserves while
    /// Oracle lets them stand as names (the alias DO; SYSTEM_USER from PostgreSQL 16 on), which are quoted.
    /// </summary>
    public sealed class OracleCommand
    {
        private static readonly string[] s_reservedInPostgreSql = { "DO", "SYSTEM_USER" };

        private readonly OracleConnection m_connection;
        private readonly OracleParameterCollection m_parameters = new OracleParameterCollection();

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            CommandType = CommandType.Text;
            m_connection = connection;
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        /// <summary>Statements run outside any transaction; only null is set.</summary>
        public IDbTransaction Transaction { get; set; }

        public OracleParameterCollection Parameters
        {
            get { return m_parameters; }
        }

        public OracleDataReader ExecuteReader()
        {
            return new OracleDataReader(Run(command => command.ExecuteReader()));
        }

        /// <summary>
        /// The first column of the first row: a number comes as an OracleNumber (null when the value is
        /// null or there is no row), anything else as it is.
        /// </summary>
        public object ExecuteOracleScalar()
        {
            object value = Run(command => command.ExecuteScalar());
            if (value == null || value is DBNull)
                return new OracleNumber();
            TypeCode type = Type.GetTypeCode(value.GetType());
            if (type >= TypeCode.SByte && type <= TypeCode.Decimal)
                return new OracleNumber(Convert.ToDecimal(value));
            return value;
        }

        /// <summary>Runs the translated statement with the parameters bound; errors come as OracleException.</summary>
        private T Run<T>(Func<NpgsqlCommand, T> execute)
        {
            NpgsqlCommand command = new NpgsqlCommand(ToPostgreSql(CommandText), m_connection.Connection);
            command.CommandType = CommandType;
            foreach (OracleParameter parameter in m_parameters.Items)
                command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value ?? DBNull.Value);
            try
            {
                return execute(command);
            }
            catch (NpgsqlException e)
            {
                throw OracleException.FromExecute(e);
            }
        }

        private static string ToPostgreSql(string sql)
        {
            StringBuilder result = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    // A literal or quoted name goes over unchanged.
                    int end = sql.IndexOf(c, i + 1);
                    end = end < 0 ? sql.Length : end + 1;
                    result.Append(sql, i, end - i);
                    i = end;
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '$' || sql[i] == '#'))
                        i++;
                    string word = sql.Substring(start, i - start);
                    bool reserved = Array.IndexOf(s_reservedInPostgreSql, word.ToUpperInvariant()) >= 0;
                    result.Append(reserved ? "\"" + word.ToLowerInvariant() + "\"" : word);
                }
                else
                {
                    result.Append(c == ':' && i + 1 < sql.Length && char.IsLetter(sql[i + 1]) ? '@' : c);
                    i++;
                }
            }
            return result.ToString();
        }
    }
}
