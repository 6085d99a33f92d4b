/*
 * Keeps eight in-memory tables of the program database. Each is built column by column through
 * AddColumn, with a default per column and a primary key, so Rows.Find lookups and duplicate
 * checks work. FaceList and Face are joined on ScaleID by a cascading foreign key and a matching
 * relation, so deleting or renaming a scale ID in FaceList carries through to its Face rows. Typed
 * row classes cast the stored objects back to int or string, reaching columns by name or through
 * the table's column properties. FaceList and Face also raise typed row-changed events after the
 * base notification.
 */
namespace DORDANOR {
    using System;
    using System.Data;

    /// <summary>
    /// Typed data set of the program database (written in the style of the designer's output, with
    /// only the members that the program uses).
    /// </summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DORDANORDataSet : global::System.Data.DataSet {

        /// <summary>
        /// Each table object is created once in the constructor and added to Tables, and the
        /// properties below then hand out that same object.
        /// </summary>
        private PLUDataTable tablePLU;
        private ClassDataTable tableClass;
        private DeptDataTable tableDept;
        private UnitDataTable tableUnit;
        private FaceListDataTable tableFaceList;
        private FaceDataTable tableFace;
        private ExcelDataTable tableExcel;
        private ExcelDefaultDataTable tableExcelDefault;

        public DORDANORDataSet() {
            this.DataSetName = "DORDANORDataSet";
            this.tablePLU = new PLUDataTable();
            this.tableClass = new ClassDataTable();
            this.tableDept = new DeptDataTable();
            this.tableUnit = new UnitDataTable();
            this.tableFaceList = new FaceListDataTable();
            this.tableFace = new FaceDataTable();
            this.tableExcel = new ExcelDataTable();
            this.tableExcelDefault = new ExcelDefaultDataTable();
            // The tables have to be in the data set before the constraint and relation below are
            // added, since a foreign key between two tables needs both in the same DataSet.
            this.Tables.AddRange(new DataTable[] { tablePLU, tableClass, tableDept, tableUnit, tableFaceList, tableFace, tableExcel, tableExcelDefault });
            // Deleting a scale ID deletes its keys.
            global::System.Data.ForeignKeyConstraint fkc = new global::System.Data.ForeignKeyConstraint("FK_FaceList_Face", this.tableFaceList.ScaleIDColumn, this.tableFace.ScaleIDColumn);
            // AcceptChanges or RejectChanges on a FaceList row stays on that row and is not passed
            // down to its Face rows.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // Renaming a ScaleID in FaceList rewrites the ScaleID of each Face row that pointed at
            // it, so "A" becoming "B" moves all keys of "A" to "B".
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The constraint lives on the child table; while constraints are enforced, a Face row
            // whose ScaleID is not in FaceList is refused.
            this.tableFace.Constraints.Add(fkc);
            // The last argument false stops the relation from creating a second constraint; it
            // only adds parent and child navigation over the same columns.
            this.Relations.Add(new global::System.Data.DataRelation("FK_FaceList_Face", this.tableFaceList.ScaleIDColumn, this.tableFace.ScaleIDColumn, false));
        }

        /// <summary>
        /// Each property returns the instance built in the constructor, so every caller shares and
        /// fills the same tables.
        /// </summary>
        public PLUDataTable PLU { get { return this.tablePLU; } }
        public ClassDataTable Class { get { return this.tableClass; } }
        public DeptDataTable Dept { get { return this.tableDept; } }
        public UnitDataTable Unit { get { return this.tableUnit; } }
        public FaceListDataTable FaceList { get { return this.tableFaceList; } }
        public FaceDataTable Face { get { return this.tableFace; } }
        public ExcelDataTable Excel { get { return this.tableExcel; } }
        public ExcelDefaultDataTable ExcelDefault { get { return this.tableExcelDefault; } }

        /// <summary>
        /// Creates a column of the given type and sets the value that a row from NewRow starts
        /// with. It then adds the column to the table and returns it, so a caller can keep it for a
        /// primary key or a typed accessor. A default of DBNull.Value leaves the column without a
        /// value until one is set.
        /// </summary>
        private static DataColumn AddColumn(DataTable table, string name, Type type, object defaultValue) {
            DataColumn column = new DataColumn(name, type);
            column.DefaultValue = defaultValue;
            table.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Signature of FaceListDataTable.FaceListRowChanged; the event args carry the typed row
        /// and the action.
        /// </summary>
        public delegate void FaceListRowChangeEventHandler(object sender, FaceListRowChangeEvent e);

        /// <summary>
        /// Signature of FaceDataTable.FaceRowChanged, built the same way as the FaceList one.
        /// </summary>
        public delegate void FaceRowChangeEventHandler(object sender, FaceRowChangeEvent e);

        [global::System.Serializable()]
        public partial class PLUDataTable : global::System.Data.TypedTableBase<PLURow> {
            /// <summary>
            /// Only the key column and UnitID are kept for typed access; the other ten columns are
            /// reached by name.
            /// </summary>
            private DataColumn columnPLUID;
            private DataColumn columnUnitID;

            public PLUDataTable() {
                this.TableName = "PLU";
                // Every column has a default: a new row starts typed, and nothing of it is null.
                this.columnPLUID = AddColumn(this, "PLUID", typeof(int), 0);
                AddColumn(this, "Name", typeof(string), "");
                AddColumn(this, "UnitPrice", typeof(decimal), 0m);
                this.columnUnitID = AddColumn(this, "UnitID", typeof(int), 0);
                AddColumn(this, "ClassID", typeof(int), 0);
                AddColumn(this, "Remark", typeof(int), 0);
                AddColumn(this, "PS_UD", typeof(int), 0);
                AddColumn(this, "PC_UD", typeof(int), 0);
                AddColumn(this, "Tare", typeof(decimal), 0m);
                AddColumn(this, "Tax", typeof(bool), false);
                AddColumn(this, "Text7", typeof(string), "");
                AddColumn(this, "Flag", typeof(int), 0);
                // PLUID is the key that FindByPLUID searches; adding a second row with a PLUID
                // already present throws a ConstraintException.
                this.PrimaryKey = new DataColumn[] { this.columnPLUID };
            }

            public DataColumn UnitIDColumn { get { return this.columnUnitID; } }

            /// <summary>
            /// The row stays detached, holding the column defaults, until it is passed to Rows.Add.
            /// </summary>
            public PLURow NewPLURow() { return ((PLURow)(this.NewRow())); }
            /// <summary>
            /// Returns null when no row has that PLUID.
            /// </summary>
            public PLURow FindByPLUID(int PLUID) { return ((PLURow)(this.Rows.Find(new object[] { PLUID }))); }
            /// <summary>
            /// CreateInstance lets Clone and Copy produce this typed table. NewRowFromBuilder is
            /// what makes NewRow return a PLURow, so the casts in NewPLURow and FindByPLUID hold.
            /// </summary>
            protected override DataTable CreateInstance() { return new PLUDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PLURow(builder); }
            protected override Type GetRowType() { return typeof(PLURow); }
        }

        [global::System.Serializable()]
        public partial class ClassDataTable : global::System.Data.TypedTableBase<ClassRow> {
            /// <summary>
            /// Kept for the primary key that FindByClassID searches.
            /// </summary>
            private DataColumn columnClassID;

            public ClassDataTable() {
                this.TableName = "Class";
                this.columnClassID = AddColumn(this, "ClassID", typeof(int), 0);
                AddColumn(this, "Name", typeof(string), "");
                // DeptID holds a Dept number only; no relation or constraint ties it to the Dept
                // table.
                AddColumn(this, "DeptID", typeof(int), 0);
                this.PrimaryKey = new DataColumn[] { this.columnClassID };
            }

            /// <summary>
            /// Returns null when no class has that ClassID.
            /// </summary>
            public ClassRow FindByClassID(int ClassID) { return ((ClassRow)(this.Rows.Find(new object[] { ClassID }))); }
            protected override DataTable CreateInstance() { return new ClassDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ClassRow(builder); }
            protected override Type GetRowType() { return typeof(ClassRow); }
        }

        [global::System.Serializable()]
        public partial class DeptDataTable : global::System.Data.TypedTableBase<DataRow> {
            /// <summary>
            /// Typed on plain DataRow: Dept rows have no row class of their own and are read by
            /// column name.
            /// </summary>
            public DeptDataTable() {
                this.TableName = "Dept";
                // The column that AddColumn returns becomes the key directly, so no field is kept
                // for it.
                this.PrimaryKey = new DataColumn[] { AddColumn(this, "DeptID", typeof(int), 0) };
                AddColumn(this, "Name", typeof(string), "");
            }

            protected override DataTable CreateInstance() { return new DeptDataTable(); }
        }

        [global::System.Serializable()]
        public partial class UnitDataTable : global::System.Data.TypedTableBase<DataRow> {
            /// <summary>
            /// Built like Dept, with UnitID as the key whose numbers PLU rows hold in their own
            /// UnitID column.
            /// </summary>
            public UnitDataTable() {
                this.TableName = "Unit";
                this.PrimaryKey = new DataColumn[] { AddColumn(this, "UnitID", typeof(int), 0) };
                AddColumn(this, "Name", typeof(string), "");
            }

            protected override DataTable CreateInstance() { return new UnitDataTable(); }
        }

        [global::System.Serializable()]
        public partial class FaceListDataTable : global::System.Data.TypedTableBase<FaceListRow> {
            /// <summary>
            /// The three columns are kept so FaceListRow and callers can index rows by column
            /// object rather than by name.
            /// </summary>
            private DataColumn columnScaleID;
            private DataColumn columnLayout;
            private DataColumn columnPageMode;

            /// <summary>
            /// Raised from OnRowChanged after the base RowChanged event.
            /// </summary>
            public event FaceListRowChangeEventHandler FaceListRowChanged;

            public FaceListDataTable() {
                this.TableName = "FaceList";
                // ScaleID starts as DBNull and may not stay null, so a row has to get a ScaleID
                // before Rows.Add or the add throws.
                this.columnScaleID = AddColumn(this, "ScaleID", typeof(string), DBNull.Value);
                this.columnScaleID.AllowDBNull = false;
                this.columnLayout = AddColumn(this, "Layout", typeof(string), "");
                this.columnPageMode = AddColumn(this, "PageMode", typeof(string), "");
                // ScaleID is the key that FindByScaleID searches and the parent column of the
                // foreign key to Face.
                this.PrimaryKey = new DataColumn[] { this.columnScaleID };
            }

            /// <summary>
            /// Counts every row in Rows, which includes rows that are deleted but not yet accepted.
            /// </summary>
            public int Count { get { return this.Rows.Count; } }
            public DataColumn ScaleIDColumn { get { return this.columnScaleID; } }
            public DataColumn LayoutColumn { get { return this.columnLayout; } }
            public DataColumn PageModeColumn { get { return this.columnPageMode; } }

            /// <summary>
            /// ItemArray follows the column order ScaleID, Layout, PageMode. Rows.Add throws when
            /// ScaleID is null or already present, so calling AddFaceListRow("1", "", "") twice
            /// fails the second time.
            /// </summary>
            public FaceListRow AddFaceListRow(string ScaleID, string Layout, string PageMode) {
                FaceListRow rowFaceListRow = ((FaceListRow)(this.NewRow()));
                rowFaceListRow.ItemArray = new object[] { ScaleID, Layout, PageMode };
                this.Rows.Add(rowFaceListRow);
                return rowFaceListRow;
            }

            /// <summary>
            /// Returns null when no row has that ScaleID.
            /// </summary>
            public FaceListRow FindByScaleID(string ScaleID) { return ((FaceListRow)(this.Rows.Find(new object[] { ScaleID }))); }
            protected override DataTable CreateInstance() { return new FaceListDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FaceListRow(builder); }
            protected override Type GetRowType() { return typeof(FaceListRow); }

            /// <summary>
            /// The base runs first, so DataTable.RowChanged handlers see the change before the
            /// typed event. The typed event fires for every action the base reports, including
            /// Commit from AcceptChanges, so handlers have to check Action.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FaceListRowChanged != null)) {
                    this.FaceListRowChanged(this, new FaceListRowChangeEvent(((FaceListRow)(e.Row)), e.Action));
                }
            }
        }

        [global::System.Serializable()]
        public partial class FaceDataTable : global::System.Data.TypedTableBase<FaceRow> {
            /// <summary>
            /// Kept for the composite key and for FaceRow's typed properties.
            /// </summary>
            private DataColumn columnScaleID;
            private DataColumn columnKeyID;
            private DataColumn columnPageID;
            private DataColumn columnPLUID;

            public event FaceRowChangeEventHandler FaceRowChanged;

            public FaceDataTable() {
                this.TableName = "Face";
                // ScaleID starts as DBNull; because it is part of the primary key, it may not be
                // null when the row is added.
                this.columnScaleID = AddColumn(this, "ScaleID", typeof(string), DBNull.Value);
                this.columnKeyID = AddColumn(this, "KeyID", typeof(int), 0);
                this.columnPageID = AddColumn(this, "PageID", typeof(int), 0);
                this.columnPLUID = AddColumn(this, "PLUID", typeof(int), 0);
                // One row per scale, key and page: ("A", 3, 1) and ("A", 3, 2) can both exist,
                // while a second ("A", 3, 1) throws.
                this.PrimaryKey = new DataColumn[] { this.columnScaleID, this.columnKeyID, this.columnPageID };
            }

            public DataColumn ScaleIDColumn { get { return this.columnScaleID; } }
            public DataColumn KeyIDColumn { get { return this.columnKeyID; } }
            public DataColumn PageIDColumn { get { return this.columnPageID; } }
            public DataColumn PLUIDColumn { get { return this.columnPLUID; } }

            /// <summary>
            /// The ScaleID comes from the first column of the parent row, which is its ScaleID.
            /// With a null parent, ScaleID stays DBNull and Rows.Add throws, since the column is
            /// part of the primary key. With a parent whose ScaleID is not in FaceList, the foreign
            /// key refuses the row.
            /// </summary>
            public FaceRow AddFaceRow(FaceListRow parentFaceListRowByFK_FaceList_Face, int KeyID, int PageID, int PLUID) {
                FaceRow rowFaceRow = ((FaceRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { null, KeyID, PageID, PLUID };
                if ((parentFaceListRowByFK_FaceList_Face != null)) {
                    columnValuesArray[0] = parentFaceListRowByFK_FaceList_Face[0];
                }
                rowFaceRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFaceRow);
                return rowFaceRow;
            }

            /// <summary>
            /// Returns null when no row matches all three parts.
            /// </summary>
            public FaceRow FindByScaleIDKeyIDPageID(string ScaleID, int KeyID, int PageID) {
                return ((FaceRow)(this.Rows.Find(new object[] { ScaleID, KeyID, PageID })));
            }

            protected override DataTable CreateInstance() { return new FaceDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FaceRow(builder); }
            protected override Type GetRowType() { return typeof(FaceRow); }

            /// <summary>
            /// Same order and Commit rule as the FaceList table: base handlers run first, then
            /// FaceRowChanged gets the typed row.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FaceRowChanged != null)) {
                    this.FaceRowChanged(this, new FaceRowChangeEvent(((FaceRow)(e.Row)), e.Action));
                }
            }
        }

        [global::System.Serializable()]
        public partial class ExcelDataTable : global::System.Data.TypedTableBase<ExcelRow> {
            public ExcelDataTable() {
                this.TableName = "Excel";
                DataColumn columnID = AddColumn(this, "ID", typeof(int), DBNull.Value);
                columnID.AutoIncrement = true;
                // With seed 1 and the default step of 1, rows added in memory get IDs 1, 2, 3 and
                // so on, and that number replaces the DBNull default.
                columnID.AutoIncrementSeed = 1;
                AddColumn(this, "Field", typeof(string), "");
                this.PrimaryKey = new DataColumn[] { columnID };
            }

            protected override DataTable CreateInstance() { return new ExcelDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ExcelRow(builder); }
            protected override Type GetRowType() { return typeof(ExcelRow); }
        }

        [global::System.Serializable()]
        public partial class ExcelDefaultDataTable : global::System.Data.TypedTableBase<ExcelDefaultRow> {
            public ExcelDefaultDataTable() {
                this.TableName = "ExcelDefault";
                DataColumn columnID = AddColumn(this, "ID", typeof(int), DBNull.Value);
                columnID.AutoIncrement = true;
                // Numbered the same way as Excel; each row pairs a Field with its Default text.
                columnID.AutoIncrementSeed = 1;
                AddColumn(this, "Field", typeof(string), "");
                AddColumn(this, "Default", typeof(string), "");
                this.PrimaryKey = new DataColumn[] { columnID };
            }

            protected override DataTable CreateInstance() { return new ExcelDefaultDataTable(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ExcelDefaultRow(builder); }
            protected override Type GetRowType() { return typeof(ExcelDefaultRow); }
        }

        public partial class PLURow : global::System.Data.DataRow {
            /// <summary>
            /// These rows are created by PLUDataTable's NewRowFromBuilder.
            /// </summary>
            internal PLURow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Four of the twelve columns have typed properties. Each getter casts the stored
            /// object, so a DBNull in that column would throw InvalidCastException; the column
            /// defaults keep new rows from holding one.
            /// </summary>
            public int PLUID { get { return ((int)(this["PLUID"])); } set { this["PLUID"] = value; } }
            public string Name { get { return ((string)(this["Name"])); } set { this["Name"] = value; } }
            public int ClassID { get { return ((int)(this["ClassID"])); } set { this["ClassID"] = value; } }
            public int Remark { get { return ((int)(this["Remark"])); } set { this["Remark"] = value; } }
        }

        public partial class ClassRow : global::System.Data.DataRow {
            internal ClassRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Reads and writes the Class table's DeptID column by name.
            /// </summary>
            public int DeptID { get { return ((int)(this["DeptID"])); } set { this["DeptID"] = value; } }
        }

        public partial class FaceListRow : global::System.Data.DataRow {
            /// <summary>
            /// The owning table is cached so each property can index by column object.
            /// </summary>
            private FaceListDataTable tableFaceList;

            internal FaceListRow(DataRowBuilder rb) : base(rb) { this.tableFaceList = ((FaceListDataTable)(this.Table)); }

            /// <summary>
            /// A new row holds DBNull in ScaleID until it is set, so reading ScaleID before setting
            /// it throws InvalidCastException.
            /// </summary>
            public string ScaleID { get { return ((string)(this[this.tableFaceList.ScaleIDColumn])); } set { this[this.tableFaceList.ScaleIDColumn] = value; } }
            public string Layout { get { return ((string)(this[this.tableFaceList.LayoutColumn])); } set { this[this.tableFaceList.LayoutColumn] = value; } }
            public string PageMode { get { return ((string)(this[this.tableFaceList.PageModeColumn])); } set { this[this.tableFaceList.PageModeColumn] = value; } }
        }

        public partial class FaceRow : global::System.Data.DataRow {
            private FaceDataTable tableFace;

            /// <summary>
            /// The owning table is cached, as in FaceListRow.
            /// </summary>
            internal FaceRow(DataRowBuilder rb) : base(rb) { this.tableFace = ((FaceDataTable)(this.Table)); }

            /// <summary>
            /// The same DBNull rule applies to ScaleID; the three int columns start at 0.
            /// </summary>
            public string ScaleID { get { return ((string)(this[this.tableFace.ScaleIDColumn])); } set { this[this.tableFace.ScaleIDColumn] = value; } }
            public int KeyID { get { return ((int)(this[this.tableFace.KeyIDColumn])); } set { this[this.tableFace.KeyIDColumn] = value; } }
            public int PageID { get { return ((int)(this[this.tableFace.PageIDColumn])); } set { this[this.tableFace.PageIDColumn] = value; } }
            public int PLUID { get { return ((int)(this[this.tableFace.PLUIDColumn])); } set { this[this.tableFace.PLUIDColumn] = value; } }
        }

        public partial class ExcelRow : global::System.Data.DataRow {
            internal ExcelRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Reads the Field column by name; its default is an empty string.
            /// </summary>
            public string Field { get { return ((string)(this["Field"])); } set { this["Field"] = value; } }
        }

        public partial class ExcelDefaultRow : global::System.Data.DataRow {
            internal ExcelDefaultRow(DataRowBuilder rb) : base(rb) { }

            public string Field { get { return ((string)(this["Field"])); } set { this["Field"] = value; } }
            /// <summary>
            /// Read and written under the column name Default.
            /// </summary>
            public string Default { get { return ((string)(this["Default"])); } set { this["Default"] = value; } }
        }

        /// <summary>
        /// Holds the row and the action the FaceList table reported, both fixed when the event is
        /// raised.
        /// </summary>
        public class FaceListRowChangeEvent : global::System.EventArgs {
            private FaceListRow eventRow;
            private DataRowAction eventAction;

            public FaceListRowChangeEvent(FaceListRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FaceListRow Row { get { return this.eventRow; } }
            public DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        /// Same as FaceListRowChangeEvent, for Face rows.
        /// </summary>
        public class FaceRowChangeEvent : global::System.EventArgs {
            private FaceRow eventRow;
            private DataRowAction eventAction;

            public FaceRowChangeEvent(FaceRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FaceRow Row { get { return this.eventRow; } }
            public DataRowAction Action { get { return this.eventAction; } }
        }
    }
}
