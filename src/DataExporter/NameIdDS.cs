using System;
using System.Collections;
using System.Data;

namespace DataExporter
{
    /// <summary>
    /// Typed DataSet of id and name pairs, one table "NameId": the case books (folders) and plate
    /// runs that PlateRunDA reads. ID holds the RAWTOHEX text of the key, NAME the shown name.
    /// </summary>
    public class NameIdDS : DataSet
    {
        private NameIdDataTable nameId;

        public NameIdDS()
        {
            this.DataSetName = "NameIdDS";
            nameId = new NameIdDataTable();
            this.Tables.Add(nameId);
        }

        public NameIdDataTable NameId
        {
            get { return nameId; }
        }

        /// <summary>
        /// The rows of the table, enumerable and indexed as NameIdRow.
        /// </summary>
        public class NameIdDataTable : DataTable, IEnumerable
        {
            public NameIdDataTable() : base("NameId")
            {
                this.Columns.Add("ID", typeof(string));
                this.Columns.Add("NAME", typeof(string));
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public NameIdRow this[int index]
            {
                get { return (NameIdRow)this.Rows[index]; }
            }

            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(NameIdRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new NameIdRow(builder);
            }
        }

        public class NameIdRow : DataRow
        {
            internal NameIdRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ID
            {
                get { return (string)this["ID"]; }
                set { this["ID"] = value; }
            }

            public string NAME
            {
                get { return (string)this["NAME"]; }
                set { this["NAME"] = value; }
            }
        }
    }
}
