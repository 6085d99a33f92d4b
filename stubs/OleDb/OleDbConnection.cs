// Stand-in for Microsoft's Jet/ACE OLE DB provider (System.Data.OleDb), which does not exist off Windows.
// Only the members that the program calls. The Access database named by Data Source is a SQLite file
// (Mono.Data.Sqlite), created from the .sql script of the same name in the program folder when it is
// missing. "Excel 8.0" / "Excel 12.0" connections read a workbook with NPOI; "Text" connections read
// the CSV files of the folder named by Data Source.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        private readonly Dictionary<string, string> parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal SqliteConnection Sqlite;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(CDblFunction));
        }

        public OleDbConnection(string connectionString)
        {
            foreach (Match m in Regex.Matches(connectionString, "\\s*([^=;]+)=(\"[^\"]*\"|'[^']*'|[^;]*);?"))
                parts[m.Groups[1].Value.Trim()] = m.Groups[2].Value.Trim('"', '\'');
        }

        internal string DataSource { get { return ToLocalPath(parts["Data Source"]); } }

        /// <summary>"Excel", "Text" or "" for the program database.</summary>
        internal string Kind
        {
            get
            {
                string ext;
                parts.TryGetValue("Extended Properties", out ext);
                if (ext == null) return "";
                if (ext.StartsWith("Excel", StringComparison.OrdinalIgnoreCase)) return "Excel";
                if (ext.StartsWith("Text", StringComparison.OrdinalIgnoreCase)) return "Text";
                return "";
            }
        }

        internal static string ToLocalPath(string path)
        {
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            return path.Replace("|DataDirectory|", dir + "\\").Replace('\\', Path.DirectorySeparatorChar);
        }

        public void Open()
        {
            if (Kind != "")
            {
                if (!File.Exists(DataSource) && !Directory.Exists(DataSource))
                    throw new OleDbException("Could not find file '" + DataSource + "'.");
                return;
            }
            string file = DataSource;
            bool create = !File.Exists(file);
            Sqlite = new SqliteConnection("Data Source=" + file + ";Version=3");
            Sqlite.Open();
            if (create)
            {
                string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileNameWithoutExtension(file) + ".sql");
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(script), Sqlite))
                    cmd.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            if (Sqlite != null) Sqlite.Dispose();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>Lists the sheets of a workbook as NAME$ in TABLE_NAME (column 2).</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new DataTable("Tables");
            foreach (string c in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" })
                table.Columns.Add(c);
            foreach (string sheet in ExcelFile.SheetNames(DataSource))
                table.Rows.Add(null, null, sheet + "$", "TABLE");
            return table;
        }
    }

    public class OleDbException : Exception
    {
        public OleDbException(string message) : base(message) { }
    }

    [SqliteFunction(Name = "CDbl", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CDblFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return args[0] == null || args[0] is DBNull ? (object)DBNull.Value : Convert.ToDouble(args[0], System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
