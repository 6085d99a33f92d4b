/*
 * Moves table contents between the database behind the OleDb connection string in the settings and
 * the tables of DORDANORDataSet. Each adapter passes its table name and key columns to
 * TableAdapterBase. FillTable reads the whole table ordered by those keys. UpdateTable sends the
 * pending deletes, updates and inserts with positional ? parameters, then accepts those rows.
 * Every call opens its own connection and closes it before returning, and ClassTableAdapter and
 * UnitTableAdapter only read.
 */
namespace DORDANOR.DORDANORDataSetTableAdapters {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Linq;

    /// <summary>
    /// What every table adapter of the program database shares: Fill reads the whole table, Update
    /// writes the deleted, changed and added rows with ? parameters and accepts them.
    /// </summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TableAdapterBase : global::System.ComponentModel.Component {
        private readonly string tableName;
        /// <summary>
        /// Key column names, used for ORDER BY in FillTable and for the WHERE clause in
        /// UpdateTable; they have to name the same columns as the DataTable's primary key.
        /// </summary>
        private readonly string[] keys;

        protected TableAdapterBase(string tableName, params string[] keys) {
            this.tableName = tableName;
            this.keys = keys;
            // By default each Fill starts from an empty table.
            this.ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// Opens a new connection; callers dispose it with using.
        /// </summary>
        private static OleDbConnection Connect() {
            OleDbConnection connection = new OleDbConnection(global::DORDANOR.Properties.Settings.Default.DORDANORConnectionString);
            connection.Open();
            return connection;
        }

        protected int FillTable(DataTable dataTable) {
            if (this.ClearBeforeFill) {
                // Clear also throws away any pending, unsaved changes in the table.
                dataTable.Clear();
            }
            int count = 0;
            using (OleDbConnection connection = Connect())
            using (OleDbDataReader reader = new OleDbCommand("SELECT * FROM [" + tableName + "] ORDER BY " + string.Join(", ", keys.Select(k => "[" + k + "]")), connection).ExecuteReader()) {
                while (reader.Read()) {
                    // Values are taken by the DataTable's column names, so the query's column
                    // order does not matter, but a DataTable column missing from the database
                    // table makes the reader lookup throw.
                    object[] values = new object[dataTable.Columns.Count];
                    for (int i = 0; i < values.Length; i++) {
                        values[i] = reader[dataTable.Columns[i].ColumnName];
                    }
                    // Loaded rows come in unchanged, so a row-changed handler that saves finds nothing to write.
                    dataTable.LoadDataRow(values, LoadOption.OverwriteChanges);
                    count++;
                }
            }
            // Number of rows read.
            return count;
        }

        protected int UpdateTable(DataTable dataTable) {
            // Deleted rows have no current values, which is why their keys are read from the
            // Original version below.
            DataRow[] deleted = dataTable.Select(null, null, DataViewRowState.Deleted);
            DataRow[] modified = dataTable.Select(null, null, DataViewRowState.ModifiedCurrent);
            DataRow[] added = dataTable.Select(null, null, DataViewRowState.Added);
            // With nothing pending, no connection is opened and 0 is returned.
            if (deleted.Length + modified.Length + added.Length == 0) {
                return 0;
            }
            List<string> columns = dataTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            // For Face this gives " WHERE [ScaleID] = ? AND [KeyID] = ? AND [PageID] = ?".
            string where = " WHERE " + string.Join(" AND ", keys.Select(k => "[" + k + "] = ?"));
            using (OleDbConnection connection = Connect()) {
                // Deletes go first, so a row deleted and re-added with the same key can be
                // inserted afterwards without a key clash.
                foreach (DataRow row in deleted) {
                    Execute(connection, "DELETE FROM [" + tableName + "]" + where, keys.Select(k => row[k, DataRowVersion.Original]));
                }
                foreach (DataRow row in modified) {
                    // Every column, keys included, is set to its current value while the row is
                    // matched by its original keys, so a changed key is written too. The SET
                    // values are added before the WHERE values because OleDb binds ? by position.
                    Execute(connection, "UPDATE [" + tableName + "] SET " + string.Join(", ", columns.Select(c => "[" + c + "] = ?")) + where,
                        columns.Select(c => row[c]).Concat(keys.Select(k => row[k, DataRowVersion.Original])));
                }
                foreach (DataRow row in added) {
                    // Every column is inserted, including an auto-numbered ID, using the number
                    // the DataTable gave it.
                    Execute(connection, "INSERT INTO [" + tableName + "] (" + string.Join(", ", columns.Select(c => "[" + c + "]")) + ") VALUES (" + string.Join(", ", columns.Select(c => "?")) + ")",
                        columns.Select(c => row[c]));
                }
            }
            // Rows are accepted only after all statements have run. If one throws, none is
            // accepted and every row stays pending, while statements already executed are not
            // undone here. Accepting a deleted row removes it from the table.
            foreach (DataRow row in deleted.Concat(modified).Concat(added)) {
                row.AcceptChanges();
            }
            // Number of rows written.
            return deleted.Length + modified.Length + added.Length;
        }

        /// <summary>
        /// All parameters are named "?", so only their order ties them to the placeholders;
        /// AddWithValue takes each parameter's type from its value.
        /// </summary>
        private static void Execute(OleDbConnection connection, string sql, IEnumerable<object> values) {
            OleDbCommand command = new OleDbCommand(sql, connection);
            foreach (object value in values) {
                command.Parameters.AddWithValue("?", value);
            }
            command.ExecuteNonQuery();
        }
    }

    public partial class PLUTableAdapter : TableAdapterBase {
        public PLUTableAdapter() : base("PLU", "PLUID") { }
        public virtual int Fill(DORDANORDataSet.PLUDataTable dataTable) { return FillTable(dataTable); }
        public virtual int Update(DORDANORDataSet.PLUDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class ClassTableAdapter : TableAdapterBase {
        public ClassTableAdapter() : base("Class", "ClassID") { }
        public virtual int Fill(DORDANORDataSet.ClassDataTable dataTable) { return FillTable(dataTable); }
    }

    public partial class UnitTableAdapter : TableAdapterBase {
        public UnitTableAdapter() : base("Unit", "UnitID") { }
        public virtual int Fill(DORDANORDataSet.UnitDataTable dataTable) { return FillTable(dataTable); }
    }

    public partial class FaceListTableAdapter : TableAdapterBase {
        public FaceListTableAdapter() : base("FaceList", "ScaleID") { }
        public virtual int Fill(DORDANORDataSet.FaceListDataTable dataTable) { return FillTable(dataTable); }
        public virtual int Update(DORDANORDataSet.FaceListDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class FaceTableAdapter : TableAdapterBase {
        /// <summary>
        /// The three keys match the Face table's composite primary key.
        /// </summary>
        public FaceTableAdapter() : base("Face", "ScaleID", "KeyID", "PageID") { }
        public virtual int Fill(DORDANORDataSet.FaceDataTable dataTable) { return FillTable(dataTable); }
        public virtual int Update(DORDANORDataSet.FaceDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class ExcelTableAdapter : TableAdapterBase {
        /// <summary>
        /// Excel and ExcelDefault use their auto-numbered ID as the key.
        /// </summary>
        public ExcelTableAdapter() : base("Excel", "ID") { }
        public virtual int Fill(DORDANORDataSet.ExcelDataTable dataTable) { return FillTable(dataTable); }
        public virtual int Update(DORDANORDataSet.ExcelDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class ExcelDefaultTableAdapter : TableAdapterBase {
        public ExcelDefaultTableAdapter() : base("ExcelDefault", "ID") { }
        public virtual int Fill(DORDANORDataSet.ExcelDefaultDataTable dataTable) { return FillTable(dataTable); }
        public virtual int Update(DORDANORDataSet.ExcelDefaultDataTable dataTable) { return UpdateTable(dataTable); }
    }
}
