// Part of the OLE DB stand-in (see OleDbConnection.cs): the Jet Text driver's reading and writing of
// comma-separated files. Rows are read with no header row (HDR=NO); quoted fields may hold commas,
// doubled quotes and line breaks; empty fields are DBNull.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Data.OleDb
{
    internal static class CsvFile
    {
        public static DataTable Read(string path)
        {
            string text = File.ReadAllText(path);
            DataTable table = new DataTable(Path.GetFileName(path));
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i <= text.Length; i++)
            {
                char c = i < text.Length ? text[i] : '\n';
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else field.Append(c);
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { fields.Add(field.ToString()); field.Clear(); }
                else if (c == '\n')
                {
                    // Every field is kept as a string. Jet's Text driver without a schema.ini
                    // guesses column types from the leading rows, so numbers there come back as
                    // numeric values.
                    fields.Add(field.ToString().TrimEnd('\r'));
                    field.Clear();
                    if (fields.Count > 1 || fields[0].Length > 0) AddRow(table, fields);
                    fields.Clear();
                }
                else field.Append(c);
            }
            return table;
        }

        private static void AddRow(DataTable table, List<string> fields)
        {
            while (table.Columns.Count < fields.Count)
                table.Columns.Add("F" + (table.Columns.Count + 1));
            DataRow row = table.NewRow();
            for (int c = 0; c < fields.Count; c++)
                if (fields[c].Length > 0) row[c] = fields[c];
            table.Rows.Add(row);
        }

        /// <summary>Writes a header row of column names, then the rows.</summary>
        public static void Write(string path, DataTable table)
        {
            StringBuilder text = new StringBuilder();
            List<string> cells = new List<string>();
            foreach (DataColumn column in table.Columns)
                cells.Add(Quote(column.ColumnName));
            text.Append(string.Join(",", cells)).Append("\r\n");
            foreach (DataRow row in table.Rows)
            {
                cells.Clear();
                foreach (object value in row.ItemArray)
                    cells.Add(Quote(Convert.ToString(value, CultureInfo.InvariantCulture)));
                text.Append(string.Join(",", cells)).Append("\r\n");
            }
            File.WriteAllText(path, text.ToString());
        }

        private static string Quote(string value)
        {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0) return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
