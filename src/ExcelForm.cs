/*
 * Lets the user map PLU columns to spreadsheet columns and set default values per field, then
 * imports rows from an .xls, .xlsx or .csv file into the PLU table or exports PLU rows to .xls or
 * .csv through OLE DB. The order of the Excel mapping rows is the column order: mapping row i goes
 * with spreadsheet column i on import and with the i-th SELECT expression on export. On import,
 * SetDefaultValues first turns the ExcelDefault rows into column defaults of a fresh dataset and
 * may set UnitTable. FillFields and SetField then copy each file row, and the accepted rows are
 * merged into the form's dataset and written back. Export joins GetField pieces into one SELECT
 * ... INTO statement run against the main database; the mapping and default tables are loaded on
 * Load and saved on FormClosed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DORDANOR
{
    /// <summary>
    /// The field combo columns store a PLU_Col Field but show its Display text, and both grids
    /// share one pair of handlers that convert between the two.
    /// </summary>
    public class ExcelForm : Form
    {
        /// <summary>
        /// Owns the binding sources and navigators created with it; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds PLU_Col, read from Combo.xml on Load; it supplies the field choices for both grids
        /// and the Field/Display lookups used by the cell handlers and by SaveToExcel.
        /// </summary>
        private UIDataSet uiDataSet;
        /// <summary>
        /// Choices for the import/export mapping grid; PLU_Col rows whose Display is '#NULL#' are
        /// filtered out.
        /// </summary>
        private System.Windows.Forms.BindingSource pLU_ColBindingSource;
        /// <summary>
        /// Working copy of the Excel, ExcelDefault, PLU and Unit tables; imported rows are merged
        /// into it before PLU is written back.
        /// </summary>
        private DORDANORDataSet dordanorDataSet;
        /// <summary>
        /// ClearBeforeFill is true, so each Fill in exeButton_Click replaces the PLU rows rather
        /// than adding to them.
        /// </summary>
        private DORDANOR.DORDANORDataSetTableAdapters.PLUTableAdapter pLUTableAdapter;
        /// <summary>
        /// Export mode; together with openButton it decides what exeButton does, and exeButton is
        /// enabled only while one of them is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton saveButton;
        private System.Windows.Forms.RadioButton openButton;
        private System.Windows.Forms.Button exeButton;
        private System.Windows.Forms.BindingSource excelBindingSource;
        private DORDANOR.DORDANORDataSetTableAdapters.ExcelTableAdapter excelTableAdapter;
        private System.Windows.Forms.DataGridView excelDataGridView;
        private System.Windows.Forms.BindingNavigator bindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn fieldColumn;
        private System.Windows.Forms.ToolStripButton clearToolStripButton;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Rows of ExcelDefault, each naming a PLU field and a default text that SetDefaultValues
        /// applies before an import.
        /// </summary>
        private System.Windows.Forms.BindingSource excelDefaultBindingSource;
        private DORDANOR.DORDANORDataSetTableAdapters.ExcelDefaultTableAdapter excelDefaultTableAdapter;
        private System.Windows.Forms.DataGridView excelDefaultDataGridView;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton clearDefaultToolStripButton;
        /// <summary>
        /// Choices for the defaults grid; unlike the mapping list it also hides the empty Field and
        /// PLUID, so no default can be given for PLUID.
        /// </summary>
        private System.Windows.Forms.BindingSource plu_ColbindingSource1;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultIdColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn defaultFieldColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultValueColumn;

        /// <summary>
        /// 例如：100|0|200|1|300|2|400|3
        /// </summary>
        string[] UnitTable;

        /// <summary>
        /// Disposing components also releases the binding sources and navigators that were created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer split puts the two grids in one panel and the mode radio buttons with
        /// exeButton in the other; the inner split stacks the mapping grid over the defaults grid,
        /// each with its own navigator. Neither grid lets the user add rows directly, so rows come
        /// only from the navigators' AddNew buttons. Both grids use the same formatting and
        /// value-changed handlers, and both radio buttons use saveButton_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.excelDataGridView = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fieldColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.pLU_ColBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.uiDataSet = new UIDataSet();
            this.excelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dordanorDataSet = new DORDANORDataSet();
            this.bindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.excelDefaultDataGridView = new System.Windows.Forms.DataGridView();
            this.defaultIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultFieldColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.plu_ColbindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.defaultValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.excelDefaultBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.clearDefaultToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveButton = new System.Windows.Forms.RadioButton();
            this.exeButton = new System.Windows.Forms.Button();
            this.openButton = new System.Windows.Forms.RadioButton();
            this.pLUTableAdapter = new DORDANOR.DORDANORDataSetTableAdapters.PLUTableAdapter();
            this.excelTableAdapter = new DORDANOR.DORDANORDataSetTableAdapters.ExcelTableAdapter();
            this.excelDefaultTableAdapter = new DORDANOR.DORDANORDataSetTableAdapters.ExcelDefaultTableAdapter();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.excelDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLU_ColBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dordanorDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.excelDefaultDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plu_ColbindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelDefaultBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.Panel2.Controls.Add(this.saveButton);
            this.splitContainer.Panel2.Controls.Add(this.exeButton);
            this.splitContainer.Panel2.Controls.Add(this.openButton);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.excelDataGridView);
            this.splitContainer1.Panel1.Controls.Add(this.bindingNavigator);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.excelDefaultDataGridView);
            this.splitContainer1.Panel2.Controls.Add(this.bindingNavigator1);
            // 
            // excelDataGridView
            // 
            this.excelDataGridView.AllowUserToAddRows = false;
            this.excelDataGridView.AutoGenerateColumns = false;
            this.excelDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.excelDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.excelDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.excelDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.fieldColumn});
            this.excelDataGridView.DataSource = this.excelBindingSource;
            resources.ApplyResources(this.excelDataGridView, "excelDataGridView");
            this.excelDataGridView.Name = "excelDataGridView";
            this.excelDataGridView.RowTemplate.Height = 23;
            this.excelDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.excelDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FieldColumn_CellFormatting);
            this.excelDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.FieldColumn_CellValueChanged);
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.Name = "idColumn";
            // 
            // fieldColumn
            // 
            this.fieldColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fieldColumn.DataPropertyName = "Field";
            this.fieldColumn.DataSource = this.pLU_ColBindingSource;
            this.fieldColumn.DisplayMember = "Display";
            resources.ApplyResources(this.fieldColumn, "fieldColumn");
            this.fieldColumn.Name = "fieldColumn";
            this.fieldColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fieldColumn.ValueMember = "Field";
            // 
            // pLU_ColBindingSource
            // 
            this.pLU_ColBindingSource.DataMember = "PLU_Col";
            this.pLU_ColBindingSource.DataSource = this.uiDataSet;
            this.pLU_ColBindingSource.Filter = "[Display] <> '#NULL#'";
            // 
            // uiDataSet
            // 
            this.uiDataSet.DataSetName = "UIDataSet";
            this.uiDataSet.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.uiDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // excelBindingSource
            // 
            this.excelBindingSource.DataMember = "Excel";
            this.excelBindingSource.DataSource = this.dordanorDataSet;
            // 
            // dordanorDataSet
            // 
            this.dordanorDataSet.DataSetName = "DORDANORDataSet";
            this.dordanorDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.bindingNavigator.BindingSource = this.excelBindingSource;
            this.bindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.clearToolStripButton});
            resources.ApplyResources(this.bindingNavigator, "bindingNavigator");
            this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = global::DORDANOR.Properties.Resources.bindingNavigatorAddNewItem;
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            resources.ApplyResources(this.bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem");
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = global::DORDANOR.Properties.Resources.bindingNavigatorDeleteItem;
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            resources.ApplyResources(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = global::DORDANOR.Properties.Resources.bindingNavigatorMoveFirstItem;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = global::DORDANOR.Properties.Resources.bindingNavigatorMovePreviousItem;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = global::DORDANOR.Properties.Resources.bindingNavigatorMoveNextItem;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = global::DORDANOR.Properties.Resources.bindingNavigatorMoveLastItem;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // clearToolStripButton
            // 
            this.clearToolStripButton.Image = global::DORDANOR.Properties.Resources.New;
            resources.ApplyResources(this.clearToolStripButton, "clearToolStripButton");
            this.clearToolStripButton.Name = "clearToolStripButton";
            this.clearToolStripButton.Click += new System.EventHandler(this.clearToolStripButton_Click);
            // 
            // excelDefaultDataGridView
            // 
            this.excelDefaultDataGridView.AllowUserToAddRows = false;
            this.excelDefaultDataGridView.AutoGenerateColumns = false;
            this.excelDefaultDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.excelDefaultDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.excelDefaultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.excelDefaultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.defaultIdColumn,
            this.defaultFieldColumn,
            this.defaultValueColumn});
            this.excelDefaultDataGridView.DataSource = this.excelDefaultBindingSource;
            resources.ApplyResources(this.excelDefaultDataGridView, "excelDefaultDataGridView");
            this.excelDefaultDataGridView.Name = "excelDefaultDataGridView";
            this.excelDefaultDataGridView.RowTemplate.Height = 23;
            this.excelDefaultDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.excelDefaultDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.FieldColumn_CellFormatting);
            this.excelDefaultDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.FieldColumn_CellValueChanged);
            // 
            // defaultIdColumn
            // 
            this.defaultIdColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.defaultIdColumn, "defaultIdColumn");
            this.defaultIdColumn.Name = "defaultIdColumn";
            // 
            // defaultFieldColumn
            // 
            this.defaultFieldColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.defaultFieldColumn.DataPropertyName = "Field";
            this.defaultFieldColumn.DataSource = this.plu_ColbindingSource1;
            this.defaultFieldColumn.DisplayMember = "Display";
            resources.ApplyResources(this.defaultFieldColumn, "defaultFieldColumn");
            this.defaultFieldColumn.Name = "defaultFieldColumn";
            this.defaultFieldColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.defaultFieldColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.defaultFieldColumn.ValueMember = "Field";
            // 
            // plu_ColbindingSource1
            // 
            this.plu_ColbindingSource1.DataMember = "PLU_Col";
            this.plu_ColbindingSource1.DataSource = this.uiDataSet;
            this.plu_ColbindingSource1.Filter = "[Field] <> '' AND [Field] <> 'PLUID' AND [Display] <> '#NULL#'";
            // 
            // defaultValueColumn
            // 
            this.defaultValueColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.defaultValueColumn.DataPropertyName = "Default";
            resources.ApplyResources(this.defaultValueColumn, "defaultValueColumn");
            this.defaultValueColumn.Name = "defaultValueColumn";
            // 
            // excelDefaultBindingSource
            // 
            this.excelDefaultBindingSource.DataMember = "ExcelDefault";
            this.excelDefaultBindingSource.DataSource = this.dordanorDataSet;
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = this.toolStripButton1;
            this.bindingNavigator1.BindingSource = this.excelDefaultBindingSource;
            this.bindingNavigator1.CountItem = this.toolStripLabel1;
            this.bindingNavigator1.DeleteItem = this.toolStripButton2;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripSeparator1,
            this.toolStripTextBox1,
            this.toolStripLabel1,
            this.toolStripSeparator2,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripSeparator3,
            this.toolStripButton1,
            this.toolStripButton2,
            this.clearDefaultToolStripButton});
            resources.ApplyResources(this.bindingNavigator1, "bindingNavigator1");
            this.bindingNavigator1.MoveFirstItem = this.toolStripButton3;
            this.bindingNavigator1.MoveLastItem = this.toolStripButton6;
            this.bindingNavigator1.MoveNextItem = this.toolStripButton5;
            this.bindingNavigator1.MovePreviousItem = this.toolStripButton4;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = this.toolStripTextBox1;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::DORDANOR.Properties.Resources.bindingNavigatorAddNewItem;
            this.toolStripButton1.Name = "toolStripButton1";
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::DORDANOR.Properties.Resources.bindingNavigatorDeleteItem;
            this.toolStripButton2.Name = "toolStripButton2";
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::DORDANOR.Properties.Resources.bindingNavigatorMoveFirstItem;
            this.toolStripButton3.Name = "toolStripButton3";
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::DORDANOR.Properties.Resources.bindingNavigatorMovePreviousItem;
            this.toolStripButton4.Name = "toolStripButton4";
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripTextBox1
            // 
            resources.ApplyResources(this.toolStripTextBox1, "toolStripTextBox1");
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::DORDANOR.Properties.Resources.bindingNavigatorMoveNextItem;
            this.toolStripButton5.Name = "toolStripButton5";
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = global::DORDANOR.Properties.Resources.bindingNavigatorMoveLastItem;
            this.toolStripButton6.Name = "toolStripButton6";
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // clearDefaultToolStripButton
            // 
            this.clearDefaultToolStripButton.Image = global::DORDANOR.Properties.Resources.New;
            resources.ApplyResources(this.clearDefaultToolStripButton, "clearDefaultToolStripButton");
            this.clearDefaultToolStripButton.Name = "clearDefaultToolStripButton";
            this.clearDefaultToolStripButton.Click += new System.EventHandler(this.clearDefaultToolStripButton_Click);
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.CheckedChanged += new System.EventHandler(this.saveButton_CheckedChanged);
            // 
            // exeButton
            // 
            resources.ApplyResources(this.exeButton, "exeButton");
            this.exeButton.Name = "exeButton";
            this.exeButton.UseVisualStyleBackColor = true;
            this.exeButton.Click += new System.EventHandler(this.exeButton_Click);
            // 
            // openButton
            // 
            resources.ApplyResources(this.openButton, "openButton");
            this.openButton.Name = "openButton";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.CheckedChanged += new System.EventHandler(this.saveButton_CheckedChanged);
            // 
            // pLUTableAdapter
            // 
            this.pLUTableAdapter.ClearBeforeFill = true;
            // 
            // excelTableAdapter
            // 
            this.excelTableAdapter.ClearBeforeFill = true;
            // 
            // excelDefaultTableAdapter
            // 
            this.excelDefaultTableAdapter.ClearBeforeFill = true;
            // 
            // ExcelForm
            // 
            this.AcceptButton = this.exeButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "ExcelForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExcelForm_FormClosed);
            this.Load += new System.EventHandler(this.ExcelForm_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.excelDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLU_ColBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dordanorDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.excelDefaultDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plu_ColbindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excelDefaultBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Nothing is loaded here; ExcelForm_Load fills the tables once the form is shown.
        /// </summary>
        public ExcelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the localized captions and the font, then loads the field list and the saved
        /// mapping and default rows.
        /// </summary>
        private void ExcelForm_Load(object sender, EventArgs e)
        {
            this.Text = Program.GetLang("pw_ExcelCSVImport_Export");
            bindingNavigatorAddNewItem.Text = Program.GetLang("pw_AddNew");
            bindingNavigatorDeleteItem.Text = Program.GetLang("pw_Delete");
            bindingNavigatorMoveFirstItem.Text = Program.GetLang("pw_Firstrecord");
            bindingNavigatorMoveLastItem.Text = Program.GetLang("pw_LastRecord");
            bindingNavigatorMoveNextItem.Text = Program.GetLang("pw_NextRecord");
            bindingNavigatorMovePreviousItem.Text = Program.GetLang("pw_PreviousRecord");
            clearToolStripButton.Text = Program.GetLang("pw_ClearAll");
            defaultFieldColumn.HeaderText = Program.GetLang("pw_FieldName");
            defaultValueColumn.HeaderText = Program.GetLang("pw_DefaultValue");
            exeButton.Text = Program.GetLang("pw_Import_Export");
            fieldColumn.HeaderText = Program.GetLang("pw_FieldName");
            openButton.Text = Program.GetLang("pw_Import_ToSoftware_");
            saveButton.Text = Program.GetLang("pw_Export_ToExcel_CSV_");
            toolStripButton1.Text = Program.GetLang("pw_AddNew");
            toolStripButton2.Text = Program.GetLang("pw_Delete");
            toolStripButton3.Text = Program.GetLang("pw_Firstrecord");
            toolStripButton4.Text = Program.GetLang("pw_PreviousRecord");
            toolStripButton5.Text = Program.GetLang("pw_NextRecord");
            toolStripButton6.Text = Program.GetLang("pw_LastRecord");
            clearDefaultToolStripButton.Text = Program.GetLang("pw_ClearAll");
            this.Font = Properties.Settings.Default.CustomFont;

            // Combo.xml in the startup folder is the only source of PLU_Col, which the combo
            // columns, the cell handlers, GetField and SaveToExcel all depend on.
            string configPath = Application.StartupPath + @"\Combo.xml";
            uiDataSet.PLU_Col.ReadXml(configPath);

            // Fills the mapping and default tables; ClearBeforeFill is true, so any rows already
            // in them are replaced.
            excelTableAdapter.Fill(dordanorDataSet.Excel);
            excelDefaultTableAdapter.Fill(dordanorDataSet.ExcelDefault);
            // Runs after the fills; FillFields and SetDefaultValues later look up unit names in
            // dordanorDataSet.Unit, and no other method of this form fills that table.
            RDS.DataSet_Init_Unit(ref dordanorDataSet);
        }

        /// <returns>false 表示异常</returns>
        private static bool SetField(DataRow row, string field, object source)
        {
            // source must not be null, because ToString runs outside the try. An empty cell
            // arrives as DBNull and becomes "", which fails int.Parse or decimal.Parse and so
            // rejects the row.
            string s = source.ToString().Trim();
            try
            {
                // The test uses the type of the value the row holds now, which for a new row is
                // the column default (possibly one set by SetDefaultValues). A column whose
                // current value is DBNull matches none of the branches and returns false.
                if (row[field].GetType() == typeof(int))
                {
                    row[field] = int.Parse(s);
                    return true;
                }
                else if (row[field].GetType() == typeof(string))
                {
                    row[field] = s;
                    return true;
                }
                else if (row[field].GetType() == typeof(decimal))
                {
                    // A leading '$' is stripped and Currency style lets the current culture's
                    // separators through; for example "$1,234.50" becomes 1234.50.
                    row[field] = decimal.Parse(s.TrimStart('$'), System.Globalization.NumberStyles.Currency);
                    return true;
                }
                else if (row[field].GetType() == typeof(bool))
                {
                    // Only "1", "0", "true" and "false" (in any case) are accepted; a value such
                    // as "yes" rejects the row.
                    if (s == "1" || s.ToLower() == "true")
                    {
                        row[field] = true;
                        return true;
                    }
                    else if (s == "0" || s.ToLower() == "false")
                    {
                        row[field] = false;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Parse failures, and values the column refuses, reject the row instead of
                // throwing out of the import.
                return false;
            }
        }

        /// <summary>
        /// Copies one reader row into row by position: the i-th mapping row in binding-source order
        /// names the target of file column i. Returns false at the first value that cannot be
        /// stored, and OpenFromExcel then skips that file row.
        /// </summary>
        private bool FillFields(OleDbDataReader reader, DataRow row)
        {
            try
            {
                // Only the shorter of the two counts is walked; with 5 mapping rows and a 3-column
                // file, mapping rows 4 and 5 are never used.
                for (int i = 0; i < Math.Min(excelBindingSource.Count, reader.FieldCount); i++)
                {
                    DataRowView rv = (DataRowView)excelBindingSource[i];
                    DORDANORDataSet.ExcelRow erow = (DORDANORDataSet.ExcelRow)(rv.Row);
                    // A mapping row with an empty Field makes the matching file column be skipped.
                    if (!String.IsNullOrEmpty(erow.Field))
                    {
                        if (erow.Field == "[Unit].[Name]")
                        {
                            string unitName = reader[i].ToString();
                            // The name must match a Unit name exactly; single quotes are doubled
                            // so a name containing ' still forms a valid filter.
                            DataRow[] rows = dordanorDataSet.Unit.Select(String.Format("[Name] = '{0}'", unitName.Replace("'", "''")));
                            if (rows.Length > 0)
                            {
                                row["UnitID"] = rows[0]["UnitID"];
                            }
                            else
                            {
                                row["UnitID"] = 2;   //数量（其他）
                                row["Text7"] = unitName; //备注
                                row["Flag"] = 1;   //标记
                            }
                        }
                        else if (erow.Field == "PC_UD_Plus")
                        {
                            // PS_UD follows PC_UD: a value of 3 gives PS_UD = 1, a value of 0
                            // gives PS_UD = 0.
                            if (!SetField(row, "PC_UD", reader[i])) return false;
                            if ((int)row["PC_UD"] >= 1)
                                row["PS_UD"] = 1;
                            else
                                row["PS_UD"] = 0;
                        }
                        else if (erow.Field == "UnitID")
                        {
                            string unitID = reader[i].ToString().Trim();
                            // Without a code table, that is without a '|' default for UnitID, the
                            // cell must be a plain number; anything else throws and the catch
                            // below rejects the row.
                            if (UnitTable == null || UnitTable.Length <= 1)
                            {
                                row["UnitID"] = Int32.Parse(unitID);
                            }
                            else
                            {
                                bool matched = false;
                                // UnitTable alternates file code and UnitID. With
                                // "100|0|200|1|300|2|400|3" a cell "200" matches at j = 2 and
                                // stores UnitTable[3] = 1. Stopping at Length - 1 keeps an odd
                                // trailing element from being compared as a code. UnitTable keeps
                                // its value for later imports from the same form.
                                for (int j = 0; j < UnitTable.Length - 1; j = j + 2)
                                {
                                    if (unitID == UnitTable[j])
                                    {
                                        row["UnitID"] = int.Parse(UnitTable[j + 1]);
                                        matched = true;
                                        break;
                                    }
                                }
                                if (!matched)
                                {
                                    row["UnitID"] = int.Parse(unitID); //如果沒有比對成功
                                }
                            }
                        }
                        else
                        {
                            // Every other mapped field is stored by SetField under the Field name
                            // as it stands.
                            if (!SetField(row, erow.Field, reader[i])) return false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A value that fails to parse, such as a unit code that is not a number, rejects the
                // row, as it does in SetField.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns each ExcelDefault row into a DataColumn.DefaultValue on dataSet.PLU, so every
        /// NewPLURow made afterwards starts with those values and FillFields overwrites only the
        /// mapped columns. It has to run before the first NewPLURow in OpenFromExcel.
        /// </summary>
        private void SetDefaultValues(DORDANORDataSet dataSet)
        {
            foreach (DataRowView rv in excelDefaultBindingSource)
            {
                DORDANORDataSet.ExcelDefaultRow row = (DORDANORDataSet.ExcelDefaultRow)(rv.Row);
                string defaultValue = row.Default.Trim();
                if (!String.IsNullOrEmpty(row.Field))
                {
                    if (row.Field == "[Unit].[Name]")
                    {
                        // A unit name with no match in dordanorDataSet.Unit leaves the UnitID
                        // default unchanged.
                        DataRow[] rows = dordanorDataSet.Unit.Select(String.Format("[Name] = '{0}'", defaultValue.Replace("'", "''")));
                        if (rows.Length > 0)
                        {
                            dataSet.PLU.UnitIDColumn.DefaultValue = rows[0]["UnitID"];
                        }
                    }
                    else if (row.Field == "UnitID" && defaultValue.Contains("|"))
                    {
                        // With "100|0|200|1|300|2|400|3" this gives 8 parts; the last one, "3",
                        // becomes the UnitID default, and the whole array becomes the code table
                        // that FillFields uses.
                        UnitTable = defaultValue.Split('|');
                        dataSet.PLU.Columns["UnitID"].DefaultValue = Program.ParseInt(UnitTable[UnitTable.Length - 1]);
                    }
                    else
                    {
                        // A name that is not a PLU column gives null and is skipped. A UnitID
                        // default without '|' comes here and is handled like any int column.
                        DataColumn column = dataSet.PLU.Columns[row.Field];
                        if (column != null)
                        {
                            // A value that fails to parse, an unrecognised bool text, or a column
                            // of any other type leaves the default as it was, without a message.
                            try
                            {
                                if (column.DataType == typeof(int))
                                {
                                    column.DefaultValue = int.Parse(defaultValue);
                                }
                                else if (column.DataType == typeof(string))
                                {
                                    column.DefaultValue = defaultValue;
                                }
                                else if (column.DataType == typeof(decimal))
                                {
                                    column.DefaultValue = decimal.Parse(defaultValue.TrimStart('$'), System.Globalization.NumberStyles.Currency);
                                }
                                else if (column.DataType == typeof(bool))
                                {
                                    if (defaultValue == "1" || defaultValue.ToLower() == "true")
                                        column.DefaultValue = true;
                                    else if (defaultValue == "0" || defaultValue.ToLower() == "false")
                                        column.DefaultValue = false;
                                }
                            }
                            catch
                            { }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Passes the table name and this form's Name to the main form's DataSet_Update.
        /// </summary>
        private void DataSet_Update(string Type)
        {
            Program.mf.DataSet_Update(Type, this.Name);
        }




        /// <summary>
        /// Reads the file into a temporary DORDANORDataSet, merges it into dordanorDataSet and
        /// writes PLU back. The duplicate check sees only rows already taken from this file, so the
        /// first row with a given PLUID wins. Rows whose PLUID already exists in
        /// dordanorDataSet.PLU are matched by Merge on that primary key.
        /// </summary>
        private void OpenFromExcel(string filename)
        {
            // HDR=NO makes the first line an ordinary data row, so a header line is dropped only
            // if one of its values fails to convert. IMEX=1 has the provider read mixed-type
            // columns as text.
            const string format = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"{1};HDR=NO;IMEX=1\"";
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using (DORDANORDataSet dataSet = new DORDANORDataSet())
                {
                    // Defaults must be in place before any NewPLURow is created below.
                    SetDefaultValues(dataSet);

                    #region Excel
                    // The extension test ignores case; any extension other than .xls or .xlsx goes
                    // to the text branch.
                    if (System.IO.Path.GetExtension(filename).ToLower().Equals(".xls")
                        || System.IO.Path.GetExtension(filename).ToLower().Equals(".xlsx"))
                    {
                        string connStr;
                        if (System.IO.Path.GetExtension(filename).ToLower().Equals(".xls"))
                        {
                            //excel2003
                            connStr = String.Format(format, filename, "Excel 8.0");
                        }
                        else
                        {
                            //excel2007
                            connStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filename + ";Extended Properties=\"Excel 12.0;HDR=NO;IMEX=1\"";
                        }
                        using (OleDbConnection conn = new OleDbConnection(connStr))
                        {
                            conn.Open();

                            // Lists the workbook's tables; column 2 of each schema row is the
                            // table name.
                            DataTable schema = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                            for (int i = 0; i < schema.Rows.Count; i++)
                            {
                                string s = schema.Rows[i][2].ToString().Trim();
                                // A workbook with a single table is read whatever that table is
                                // called. Otherwise only names ending in $ are read, or in $' when
                                // the sheet name is quoted, so named ranges are skipped. Every
                                // matching sheet is imported, in schema order.
                                if (schema.Rows.Count == 1 || s.EndsWith("$") || s.EndsWith("$'"))  //适用excel2007
                                {
                                    string strCom = "SELECT * FROM [" + s + "]";//Sheet1$
                                    OleDbCommand cmdP = new OleDbCommand(strCom, conn);
                                    using (OleDbDataReader reader = cmdP.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            DORDANORDataSet.PLURow row = dataSet.PLU.NewPLURow();
                                            // FillFields has to run first because it sets PLUID;
                                            // rows below minUserPLUID are dropped.
                                            if (FillFields(reader, row) && row.PLUID >= Properties.Settings.Default.minUserPLUID && (dataSet.PLU.FindByPLUID(row.PLUID) == null))
                                            {
                                                RDS.NL_PLUImportKeep(row);
                                                // Adds a copy of the values as a new row; the row
                                                // built by NewPLURow itself is never attached to the
                                                // table.
                                                dataSet.PLU.Rows.Add(row.ItemArray);
                                            }
                                        }
                                        reader.Close();
                                    }
                                }
                            }
                            conn.Close();
                        }
                    }
                    #endregion

                    #region CSV
                    else
                    {
                        //For CSV Only 
                        string connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.IO.Path.GetDirectoryName(filename) + ";Extended Properties='Text;FMT=Delimited;HDR=NO;IMEX=1;'";
                        // For text files the data source is the folder and the file name is used
                        // as the table name.
                        OleDbConnection conn = new OleDbConnection(connStr);
                        try
                        {
                            conn.Open();
                            OleDbCommand cmd = new OleDbCommand(String.Format(@"SELECT * FROM [{0}]", System.IO.Path.GetFileName(filename)), conn);
                            using (OleDbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    DORDANORDataSet.PLURow row = dataSet.PLU.NewPLURow();
                                    if (FillFields(reader, row) && row.PLUID >= Properties.Settings.Default.minUserPLUID && (dataSet.PLU.FindByPLUID(row.PLUID) == null))
                                    {
                                        RDS.NL_PLUImportKeep(row);
                                        dataSet.PLU.Rows.Add(row.ItemArray);
                                    }
                                }
                                reader.Close();
                            }
                            conn.Close();
                        }
                        finally
                        {
                            if (conn != null)
                                conn.Dispose();
                        }
                    }
                    #endregion

                    // Merging has to happen inside the using block, before the temporary dataset
                    // is disposed.
                    dordanorDataSet.Merge(dataSet);
                }

                // PLU was refilled just before this call, so the only pending PLU changes written
                // here are the imported rows.
                pLUTableAdapter.Update(dordanorDataSet.PLU);
                DataSet_Update("PLU");

                MessageBox.Show(this,
                    Program.GetLang("pw_OperationSuccess"),
                    Program.GetLang("pw_TM_xAManagementProgram") + Properties.Resources.Version, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any failure, including a provider that is not installed, lands here after the
                // finally in the text branch has closed the connection.
                DialogResult result = MessageBox.Show(this,
                    Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine +
                    ex.Message,
                    Program.GetLang("pw_TM_xAManagementProgram") + Properties.Resources.Version, MessageBoxButtons.OK, MessageBoxIcon.Error);

                //安装AccessDatabaseEngine.exe
                if(result == System.Windows.Forms.DialogResult.OK && ex.Message.Contains("Microsoft.ACE.OLEDB.12.0"))
                {
                    string lang = Program.Config_GetCurrentLang();
                    if ("zh-CHS" == lang)
                    {
                        System.Diagnostics.Process.Start("https://www.microsoft.com/zh-cn/download/details.aspx?id=13255");
                    }
                    else if ("zh-CHT" == lang)
                    {
                        System.Diagnostics.Process.Start("https://www.microsoft.com/zh-tw/download/details.aspx?id=13255");
                    }
                    else
                    {
                        System.Diagnostics.Process.Start("https://www.microsoft.com/en-us/download/details.aspx?id=13255 ");
                    }
                }
            }
            finally
            {
                // Restores the cursor on both success and failure.
                Cursor.Current = Cursors.Default;
            }
        }



        /// <summary>
        /// Returns one SELECT expression with the display text as alias: a bool column F shown as D
        /// becomes "IIF([PLU].[F], 1, 0) AS [D]", and a decimal column becomes "CDbl([PLU].[F]) AS
        /// [D]".
        /// </summary>
        private string GetField(string field, string display)
        {
            if (field.Length == 0)
            {
                return String.Empty;
            }
            else if (field == "[Unit].[Name]")
            {
                // The unit name is already a qualified column, so it is used without the [PLU]
                // prefix.
                return String.Format("{0} AS [{1}]", field, display);
            }
            else
            {
                // field must name a PLU column here; otherwise column is null, the next line
                // throws, and SaveToExcel shows the error dialog.
                DataColumn column = dordanorDataSet.PLU.Columns[field];
                if (column.DataType == typeof(bool))
                {
                    return String.Format("IIF([PLU].[{0}], 1, 0) AS [{1}]", field, display);
                }
                else if (column.DataType == typeof(decimal))
                {
                    return String.Format("CDbl([PLU].[{0}]) AS [{1}]", field, display);
                }
                else
                {
                    return String.Format("[PLU].[{0}] AS [{1}]", field, display);
                }
            }
        }

        /// <summary>
        /// Exports PLU rows with PLUID at least minUserPLUID, ordered by PLUID, in mapping order. A
        /// file exported this way therefore lines up with the same mapping on a later import.
        /// </summary>
        private void SaveToExcel(string filename)
        {
            try
            {
                string strCom = String.Empty;
                string field = String.Empty;
                string display = String.Empty;

                #region first
                int i = 0;
                // Finds the first mapping row that has a field, so the built list does not start
                // with a comma.
                for (; i < excelBindingSource.Count; i++)
                {
                    DataRowView rv = (DataRowView)excelBindingSource[i];
                    DORDANORDataSet.ExcelRow row = (DORDANORDataSet.ExcelRow)(rv.Row);
                    field = row.Field;
                    if (!String.IsNullOrEmpty(field))
                    {
                        if (field == "PC_UD_Plus") field = "PC_UD";
                        // A field missing from PLU_Col gives null here, and the exception ends the
                        // export in the catch below.
                        display = uiDataSet.PLU_Col.FindByField(field).Display;
                        break;
                    }
                }
                // With no mapped field at all the export stops quietly and the file is left
                // untouched.
                if (i == excelBindingSource.Count)
                    return;
                strCom += GetField(field, display);
                #endregion

                // Every later mapping row that has a field adds ", expression" in grid order.
                for (int j = i + 1; j < excelBindingSource.Count; j++)
                {
                    DataRowView rv = (DataRowView)excelBindingSource[j];
                    DORDANORDataSet.ExcelRow row = (DORDANORDataSet.ExcelRow)(rv.Row);
                    field = row.Field;
                    display = uiDataSet.PLU_Col.FindByField(field).Display;

                    // 既有的 Excel 檔案沒有"以件爲單位"這個欄位，故不能直接使用 Plus，
                    // 但是此欄位沒有預設值，導出時會引發異常。
                    if (field == "PC_UD_Plus")
                    {
                        field = "PC_UD";
                    }

                    if (!String.IsNullOrEmpty(field))
                    {
                        display = uiDataSet.PLU_Col.FindByField(field).Display;
                        strCom += "," + GetField(field, display);
                    }
                }


                // Once the query is built, the file is removed so that SELECT INTO creates a new
                // table; the user already confirmed overwriting.
                if (System.IO.File.Exists(filename))
                {
                    System.IO.File.Delete(filename);
                }

                Cursor.Current = Cursors.WaitCursor;

                // The INNER JOIN with Unit means that PLU rows whose UnitID has no Unit row are
                // not exported.
                if (System.IO.Path.GetExtension(filename).ToLower().Equals(".xls"))
                {
                    using (OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.DORDANORConnectionString))
                    {
                        OleDbCommand cmdP = new OleDbCommand();
                        cmdP.Connection = conn;
                        conn.Open();
                        cmdP.CommandText = String.Format(@"SELECT {0} INTO [Excel 8.0;Database={1}].[Sheet1]" +
                            @"FROM ([PLU] INNER JOIN [Unit] ON [PLU].[UnitID] = [Unit].[UnitID])" +
                            @"WHERE [PLUID] >= {2} ORDER BY [PLUID]", strCom, filename, Properties.Settings.Default.minUserPLUID);
                        cmdP.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                else if (System.IO.Path.GetExtension(filename).ToLower().Equals(".csv"))
                {
                    using (OleDbConnection conn = new OleDbConnection(Properties.Settings.Default.DORDANORConnectionString))
                    {
                        OleDbCommand cmdP = new OleDbCommand();
                        cmdP.Connection = conn;
                        conn.Open();
                        // For text output the folder is the database and the file name is the
                        // table name.
                        cmdP.CommandText = String.Format(@"SELECT {0} INTO [TEXT;Database={1}].[{3}]" +
                            @"FROM ([PLU] INNER JOIN [Unit] ON [PLU].[UnitID] = [Unit].[UnitID])" +
                            @"WHERE [PLUID] >= {2} ORDER BY [PLUID]", strCom, System.IO.Path.GetDirectoryName(filename),
                            Properties.Settings.Default.minUserPLUID, System.IO.Path.GetFileName(filename));
                        cmdP.ExecuteNonQuery();
                        conn.Close();
                    }
                }
                else
                {
                    throw new System.IO.IOException("Only .xls and .csv allowed");
                }


                MessageBox.Show(this,
                    Program.GetLang("pw_OperationSuccess"),
                    Program.GetLang("pw_TM_xAManagementProgram") + Properties.Resources.Version, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult closes the form when it is shown modally; the new file is
                // then opened with its associated program.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                System.Diagnostics.Process.Start(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this,
                    Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine +
                    ex.Message,
                    Program.GetLang("pw_TM_xAManagementProgram") + Properties.Resources.Version, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Nothing happens without mapping rows. Both paths refill PLU from the database first,
        /// which discards unsaved PLU edits and means an import writes back only its own rows.
        /// </summary>
        private void exeButton_Click(object sender, EventArgs e)
        {
            if (excelBindingSource.Count <= 0) return;

            if (saveButton.Checked)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                // The overwrite prompt is the user's consent to the delete in SaveToExcel.
                fileDialog.OverwritePrompt = true;
                fileDialog.Filter = Program.GetLang("pw_ExcelFile___XLS____xls_CSVFile___CSV____csv");
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    pLUTableAdapter.ClearBeforeFill = true;
                    pLUTableAdapter.Fill(dordanorDataSet.PLU);
                    SaveToExcel(fileDialog.FileName);
                }
            }
            else if (openButton.Checked)
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.CheckFileExists = true;
                fileDialog.Filter = Program.GetLang("pw_Excel_CSVFile___XLS___XLSX___CSV____xls___xlsx___csv");
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    pLUTableAdapter.ClearBeforeFill = true;
                    pLUTableAdapter.Fill(dordanorDataSet.PLU);
                    OpenFromExcel(fileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Shared by both radio buttons, so the button follows whichever mode is checked.
        /// </summary>
        private void saveButton_CheckedChanged(object sender, EventArgs e)
        {
            exeButton.Enabled = saveButton.Checked || openButton.Checked;
        }

        /// <summary>
        /// Commits pending grid edits and, if anything changed, saves the mapping and default
        /// tables, then notifies the main form.
        /// </summary>
        private void ExcelForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Validate();
            // Mono does not implement ContainerControl.Validate, so the grids commit their cells.
            excelDataGridView.EndEdit();
            excelDefaultDataGridView.EndEdit();

            try
            {
                excelBindingSource.EndEdit();
                excelDefaultBindingSource.EndEdit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this,
                    Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine +
                    ex.Message,
                    Program.GetLang("pw_TM_xAManagementProgram") + Properties.Resources.Version, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Only the mapping source's pending edit is cancelled; the save below still runs.
                excelBindingSource.CancelEdit();
            }

            // HasChanges also covers the deletions staged by the two clear buttons.
            if (dordanorDataSet.HasChanges())
            {
                try
                {
                    excelTableAdapter.Update(dordanorDataSet.Excel);
                    excelDefaultTableAdapter.Update(dordanorDataSet.ExcelDefault);
                    Program.mf.DataSet_Update("Excel", this.Name);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this,
                        Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine +
                        ex.Message,
                        Program.GetLang("pw_TM_xAManagementProgram") + Properties.Resources.Version, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Mono's DataGridViewComboBoxCell neither shows the DisplayMember of a field nor turns a
        /// chosen display text back into its ValueMember (nor raises CellParsing), so the field
        /// columns do both through PLU_Col.
        /// </summary>
        private void FieldColumn_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only combo columns are mapped, so ID and default-value cells keep their own text.
            if (!(((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) || e.Value == null)
                return;
            // A stored value that has no PLU_Col row is shown unchanged.
            UIDataSet.PLU_ColRow row = uiDataSet.PLU_Col.FindByField(e.Value.ToString());
            if (row != null)
            {
                e.Value = row.Display;
                e.FormattingApplied = true;
            }
        }

        private void FieldColumn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // A RowIndex of -1 is the header row.
            if (e.RowIndex < 0 || !(grid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
                return;
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // A value that is already a Field returns here; this also ends the second
            // CellValueChanged that the assignment below raises.
            if (cell.Value == null || uiDataSet.PLU_Col.FindByField(cell.Value.ToString()) != null)
                return;
            // Turns a chosen Display text back into its Field; if two rows share a Display, the
            // first one found wins.
            DataRow[] rows = uiDataSet.PLU_Col.Select(String.Format("[Display] = '{0}'", cell.Value.ToString().Replace("'", "''")));
            if (rows.Length > 0)
                cell.Value = rows[0]["Field"];
        }

        /// <summary>
        /// Deleting only marks the rows in dordanorDataSet; the database changes when FormClosed
        /// calls Update.
        /// </summary>
        private void clearToolStripButton_Click(object sender, EventArgs e)
        {
            foreach (DataRowView row in excelBindingSource)
            {
                row.Row.Delete();
            }
        }

        /// <summary>
        /// Same as clearToolStripButton_Click, but for the default-value rows.
        /// </summary>
        private void clearDefaultToolStripButton_Click(object sender, EventArgs e)
        {
            foreach (DataRowView row in excelDefaultBindingSource)
            {
                row.Row.Delete();
            }
        }
    }
}
