/*
 * Queries the case book tree and plate runs through PSQDataAccess: each method sets the select
 * text, command type, parameters and target dataset, then calls GetDataSet or ExecuteScalar. List
 * queries return hex IDs and names in the NameId table of a NameIdDS. Root lookups turn a single
 * matching hex ID into a PyroGuid. HasCaseBookChildren combines two COUNT queries. One adapter and
 * one parameter collection serve every call on an instance, so each method clears the parameters,
 * and each GetDataSet caller also clears the table mappings, before setting its own.
 */
namespace DataExporter {
    using System.Data;
    using System.Data.Common;
    using System.Data.OracleClient;
    using System.Text;

    public class PlateRunDA : PSQDataAccess {
        public PlateRunDA() : base() { }

        /// <summary>
        /// Returns the case book whose DESCRIPTION equals the bound value, built from its hex ID,
        /// when exactly one row matches. Zero rows, several rows, or an OracleException caught by
        /// GetDataSet all give a default PyroGuid.
        /// </summary>
        public PyroGuid GetSQARootCaseBook() {

            NameIdDS nameIdDS = new NameIdDS();

            // Clearing first means only this query's mapping applies on the reused adapter, not
            // ones left by earlier calls.
            this.oracleDataAdapter.TableMappings.Clear();
            DataTableMapping oDataTableMapping = this.oracleDataAdapter.TableMappings.Add("CASE_BOOK", "NameId");
            oDataTableMapping.ColumnMappings.Add("CASE_BOOK_ID", "ID");
            oDataTableMapping.ColumnMappings.Add("Name", "NAME");

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");
            // RAWTOHEX returns the raw ID as a hex string; that string fills NameId.ID and is what
            // the PyroGuid string constructor receives.
            sb.Append("RAWTOHEX(CASE_BOOK_ID) AS CASE_BOOK_ID, ");
            sb.Append("NAME ");
            sb.Append("FROM ");
            sb.Append("CASE_BOOK ");
            sb.Append("WHERE ");
            sb.Append("DESCRIPTION=:DESCRIPTION");
            this.SelectString = sb.ToString();
            this.CmdType = CommandType.Text;
            this.SelectParameters.Clear();
            this.SelectParameters.Add("DESCRIPTION", "31"); //SQA_ROOT_FOLDER

            this.DataSet = nameIdDS;
            this.TableName = "CASE_BOOK";

            this.GetDataSet();
            if (nameIdDS.NameId.Rows.Count == 1) {
                string id = nameIdDS.NameId[0].ID;
                return new PyroGuid(id);
            }
            return new PyroGuid();
        }

        /// <summary>
        /// Same lookup as GetSQARootCaseBook with a different DESCRIPTION value; the same
        /// exactly-one-row rule decides between the found ID and a default PyroGuid.
        /// </summary>
        public PyroGuid GetSNPRootCaseBook() {

            NameIdDS nameIdDS = new NameIdDS();

            this.oracleDataAdapter.TableMappings.Clear();
            DataTableMapping oDataTableMapping = this.oracleDataAdapter.TableMappings.Add("CASE_BOOK", "NameId");
            oDataTableMapping.ColumnMappings.Add("CASE_BOOK_ID", "ID");
            oDataTableMapping.ColumnMappings.Add("Name", "NAME");

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");
            sb.Append("RAWTOHEX(CASE_BOOK_ID) AS CASE_BOOK_ID, ");
            sb.Append("NAME ");
            sb.Append("FROM ");
            sb.Append("CASE_BOOK ");
            sb.Append("WHERE ");
            sb.Append("DESCRIPTION=:DESCRIPTION");
            this.SelectString = sb.ToString();
            this.CmdType = CommandType.Text;
            this.SelectParameters.Clear();
            this.SelectParameters.Add("DESCRIPTION", "30");

            this.DataSet = nameIdDS;
            this.TableName = "CASE_BOOK";

            this.GetDataSet();
            if (nameIdDS.NameId.Rows.Count == 1) {
                string id = nameIdDS.NameId[0].ID;
                return new PyroGuid(id);
            }
            return new PyroGuid();
        }

        /// <summary>
        /// Lists the direct child case books of a parent, ordered by name; the dataset is returned
        /// even when it is empty or a database error was caught.
        /// </summary>
        public NameIdDS GetCaseBookChildrens(PyroGuid parent) {

            NameIdDS nameIdDS = new NameIdDS();

            this.oracleDataAdapter.TableMappings.Clear();
            DataTableMapping oDataTableMapping = this.oracleDataAdapter.TableMappings.Add("CASE_BOOK", "NameId");
            oDataTableMapping.ColumnMappings.Add("CASE_BOOK_ID", "ID");
            oDataTableMapping.ColumnMappings.Add("Name", "NAME");

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");
            sb.Append("RAWTOHEX(CASE_BOOK_ID) AS CASE_BOOK_ID, ");
            sb.Append("NAME ");
            sb.Append("FROM ");
            sb.Append("CASE_BOOK ");
            sb.Append("WHERE ");
            sb.Append("PARENT=:PARENT ");
            sb.Append("ORDER BY ");
            sb.Append("NAME");
            this.SelectString = sb.ToString();
            this.CmdType = CommandType.Text;
            this.SelectParameters.Clear();
            // The parent is bound as Guid.ToByteArray bytes and compared with the raw PARENT
            // column.
            this.SelectParameters.Add("PARENT", parent.guid.ToByteArray());

            this.DataSet = nameIdDS;
            this.TableName = "CASE_BOOK";

            this.GetDataSet();
            return nameIdDS;
        }

        /// <summary>
        /// Lists plate runs in one case book that have an intensity timestamp array and STATUS_TEMP
        /// 4. The run's hex ID maps to NameId.ID and its ID column maps to NameId.NAME.
        /// </summary>
        public NameIdDS GetAllAnalysedPlateRuns(PyroGuid case_book) {

            NameIdDS nameIdDS = new NameIdDS();

            this.oracleDataAdapter.TableMappings.Clear();
            DataTableMapping oDataTableMapping = this.oracleDataAdapter.TableMappings.Add("PLATE_RUN", "NameId");
            oDataTableMapping.ColumnMappings.Add("PLATE_RUN_ID", "ID");
            oDataTableMapping.ColumnMappings.Add("ID", "NAME");

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");
            sb.Append("RAWTOHEX(PLATE_RUN_ID) AS PLATE_RUN_ID, ");
            sb.Append("ID AS ID ");
            sb.Append("FROM ");
            sb.Append("PLATE_RUN  ");
            sb.Append("WHERE ");
            sb.Append("INTENSITY_TIMESTAMP_ARRAY IS NOT NULL ");
            sb.Append("AND STATUS_TEMP = 4 ");
            sb.Append("AND CASE_BOOK_ID = :CASE_BOOK_ID");
            this.SelectString = sb.ToString();
            this.CmdType = CommandType.Text;
            this.SelectParameters.Clear();
            this.SelectParameters.Add("CASE_BOOK_ID", case_book.guid.ToByteArray());

            this.DataSet = nameIdDS;
            this.TableName = "PLATE_RUN";

            this.GetDataSet();
            return nameIdDS;
        }

        /// <summary>
        /// True when the case book has at least one child case book, or else at least one plate
        /// run; the plate run count runs only when the child count is zero.
        /// </summary>
        public bool HasCaseBookChildren(PyroGuid case_book_id) {
            this.SelectString = "SELECT COUNT(*) FROM CASE_BOOK WHERE PARENT=:PARENT";
            this.CmdType = CommandType.Text;
            this.SelectParameters.Clear();
            this.SelectParameters.Add("PARENT", case_book_id.guid.ToByteArray());
            // ExecuteScalar moves the PARENT parameter into its own command, which leaves the
            // collection empty before the second query's parameter is added.
            int ret = this.ExecuteScalar();
            if (ret > 0)
                return true;

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");
            sb.Append("COUNT(*) ");
            sb.Append("FROM ");
            sb.Append("plate_run ");
            sb.Append("WHERE ");
            sb.Append("CASE_BOOK_ID = :CASE_BOOK_ID ");
            // CmdType is still Text from the first query, so only the text and the parameter
            // change here.
            this.SelectString = sb.ToString();
            this.SelectParameters.Clear();
            this.SelectParameters.Add("CASE_BOOK_ID", case_book_id.guid.ToByteArray());
            ret = this.ExecuteScalar();
            if (ret > 0)
                return true;

            return false;  
        }
    }
}
