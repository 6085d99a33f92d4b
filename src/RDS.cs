using System;
using System.Data;

namespace DORDANOR
{
    /// <summary>
    /// Shared work on the program's data sets.
    /// </summary>
    public static class RDS
    {
        /// <summary>
        /// Fills the Unit table from the database.
        /// </summary>
        public static void DataSet_Init_Unit(ref DORDANORDataSet ds)
        {
            using (DORDANORDataSetTableAdapters.UnitTableAdapter adapter = new DORDANORDataSetTableAdapters.UnitTableAdapter())
                adapter.Fill(ds.Unit);
        }

        /// <summary>
        /// Leaves no column of an imported PLU null, so the row can be stored: a column still DBNull
        /// takes its default, or the empty value of its type.
        /// </summary>
        public static void NL_PLUImportKeep(DORDANORDataSet.PLURow row)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                if (!row.IsNull(column)) continue;
                if (!(column.DefaultValue is DBNull))
                    row[column] = column.DefaultValue;
                else if (column.DataType == typeof(string))
                    row[column] = String.Empty;
                else
                    row[column] = Activator.CreateInstance(column.DataType);
            }
        }
    }
}
