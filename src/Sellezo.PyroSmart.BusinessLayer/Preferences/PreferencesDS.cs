/*
 * Builds the DataSet and its single table in code rather than from a schema. The constructor adds
 * one InstrumentPreferencesDataTable, whose own constructor creates four columns in a fixed order,
 * and the table's NewRowFromBuilder override makes every new row an InstrumentPreferencesRow. The
 * table indexer and AddInstrumentPreferencesRow rely on that when they cast rows, and the row
 * properties read and write the columns by name.
 */
using System;
using System.Data;

namespace Sellezo.PyroSmart.BusinessLayer.Preferences
{
    /// <summary>
    /// Typed DataSet of Preferences.xml: one table, InstrumentPreferences, of the instruments the
    /// user works with (Name, SerialNumber, Url and the system type as a number).
    /// </summary>
    public class PreferencesDS : DataSet
    {
        private readonly InstrumentPreferencesDataTable m_InstrumentPreferences = new InstrumentPreferencesDataTable();

        public PreferencesDS()
        {
            DataSetName = "PreferencesDS";
            // Adding the table to Tables makes it part of the DataSet, so the DataSet's XML
            // reading and writing include it.
            Tables.Add(m_InstrumentPreferences);
        }

        public InstrumentPreferencesDataTable InstrumentPreferences
        {
            get { return m_InstrumentPreferences; }
        }

        public class InstrumentPreferencesDataTable : DataTable
        {
            public InstrumentPreferencesDataTable()
                : base("InstrumentPreferences")
            {
                Columns.Add("Name", typeof(string));
                Columns.Add("SerialNumber", typeof(string));
                Columns.Add("Url", typeof(string));
                Columns.Add("Type", typeof(int));
            }

            public InstrumentPreferencesRow this[int index]
            {
                get { return (InstrumentPreferencesRow)Rows[index]; }
            }

            public InstrumentPreferencesRow AddInstrumentPreferencesRow(string Name, string SerialNumber, string Url, int Type)
            {
                InstrumentPreferencesRow row = (InstrumentPreferencesRow)NewRow();
                // ItemArray fills columns by position, so the values must stay in the column order
                // Name, SerialNumber, Url, Type.
                row.ItemArray = new object[] { Name, SerialNumber, Url, Type };
                Rows.Add(row);
                return row;
            }

            protected override Type GetRowType()
            {
                return typeof(InstrumentPreferencesRow);
            }

            /// <summary>
            /// NewRow calls this, and it is what makes the casts to InstrumentPreferencesRow hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InstrumentPreferencesRow(builder);
            }
        }

        public class InstrumentPreferencesRow : DataRow
        {
            internal InstrumentPreferencesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Name
            {
                // A null (DBNull) field makes this cast throw InvalidCastException; the other
                // getters, including Type's int cast, do the same.
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public string SerialNumber
            {
                get { return (string)this["SerialNumber"]; }
                set { this["SerialNumber"] = value; }
            }

            public string Url
            {
                get { return (string)this["Url"]; }
                set { this["Url"] = value; }
            }

            public int Type
            {
                get { return (int)this["Type"]; }
                set { this["Type"] = value; }
            }
        }
    }
}
