// Stands in for System.Data.OracleClient.OracleParameter (stubs/System.Data.OracleClient, over Npgsql).
namespace System.Data.OracleClient
{
    /// <summary>A named value bound to a ":name" marker of a command's SQL.</summary>
    public sealed class OracleParameter
    {
        internal OracleParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        internal string ParameterName { get; private set; }

        internal object Value { get; private set; }
    }
}
