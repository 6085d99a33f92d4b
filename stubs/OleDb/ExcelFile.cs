// Part of the OLE DB stand-in (see OleDbConnection.cs): the Jet/ACE Excel driver's reading and writing of
// workbooks, done with NPOI. Rows are read with no header row (HDR=NO), every cell as text (IMEX=1),
// empty cells as DBNull.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    internal static class ExcelFile
    {
        private static IWorkbook Open(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return WorkbookFactory.Create(stream);
        }

        public static List<string> SheetNames(string path)
        {
            IWorkbook book = Open(path);
            List<string> names = new List<string>();
            for (int i = 0; i < book.NumberOfSheets; i++)
                names.Add(book.GetSheetName(i));
            return names;
        }

        public static DataTable Read(string path, string sheetName)
        {
            ISheet sheet = Open(path).GetSheet(sheetName);
            if (sheet == null)
                throw new OleDbException("The Microsoft Jet database engine could not find the object '" + sheetName + "$'.");
            DataFormatter formatter = new DataFormatter();
            DataTable table = new DataTable(sheetName);
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null || row.LastCellNum <= 0) continue;
                while (table.Columns.Count < row.LastCellNum)
                    table.Columns.Add("F" + (table.Columns.Count + 1));
                DataRow data = table.NewRow();
                for (int c = 0; c < row.LastCellNum; c++)
                {
                    // Every cell becomes its displayed text. Jet with IMEX=1 still returns a
                    // column whose sampled rows are all numbers as doubles, and only mixed columns
                    // as text.
                    string text = formatter.FormatCellValue(row.GetCell(c));
                    if (text.Length > 0) data[c] = text;
                }
                table.Rows.Add(data);
            }
            return table;
        }

        /// <summary>Writes a new workbook with one sheet: a header row of column names, then the rows.</summary>
        public static void Write(string path, string sheetName, DataTable table)
        {
            // A new workbook always replaces any file at path. Jet's SELECT INTO writes into an
            // existing workbook as a new sheet.
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(sheetName);
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < table.Columns.Count; c++)
                header.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);
            for (int r = 0; r < table.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    object value = table.Rows[r][c];
                    if (value is DBNull) continue;
                    if (value is string) row.CreateCell(c).SetCellValue((string)value);
                    else row.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                }
            }
            using (FileStream stream = File.Create(path))
                book.Write(stream);
        }
    }
}
