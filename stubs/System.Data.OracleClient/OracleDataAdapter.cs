// Stands in for System.Data.OracleClient.OracleDataAdapter (stubs/System.Data.OracleClient, over Npgsql).
using System.Data.Common;

namespace System.Data.OracleClient
{
    /// <summary>Fills a DataSet from SelectCommand through TableMappings.</summary>
    public sealed class OracleDataAdapter
    {
        private readonly DataTableMappingCollection m_tableMappings = new DataTableMappingCollection();

        public OracleCommand SelectCommand { get; set; }

        public DataTableMappingCollection TableMappings
        {
            get { return m_tableMappings; }
        }

        /// <summary>
        /// Runs SelectCommand and adds its rows, as unchanged rows, to the table that TableMappings maps
        /// srcTable to, each column under its mapped name (or its own); missing tables and columns are
        /// added. Returns the number of rows added.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            OracleDataReader reader = SelectCommand.ExecuteReader();
            try
            {
                DataTableMapping tableMapping = DataTableMappingCollection.GetTableMappingBySchemaAction(
                    m_tableMappings, srcTable, srcTable, MissingMappingAction.Passthrough);
                DataTable table = tableMapping.GetDataTableBySchemaAction(dataSet, MissingSchemaAction.Add);
                DataColumn[] columns = new DataColumn[reader.FieldCount];
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i] = tableMapping.GetColumnMappingBySchemaAction(reader.GetName(i), MissingMappingAction.Passthrough)
                        .GetDataColumnBySchemaAction(table, reader.GetFieldType(i), MissingSchemaAction.Add);
                }
                int rows = 0;
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < columns.Length; i++)
                        row[columns[i]] = reader.GetValue(i);
                    table.Rows.Add(row);
                    row.AcceptChanges();
                    rows++;
                }
                return rows;
            }
            finally
            {
                reader.Close();
            }
        }
    }
}
