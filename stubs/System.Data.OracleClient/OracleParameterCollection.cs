// Stands in for System.Data.OracleClient.OracleParameterCollection (stubs/System.Data.OracleClient, over Npgsql).
using System.Collections.Generic;

namespace System.Data.OracleClient
{
    /// <summary>The parameters of a command, or a free-standing list of them that a caller moves into one.</summary>
    public sealed class OracleParameterCollection
    {
        private readonly List<OracleParameter> m_parameters = new List<OracleParameter>();

        public int Count
        {
            get { return m_parameters.Count; }
        }

        public OracleParameter this[int index]
        {
            get { return m_parameters[index]; }
        }

        /// <summary>
        /// This stub adds any parameter, including null or one already held by another collection;
        /// System.Data.OracleClient throws on both.
        /// </summary>
        public OracleParameter Add(OracleParameter parameter)
        {
            m_parameters.Add(parameter);
            return parameter;
        }

        public OracleParameter Add(string parameterName, object value)
        {
            return Add(new OracleParameter(parameterName, value));
        }

        public OracleParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OracleParameter(parameterName, value));
        }

        public void RemoveAt(int index)
        {
            m_parameters.RemoveAt(index);
        }

        public void Clear()
        {
            m_parameters.Clear();
        }

        internal IEnumerable<OracleParameter> Items
        {
            get { return m_parameters; }
        }
    }
}
