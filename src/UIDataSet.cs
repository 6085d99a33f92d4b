/*
 * Holds the screens' list tables in one DataSet. Six are typed tables whose row classes expose
 * columns as properties, and two are plain string tables for layouts and pages. Every table is
 * built in code. Most go through FillColumns, which makes string columns and keys the table on the
 * first one, so the Find helpers work. ScPLU_Section has no key, and PTC keys on an auto-numbered
 * integer ID. Callers fill the tables with ReadXml or by adding rows; SelForm, for example, reads
 * Combo.xml into SimCombo and looks up one row by Name.
 */
namespace DORDANOR {
    using System;
    using System.Data;

    /// <summary>
    /// Typed data set of the screens' lists: Combo.xml, the keyboard layouts of ScPLU/ and the rows
    /// of the PLU text-format editor (written in the style of the designer's output, with only the
    /// members that the program uses).
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UIDataSet : global::System.Data.DataSet {

        private SimComboDataTable tableSimCombo;
        private ScPLU_PageInfoDataTable tableScPLU_PageInfo;
        private ScPLU_SectionDataTable tableScPLU_Section;
        private PLU_ColDataTable tablePLU_Col;
        private FileTask_ContentDataTable tableFileTask_Content;
        private PTCDataTable tablePTC;
        /// <summary>
        /// The layout and page tables have no typed class, so their rows are read by column name,
        /// e.g. row["Display"].
        /// </summary>
        private DataTable tableScPLU_Layout;
        private DataTable tableScPLU_Page;

        public UIDataSet() {
            this.DataSetName = "UIDataSet";
            this.tableSimCombo = new SimComboDataTable();
            this.tableScPLU_Layout = NewTable("ScPLU_Layout", "Layout", "Display");
            this.tableScPLU_Page = NewTable("ScPLU_Page", "Page", "Display");
            this.tableScPLU_PageInfo = new ScPLU_PageInfoDataTable();
            this.tableScPLU_Section = new ScPLU_SectionDataTable();
            this.tablePLU_Col = new PLU_ColDataTable();
            this.tableFileTask_Content = new FileTask_ContentDataTable();
            this.tablePTC = new PTCDataTable();
            // The order here is the order of Tables; the table names are what ReadXml and WriteXml
            // match against element names, so they must agree with the XML files read into them.
            this.Tables.AddRange(new DataTable[] { tableSimCombo, tableScPLU_Layout, tableScPLU_Page, tableScPLU_PageInfo, tableScPLU_Section, tablePLU_Col, tableFileTask_Content, tablePTC });
        }

        public SimComboDataTable SimCombo { get { return this.tableSimCombo; } }
        public DataTable ScPLU_Layout { get { return this.tableScPLU_Layout; } }
        public ScPLU_PageInfoDataTable ScPLU_PageInfo { get { return this.tableScPLU_PageInfo; } }
        public ScPLU_SectionDataTable ScPLU_Section { get { return this.tableScPLU_Section; } }
        public PLU_ColDataTable PLU_Col { get { return this.tablePLU_Col; } }
        public FileTask_ContentDataTable FileTask_Content { get { return this.tableFileTask_Content; } }
        public PTCDataTable PTC { get { return this.tablePTC; } }

        /// <summary>A table of string columns whose first column is the key.</summary>
        private static DataTable NewTable(string name, params string[] columns) {
            return FillColumns(new DataTable(name), columns);
        }

        /// <summary>
        /// Adds each name as a string column in the given order and keys the table on the first; a
        /// primary key also makes that column unique and non-null, so adding a duplicate or null
        /// key throws.
        /// </summary>
        private static DataTable FillColumns(DataTable table, params string[] columns) {
            foreach (string column in columns) {
                table.Columns.Add(column, typeof(string));
            }
            table.PrimaryKey = new DataColumn[] { table.Columns[0] };
            return table;
        }

        [global::System.Serializable()]
        public partial class SimComboDataTable : global::System.Data.TypedTableBase<SimComboRow> {
            public SimComboDataTable() { this.TableName = "SimCombo"; FillColumns(this, "Name", "ValueDisplay"); }
            /// <summary>
            /// Rows.Find searches the primary key and returns null when no row has that Name.
            /// </summary>
            public SimComboRow FindByName(string Name) { return ((SimComboRow)(this.Rows.Find(new object[] { Name }))); }
            /// <summary>
            /// These three overrides make Clone, Copy, NewRow and rows loaded by ReadXml come back
            /// as SimComboRow, which the cast in FindByName relies on; every typed table here
            /// repeats them for its own row class.
            /// </summary>
            protected override DataTable CreateInstance() { return new SimComboDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SimComboRow(builder); }
            protected override Type GetRowType() { return typeof(SimComboRow); }
        }

        [global::System.Serializable()]
        public partial class ScPLU_PageInfoDataTable : global::System.Data.TypedTableBase<ScPLU_PageInfoRow> {
            public ScPLU_PageInfoDataTable() { this.TableName = "ScPLU_PageInfo"; FillColumns(this, "Page", "Bitmap"); }
            protected override DataTable CreateInstance() { return new ScPLU_PageInfoDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ScPLU_PageInfoRow(builder); }
            protected override Type GetRowType() { return typeof(ScPLU_PageInfoRow); }
        }

        [global::System.Serializable()]
        public partial class ScPLU_SectionDataTable : global::System.Data.TypedTableBase<ScPLU_SectionRow> {
            /// <summary>
            /// This table has no primary key, so several rows may share a Page, and it has no Find
            /// helper.
            /// </summary>
            public ScPLU_SectionDataTable() {
                this.TableName = "ScPLU_Section";
                this.Columns.Add("Page", typeof(string));
                foreach (string column in new string[] { "Data_Page", "Data_Offset", "Num_X", "Num_Y", "Start_X", "Start_Y", "Offset_X", "Offset_Y", "Rect_X", "Rect_Y" }) {
                    // The ten numeric columns are int and the row properties cast to int, so
                    // reading a column that still holds DBNull throws InvalidCastException.
                    this.Columns.Add(column, typeof(int));
                }
            }
            protected override DataTable CreateInstance() { return new ScPLU_SectionDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ScPLU_SectionRow(builder); }
            protected override Type GetRowType() { return typeof(ScPLU_SectionRow); }
        }

        [global::System.Serializable()]
        public partial class PLU_ColDataTable : global::System.Data.TypedTableBase<PLU_ColRow> {
            public PLU_ColDataTable() { this.TableName = "PLU_Col"; FillColumns(this, "Field", "Display"); }
            /// <summary>
            /// Returns null for a Field that no row has.
            /// </summary>
            public PLU_ColRow FindByField(string Field) { return ((PLU_ColRow)(this.Rows.Find(new object[] { Field }))); }
            protected override DataTable CreateInstance() { return new PLU_ColDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PLU_ColRow(builder); }
            protected override Type GetRowType() { return typeof(PLU_ColRow); }
        }

        [global::System.Serializable()]
        public partial class FileTask_ContentDataTable : global::System.Data.TypedTableBase<FileTask_ContentRow> {
            public FileTask_ContentDataTable() { this.TableName = "FileTask_Content"; FillColumns(this, "Command", "Display"); }
            /// <summary>
            /// The new row is detached and gets its typed class through NewRowFromBuilder; it joins
            /// the table only through AddFileTask_ContentRow, which throws on a Command already
            /// present.
            /// </summary>
            public FileTask_ContentRow NewFileTask_ContentRow() { return ((FileTask_ContentRow)(this.NewRow())); }
            public void AddFileTask_ContentRow(FileTask_ContentRow row) { this.Rows.Add(row); }
            public FileTask_ContentRow FindByCommand(string Command) { return ((FileTask_ContentRow)(this.Rows.Find(new object[] { Command }))); }
            protected override DataTable CreateInstance() { return new FileTask_ContentDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FileTask_ContentRow(builder); }
            protected override Type GetRowType() { return typeof(FileTask_ContentRow); }
        }

        [global::System.Serializable()]
        public partial class PTCDataTable : global::System.Data.TypedTableBase<PTCRow> {
            public PTCDataTable() {
                this.TableName = "PTC";
                DataColumn columnID = this.Columns.Add("ID", typeof(int));
                // IDs are numbered from 1 upward as rows are added, e.g. the first three rows get
                // 1, 2 and 3, so callers need not set ID.
                columnID.AutoIncrement = true;
                columnID.AutoIncrementSeed = 1;
                foreach (string column in new string[] { "CMD1", "Display1", "CMD2", "Display2", "CMD3", "Display3" }) {
                    // Each text column defaults to "", so a new row's CMD and Display properties
                    // read "" instead of failing on DBNull.
                    this.Columns.Add(column, typeof(string)).DefaultValue = "";
                }
                this.PrimaryKey = new DataColumn[] { columnID };
            }
            public PTCRow NewPTCRow() { return ((PTCRow)(this.NewRow())); }
            public void AddPTCRow(PTCRow row) { this.Rows.Add(row); }
            /// <summary>
            /// FindByID returns null when no row has the ID.
            /// </summary>
            public PTCRow FindByID(int ID) { return ((PTCRow)(this.Rows.Find(new object[] { ID }))); }
            protected override DataTable CreateInstance() { return new PTCDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PTCRow(builder); }
            protected override Type GetRowType() { return typeof(PTCRow); }
        }

        public partial class SimComboRow : global::System.Data.DataRow {
            /// <summary>
            /// The constructor takes the builder that DataTable passes to NewRowFromBuilder, so
            /// rows are made through the table's NewRow, not with new.
            /// </summary>
            internal SimComboRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The getter casts the stored value, so a ValueDisplay left as DBNull throws
            /// InvalidCastException; the XML row must carry it.
            /// </summary>
            public string ValueDisplay { get { return ((string)(this["ValueDisplay"])); } set { this["ValueDisplay"] = value; } }
        }

        public partial class ScPLU_PageInfoRow : global::System.Data.DataRow {
            internal ScPLU_PageInfoRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Bitmap is a string column with no default, so the cast fails the same way on DBNull.
            /// </summary>
            public string Bitmap { get { return ((string)(this["Bitmap"])); } set { this["Bitmap"] = value; } }
        }

        public partial class ScPLU_SectionRow : global::System.Data.DataRow {
            internal ScPLU_SectionRow(DataRowBuilder rb) : base(rb) { }
            public string Page { get { return ((string)(this["Page"])); } set { this["Page"] = value; } }
            public int Data_Page { get { return ((int)(this["Data_Page"])); } set { this["Data_Page"] = value; } }
            public int Data_Offset { get { return ((int)(this["Data_Offset"])); } set { this["Data_Offset"] = value; } }
            public int Num_X { get { return ((int)(this["Num_X"])); } set { this["Num_X"] = value; } }
            public int Num_Y { get { return ((int)(this["Num_Y"])); } set { this["Num_Y"] = value; } }
            public int Start_X { get { return ((int)(this["Start_X"])); } set { this["Start_X"] = value; } }
            public int Start_Y { get { return ((int)(this["Start_Y"])); } set { this["Start_Y"] = value; } }
            public int Offset_X { get { return ((int)(this["Offset_X"])); } set { this["Offset_X"] = value; } }
            public int Offset_Y { get { return ((int)(this["Offset_Y"])); } set { this["Offset_Y"] = value; } }
            public int Rect_X { get { return ((int)(this["Rect_X"])); } set { this["Rect_X"] = value; } }
            public int Rect_Y { get { return ((int)(this["Rect_Y"])); } set { this["Rect_Y"] = value; } }
        }

        public partial class PLU_ColRow : global::System.Data.DataRow {
            internal PLU_ColRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Display, like the other string getters here whose column has no default, throws
            /// InvalidCastException when the column holds DBNull.
            /// </summary>
            public string Display { get { return ((string)(this["Display"])); } set { this["Display"] = value; } }
        }

        public partial class FileTask_ContentRow : global::System.Data.DataRow {
            internal FileTask_ContentRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Command is the key, so changing it on a row already in the table throws
            /// ConstraintException if another row has that Command.
            /// </summary>
            public string Command { get { return ((string)(this["Command"])); } set { this["Command"] = value; } }
            public string Display { get { return ((string)(this["Display"])); } set { this["Display"] = value; } }
        }

        public partial class PTCRow : global::System.Data.DataRow {
            internal PTCRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// These casts succeed on new rows because the table gives the text columns ""
            /// defaults; a value later set to DBNull would still fail the cast.
            /// </summary>
            public string CMD1 { get { return ((string)(this["CMD1"])); } set { this["CMD1"] = value; } }
            public string Display1 { get { return ((string)(this["Display1"])); } set { this["Display1"] = value; } }
            public string CMD2 { get { return ((string)(this["CMD2"])); } set { this["CMD2"] = value; } }
            public string Display2 { get { return ((string)(this["Display2"])); } set { this["Display2"] = value; } }
            public string CMD3 { get { return ((string)(this["CMD3"])); } set { this["CMD3"] = value; } }
            public string Display3 { get { return ((string)(this["Display3"])); } set { this["Display3"] = value; } }
        }
    }
}
