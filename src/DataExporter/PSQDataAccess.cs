/*
 * Wraps an OracleDataAdapter so subclasses can describe a query and then run it with GetDataSet or
 * ExecuteScalar. A subclass sets the SQL text, command type, select parameters, target DataSet and
 * table name before the run. Both run methods build a fresh select command on the shared
 * PSQDataExporter.DBConnection and move the pending select parameters into it, so these properties
 * must be set again before each run. AnalysisResultDA follows that order to load SQA analysis
 * result XML for one sample run. The generated Resources class looks up localized strings through
 * one lazily created, cached ResourceManager.
 */
namespace DataExporter {
    using System;
    using System.Text;
    using System.Data;
    using System.Data.OracleClient;
    using System.Windows.Forms;
    using DataExporter;

    /// <summary>
    /// Holds per-query state between the protected setters and the run methods; the insert, update
    /// and delete strings and parameters are only stored here, and neither run method reads them.
    /// </summary>
    public abstract class PSQDataAccess {
        private string selectString;
        private string insertString;
        private string updateString;
        private string deleteString;
        private CommandType cmdType;
        /// <summary>
        /// Protected so subclasses can configure TableMappings before GetDataSet fills the DataSet;
        /// one adapter is created per instance and reused by every query on it.
        /// </summary>
        protected OracleDataAdapter oracleDataAdapter;
        private DataSet dataSet;
        private string tableName;

        /// <summary>
        /// Pending values for the next run: both run methods drain the select collection into the
        /// new command, so it is empty after a run.
        /// </summary>
        private OracleParameterCollection selectParameters;
        private OracleParameterCollection insertParameters;
        private OracleParameterCollection updateParameters;
        private OracleParameterCollection deleteParameters;

        public PSQDataAccess() {
            oracleDataAdapter = new OracleDataAdapter();
        }

        /// <summary>
        /// Runs SelectString as a command expected to return one numeric value, such as COUNT(*),
        /// and returns it as an int. The result is cast to OracleNumber, so a first column of
        /// another Oracle type fails with an invalid cast. Its decimal Value goes through
        /// Convert.ToInt32, which rounds it and throws OverflowException outside the int range.
        /// </summary>
        public int ExecuteScalar() {

            // A new command is created on every call, so parameters bound by an earlier call do
            // not stay on the adapter's select command.
            oracleDataAdapter.SelectCommand = PSQDataExporter.DBConnection.CreateCommand();
            oracleDataAdapter.SelectCommand.CommandText = selectString;
            oracleDataAdapter.SelectCommand.CommandType = cmdType;
            oracleDataAdapter.SelectCommand.Transaction = null;
            if (selectParameters != null) {
                // Each parameter is removed from selectParameters before being added, because an
                // OracleParameter can belong to only one parameter collection at a time. Index 0
                // is taken each time because removal shifts the rest down, which keeps the
                // original binding order.
                while (selectParameters.Count > 0) {
                    OracleParameter param = selectParameters[0];
                    selectParameters.RemoveAt(0);
                    oracleDataAdapter.SelectCommand.Parameters.Add(param);
                }
            }
            if (PSQDataExporter.DBConnection.State == ConnectionState.Closed) {
                MessageBox.Show("No database connection");                
            }
            int n = 0;
            n = Convert.ToInt32(((OracleNumber)oracleDataAdapter.SelectCommand.ExecuteOracleScalar()).Value);
            return n;
        }


        /// <summary>
        /// Fills DataSet from SelectString under TableName through the adapter's TableMappings and
        /// returns the row count that Fill reports. An OracleException is caught, reported in a
        /// message box chosen by its error code, and turned into a return of 0. Any other exception
        /// reaches the caller.
        /// </summary>
        protected int GetDataSet() {
            try {

                oracleDataAdapter.SelectCommand = PSQDataExporter.DBConnection.CreateCommand();
                oracleDataAdapter.SelectCommand.CommandText = selectString;
                oracleDataAdapter.SelectCommand.CommandType = cmdType;
                oracleDataAdapter.SelectCommand.Parameters.Clear();
                // selectParameters must be non-null here; derived classes meet this by calling
                // SelectParameters.Clear() first, whose getter creates the collection.
                while (selectParameters.Count > 0) {
                    OracleParameter param = selectParameters[0];
                    selectParameters.RemoveAt(0);
                    oracleDataAdapter.SelectCommand.Parameters.Add(param);
                }
                // The name passed to Fill is the source table name that TableMappings is matched
                // against; with no mapping for it, a DataSet table of that same name is used.
                return oracleDataAdapter.Fill(dataSet, tableName);
            }
            catch(OracleException e) {
                // Only the Oracle error code selects the message text; the exception's own message
                // is not shown.
                if (e.Code == 12154) {
                    MessageBox.Show("Failed to get dataset");
                }
                else if (e.Code == 3114) {
                    MessageBox.Show("No connection to database");
                }
                else {
                    MessageBox.Show("Unknown database error");
                }
                return 0;
            }
        }

        /// <summary>
        /// Each parameter collection getter creates an empty collection on first read, so callers
        /// can call Clear or Add without a null check; the setter can still store null.
        /// </summary>
        protected OracleParameterCollection InsertParameters {
            get {
                if (insertParameters == null) {
                    insertParameters = new OracleParameterCollection();
                }
                return insertParameters;
            }
            set {
                insertParameters = value;
            }
        }

        protected string InsertString {
            get {
                return insertString;
            }
            set {
                insertString = value;
            }
        }

        protected OracleParameterCollection SelectParameters {
            get {
                if (selectParameters == null) {
                    selectParameters = new OracleParameterCollection();
                }
                return selectParameters;
            }
            set {
                selectParameters = value;
            }
        }

        protected string SelectString {
            get {
                return selectString;
            }
            set {
                selectString = value;
            }
        }

        protected string UpdateString {
            get {
                return updateString;
            }
            set {
                updateString = value;
            }
        }

        protected OracleParameterCollection UpdateParameters {
            get {
                if (updateParameters == null) {
                    updateParameters = new OracleParameterCollection();
                }
                return updateParameters;
            }
            set {
                updateParameters = value;
            }
        }

        protected string DeleteString {
            get {
                return deleteString;
            }
            set {
                deleteString = value;
            }
        }

        protected OracleParameterCollection DeleteParameters {
            get {
                if (deleteParameters == null) {
                    deleteParameters = new OracleParameterCollection();
                }
                return deleteParameters;
            }
            set {
                deleteParameters = value;
            }
        }

        protected CommandType CmdType {
            get {
                return cmdType;
            }
            set {
                cmdType = value;
            }
        }

        /// <summary>
        /// DataSet and TableName are the target of GetDataSet's Fill and are not reset after a run,
        /// so each query sets them again.
        /// </summary>
        protected DataSet DataSet {
            get {
                return dataSet;
            }
            set {
                dataSet = value;
            }
        }

        protected string TableName {
            get {
                return tableName;
            }
            set {
                tableName = value;
            }
        }
    }
}
namespace DataExporter {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.OracleClient;
    using System.Text;

    /// <summary>
    /// Loads SQA analysis results for a sample run into a typed AnalysisResultDS.
    /// </summary>
    public class AnalysisResultDA : PSQDataAccess {
        public AnalysisResultDA() : base() {} 

        /// <summary>
        /// Returns ANALYSIS_RESULT rows for the given sample run whose analysis method ID starts
        /// with SQA_2, highest IDX first, or null when no rows were loaded. The return value of
        /// GetDataSet is ignored; the typed table's row count decides the result.
        /// </summary>
        public AnalysisResultDS GetSQAAnalysisResult(PyroGuid sample_run_id) {
            AnalysisResultDS result_ds = new AnalysisResultDS();
            // Sends the query's OUT_XML column into the typed table's RESULT_XML column; IDX has
            // no column mapping and keeps its name.
            DataTableMapping oDataTableMapping = oracleDataAdapter.TableMappings.Add("ANALYSIS_RESULT", "ANALYSIS_RESULT");
            oDataTableMapping.ColumnMappings.Add("OUT_XML", "RESULT_XML");
            
            //create select stmt
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");
            sb.Append("(AR.OUT_XML) AS OUT_XML, ");
            sb.Append("AR.IDX AS IDX ");
            sb.Append("FROM ");
            sb.Append("ANALYSIS_RESULT AR, ");
            sb.Append("ANALYSIS_METHOD AM ");
            sb.Append("WHERE ");
            sb.Append("AM.ID LIKE 'SQA_2%' ");
            sb.Append("AND AR.ANALYSIS_METHOD_ID = AM.ANALYSIS_METHOD_ID ");
            // The run ID is bound as the raw bytes from Guid.ToByteArray, not as a string.
            sb.Append("AND AR.SAMPLE_RUN_ID = :SAMPLE_RUN_GUID ");
            sb.Append("ORDER BY AR.IDX DESC");
            this.SelectString= sb.ToString();
            this.CmdType = CommandType.Text;
            // Clear drops any leftover parameters before the single GUID parameter is added;
            // GetDataSet then moves it onto the command.
            this.SelectParameters.Clear();
            this.SelectParameters.Add("SAMPLE_RUN_GUID", sample_run_id.guid.ToByteArray());
            this.DataSet = result_ds;
            this.TableName = "ANALYSIS_RESULT";

            this.GetDataSet();

            if (result_ds.ANALYSIS_RESULT.Rows.Count > 0) {
                return result_ds;
            }
            return null;
        }
        
    }

}
namespace DataExporter.Properties {
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Created on first access to ResourceManager and reused after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null unless Culture is set; a null culture makes GetString use the current thread's
        /// CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // No lock is taken, so concurrent first reads may each build a manager for the
                // same base name and assembly; the last one stored is kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DataExporter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each string property looks up its key on every read, honouring Culture; GetString
        /// returns null when the key is absent.
        /// </summary>
        internal static string ChangelogMessageWhenConverted {
            get {
                return ResourceManager.GetString("ChangelogMessageWhenConverted", resourceCulture);
            }
        }
        
        internal static string RunNoteRemark {
            get {
                return ResourceManager.GetString("RunNoteRemark", resourceCulture);
            }
        }
    }
}
