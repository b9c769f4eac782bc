// Stands in for System.Data.OracleClient.OracleNumber (stubs/System.Data.OracleClient, over Npgsql).
using System.Data.SqlTypes;

namespace System.Data.OracleClient
{
    /// <summary>A numeric result of OracleCommand.ExecuteOracleScalar; the default value is null.</summary>
    public struct OracleNumber
    {
        private readonly decimal m_value;
        private readonly bool m_hasValue;

        internal OracleNumber(decimal value)
        {
            m_value = value;
            m_hasValue = true;
        }

        /// <summary>The number; reading it from a null OracleNumber throws.</summary>
        public decimal Value
        {
            get
            {
                if (!m_hasValue)
                    throw new SqlNullValueException();
                return m_value;
            }
        }
    }
}
