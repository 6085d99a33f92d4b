// Stand-in for System.Data.OleDb's command and reader (see OleDbConnection.cs): runs the program's SQL
// on SQLite, and the SELECT … INTO [Excel 8.0;Database=F].[T] / [TEXT;Database=D].[F] statements of the
// export by running the SELECT and writing its result as an .xls workbook or a CSV file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        /// <summary>Values bind by position to the ? marks of the command text.</summary>
        public void AddWithValue(string parameterName, object value)
        {
            // Nothing is returned here, while the library's AddWithValue returns the added
            // OleDbParameter.
            Values.Add(value ?? DBNull.Value);
        }
    }

    public class OleDbCommand : IDisposable
    {
        private static readonly Regex SelectInto = new Regex(
            @"^\s*SELECT\s+(.*)\s+INTO\s+\[(Excel [0-9.]+|TEXT);Database=([^\]]*)\]\.\[([^\]]*)\]\s*(FROM.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex SelectAll = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+\[([^\]]*)\]\s*$", RegexOptions.IgnoreCase);

        public OleDbCommand() { }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        private SqliteCommand ToSqlite(string sql)
        {
            SqliteCommand cmd = new SqliteCommand(sql, Connection.Sqlite);
            foreach (object value in Parameters.Values)
                cmd.Parameters.Add(new SqliteParameter { Value = value });
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            Match into = SelectInto.Match(CommandText);
            if (!into.Success)
                using (SqliteCommand cmd = ToSqlite(CommandText))
                    return cmd.ExecuteNonQuery();

            DataTable result = new DataTable();
            using (SqliteCommand cmd = ToSqlite("SELECT " + into.Groups[1].Value + " " + into.Groups[5].Value))
            using (SqliteDataReader reader = cmd.ExecuteReader())
                result.Load(reader);
            string target = OleDbConnection.ToLocalPath(into.Groups[3].Value);
            if (into.Groups[2].Value.StartsWith("Excel", StringComparison.OrdinalIgnoreCase))
                ExcelFile.Write(target, into.Groups[4].Value, result);
            else
                CsvFile.Write(Path.Combine(target, into.Groups[4].Value), result);
            return result.Rows.Count;
        }

        public OleDbDataReader ExecuteReader()
        {
            if (Connection.Kind == "")
                return new OleDbDataReader(ToSqlite(CommandText).ExecuteReader());

            Match all = SelectAll.Match(CommandText);
            if (!all.Success)
                throw new OleDbException("Only SELECT * FROM [table] is supported here: " + CommandText);
            DataTable table = Connection.Kind == "Excel"
                ? ExcelFile.Read(Connection.DataSource, all.Groups[1].Value.TrimEnd('$', '\''))
                : CsvFile.Read(Path.Combine(Connection.DataSource, all.Groups[1].Value));
            return new OleDbDataReader(table.CreateDataReader());
        }

        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly IDataReader inner;

        internal OleDbDataReader(IDataReader inner)
        {
            this.inner = inner;
        }

        public int FieldCount { get { return inner.FieldCount; } }
        public object this[int i] { get { return inner[i]; } }
        public object this[string name] { get { return inner[name]; } }
        public bool Read() { return inner.Read(); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
    }
}
