using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DORDANOR
{
    partial class TXTEditorForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TXTEditorForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.exeButton = new System.Windows.Forms.Button();
            this.uiDataSet = new DORDANOR.UIDataSet();
            this.H1_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.Code_ComboBox = new System.Windows.Forms.ComboBox();
            this.Result_TextBox = new System.Windows.Forms.TextBox();
            this.H2_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.ptc_DataGridView = new System.Windows.Forms.DataGridView();
            this.iDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMD1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.display1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMD2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.display2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMD3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.display3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ptc_BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ptc_BindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.arrow_up_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.arrow_down_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ptc_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.FromToFile_CM_Panel = new System.Windows.Forms.Panel();
            this.Table_No_Panel = new System.Windows.Forms.Panel();
            this.FromFile_Table_F1_TextBox = new System.Windows.Forms.TextBox();
            this.MA6_Label = new System.Windows.Forms.Label();
            this.FromFile_Table_F2_TextBox = new System.Windows.Forms.TextBox();
            this.MA5_Label = new System.Windows.Forms.Label();
            this.FromFile_Table_F3_TextBox = new System.Windows.Forms.TextBox();
            this.MA4_Label = new System.Windows.Forms.Label();
            this.FromFile_Table_F4_TextBox = new System.Windows.Forms.TextBox();
            this.MA3_Label = new System.Windows.Forms.Label();
            this.FromFile_Table_F5_TextBox = new System.Windows.Forms.TextBox();
            this.MA2_Label = new System.Windows.Forms.Label();
            this.FromFile_Table_F6_TextBox = new System.Windows.Forms.TextBox();
            this.MA1_Label = new System.Windows.Forms.Label();
            this.FromFile_Table_T1_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_Table_T2_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_Table_T3_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_Table_T4_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_Table_T5_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_Table_T6_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_Sub_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_Table_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_Cutdown_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_DecimalMode_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_Neg_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_Div_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_Multi_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_NULL_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_Add_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_Table_Default_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_Cutdown_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_DecimalMode_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_OP_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_R_Panel = new System.Windows.Forms.Panel();
            this.FromFile_ReadConst_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_ReadConst_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_ReadMark_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_ReadMark_ComboBox = new System.Windows.Forms.ComboBox();
            this.FromFile_ReadTo_SP_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_DropCHAR_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_ReadBytes_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_ReadBytes_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.FromFile_Keep_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_ReadTo_CM_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_DropCHAR_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_ReadTo_SP_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_ReadTo_CM_ComboBox = new System.Windows.Forms.ComboBox();
            this.MB1_Label = new System.Windows.Forms.Label();
            this.FromFile_W_Panel = new System.Windows.Forms.Panel();
            this.FromFile_GoOnIf_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_GoOnIf_TextBox = new System.Windows.Forms.TextBox();
            this.FromFile_JudgeMark_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_JudgeMark_ComboBox = new System.Windows.Forms.ComboBox();
            this.FromFile_SaveTo_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_NoSave_RadioButton = new System.Windows.Forms.RadioButton();
            this.FromFile_SaveTo_ComboBox = new System.Windows.Forms.ComboBox();
            this.fileTask_Content_BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ToFile_R_Panel = new System.Windows.Forms.Panel();
            this.ToFile_ReadConst_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_ReadMark_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_LoadFrom_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_Keep_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_ReadMark_ComboBox = new System.Windows.Forms.ComboBox();
            this.ToFile_LoadFrom_ComboBox = new System.Windows.Forms.ComboBox();
            this.fileTask_Content_BindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.ToFile_ReadConst_TextBox = new System.Windows.Forms.TextBox();
            this.ToFile_W_Panel = new System.Windows.Forms.Panel();
            this.ToFile_JudgeMark_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_JudgeMark_ComboBox = new System.Windows.Forms.ComboBox();
            this.ToFile_WriteWith_SP_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_WriteDirectly_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_GoOnIf_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_WriteBytes_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_WriteBytes_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ToFile_WriteWith_CM_RadioButton = new System.Windows.Forms.RadioButton();
            this.ToFile_GoOnIf_TextBox = new System.Windows.Forms.TextBox();
            this.ToFile_WriteWith_SP_TextBox = new System.Windows.Forms.TextBox();
            this.ToFile_WriteWith_CM_ComboBox = new System.Windows.Forms.ComboBox();
            this.MB2_Label = new System.Windows.Forms.Label();
            this.ToFile_NoSave_RadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataSet)).BeginInit();
            this.H1_SplitContainer.Panel1.SuspendLayout();
            this.H1_SplitContainer.Panel2.SuspendLayout();
            this.H1_SplitContainer.SuspendLayout();
            this.H2_SplitContainer.Panel1.SuspendLayout();
            this.H2_SplitContainer.Panel2.SuspendLayout();
            this.H2_SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptc_DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptc_BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptc_BindingNavigator)).BeginInit();
            this.ptc_BindingNavigator.SuspendLayout();
            this.ptc_TableLayoutPanel.SuspendLayout();
            this.FromToFile_CM_Panel.SuspendLayout();
            this.Table_No_Panel.SuspendLayout();
            this.FromFile_R_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FromFile_ReadBytes_NumericUpDown)).BeginInit();
            this.FromFile_W_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileTask_Content_BindingSource1)).BeginInit();
            this.ToFile_R_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileTask_Content_BindingSource2)).BeginInit();
            this.ToFile_W_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToFile_WriteBytes_NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // exeButton
            // 
            this.exeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.exeButton, "exeButton");
            this.exeButton.Name = "exeButton";
            this.exeButton.UseVisualStyleBackColor = true;
            // 
            // uiDataSet
            // 
            this.uiDataSet.DataSetName = "UIDataSet";
            this.uiDataSet.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.uiDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // H1_SplitContainer
            // 
            resources.ApplyResources(this.H1_SplitContainer, "H1_SplitContainer");
            this.H1_SplitContainer.Name = "H1_SplitContainer";
            // 
            // H1_SplitContainer.Panel1
            // 
            this.H1_SplitContainer.Panel1.Controls.Add(this.Code_ComboBox);
            this.H1_SplitContainer.Panel1.Controls.Add(this.Result_TextBox);
            this.H1_SplitContainer.Panel1.Controls.Add(this.exeButton);
            this.H1_SplitContainer.Panel1.Controls.Add(this.cancelButton);
            // 
            // H1_SplitContainer.Panel2
            // 
            this.H1_SplitContainer.Panel2.Controls.Add(this.H2_SplitContainer);
            // 
            // Code_ComboBox
            // 
            this.Code_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.Code_ComboBox, "Code_ComboBox");
            this.Code_ComboBox.Name = "Code_ComboBox";
            this.Code_ComboBox.TextChanged += new System.EventHandler(this.Code_ComboBox_TextChanged);
            // 
            // Result_TextBox
            // 
            this.Result_TextBox.AcceptsReturn = true;
            this.Result_TextBox.AcceptsTab = true;
            resources.ApplyResources(this.Result_TextBox, "Result_TextBox");
            this.Result_TextBox.Name = "Result_TextBox";
            this.Result_TextBox.ReadOnly = true;
            // 
            // H2_SplitContainer
            // 
            resources.ApplyResources(this.H2_SplitContainer, "H2_SplitContainer");
            this.H2_SplitContainer.Name = "H2_SplitContainer";
            // 
            // H2_SplitContainer.Panel1
            // 
            this.H2_SplitContainer.Panel1.Controls.Add(this.ptc_DataGridView);
            this.H2_SplitContainer.Panel1.Controls.Add(this.ptc_BindingNavigator);
            // 
            // H2_SplitContainer.Panel2
            // 
            this.H2_SplitContainer.Panel2.Controls.Add(this.ptc_TableLayoutPanel);
            // 
            // ptc_DataGridView
            // 
            this.ptc_DataGridView.AllowUserToAddRows = false;
            this.ptc_DataGridView.AutoGenerateColumns = false;
            this.ptc_DataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.ptc_DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ptc_DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn1,
            this.cMD1DataGridViewTextBoxColumn,
            this.display1DataGridViewTextBoxColumn,
            this.cMD2DataGridViewTextBoxColumn,
            this.display2DataGridViewTextBoxColumn,
            this.cMD3DataGridViewTextBoxColumn,
            this.display3DataGridViewTextBoxColumn});
            this.ptc_DataGridView.DataSource = this.ptc_BindingSource;
            resources.ApplyResources(this.ptc_DataGridView, "ptc_DataGridView");
            this.ptc_DataGridView.Name = "ptc_DataGridView";
            this.ptc_DataGridView.RowTemplate.Height = 23;
            this.ptc_DataGridView.CurrentCellChanged += new System.EventHandler(this.ptc_DataGridView_CurrentCellChanged);
            // 
            // iDDataGridViewTextBoxColumn1
            // 
            this.iDDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.iDDataGridViewTextBoxColumn1.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn1.FillWeight = 20F;
            resources.ApplyResources(this.iDDataGridViewTextBoxColumn1, "iDDataGridViewTextBoxColumn1");
            this.iDDataGridViewTextBoxColumn1.Name = "iDDataGridViewTextBoxColumn1";
            this.iDDataGridViewTextBoxColumn1.ReadOnly = true;
            this.iDDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cMD1DataGridViewTextBoxColumn
            // 
            this.cMD1DataGridViewTextBoxColumn.DataPropertyName = "CMD1";
            resources.ApplyResources(this.cMD1DataGridViewTextBoxColumn, "cMD1DataGridViewTextBoxColumn");
            this.cMD1DataGridViewTextBoxColumn.Name = "cMD1DataGridViewTextBoxColumn";
            this.cMD1DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // display1DataGridViewTextBoxColumn
            // 
            this.display1DataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.display1DataGridViewTextBoxColumn.DataPropertyName = "Display1";
            resources.ApplyResources(this.display1DataGridViewTextBoxColumn, "display1DataGridViewTextBoxColumn");
            this.display1DataGridViewTextBoxColumn.Name = "display1DataGridViewTextBoxColumn";
            this.display1DataGridViewTextBoxColumn.ReadOnly = true;
            this.display1DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cMD2DataGridViewTextBoxColumn
            // 
            this.cMD2DataGridViewTextBoxColumn.DataPropertyName = "CMD2";
            resources.ApplyResources(this.cMD2DataGridViewTextBoxColumn, "cMD2DataGridViewTextBoxColumn");
            this.cMD2DataGridViewTextBoxColumn.Name = "cMD2DataGridViewTextBoxColumn";
            this.cMD2DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // display2DataGridViewTextBoxColumn
            // 
            this.display2DataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.display2DataGridViewTextBoxColumn.DataPropertyName = "Display2";
            resources.ApplyResources(this.display2DataGridViewTextBoxColumn, "display2DataGridViewTextBoxColumn");
            this.display2DataGridViewTextBoxColumn.Name = "display2DataGridViewTextBoxColumn";
            this.display2DataGridViewTextBoxColumn.ReadOnly = true;
            this.display2DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cMD3DataGridViewTextBoxColumn
            // 
            this.cMD3DataGridViewTextBoxColumn.DataPropertyName = "CMD3";
            resources.ApplyResources(this.cMD3DataGridViewTextBoxColumn, "cMD3DataGridViewTextBoxColumn");
            this.cMD3DataGridViewTextBoxColumn.Name = "cMD3DataGridViewTextBoxColumn";
            this.cMD3DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // display3DataGridViewTextBoxColumn
            // 
            this.display3DataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.display3DataGridViewTextBoxColumn.DataPropertyName = "Display3";
            resources.ApplyResources(this.display3DataGridViewTextBoxColumn, "display3DataGridViewTextBoxColumn");
            this.display3DataGridViewTextBoxColumn.Name = "display3DataGridViewTextBoxColumn";
            this.display3DataGridViewTextBoxColumn.ReadOnly = true;
            this.display3DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ptc_BindingSource
            // 
            this.ptc_BindingSource.DataMember = "PTC";
            this.ptc_BindingSource.DataSource = this.uiDataSet;
            // 
            // ptc_BindingNavigator
            // 
            this.ptc_BindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.ptc_BindingNavigator.BindingSource = this.ptc_BindingSource;
            this.ptc_BindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.ptc_BindingNavigator.DeleteItem = null;
            this.ptc_BindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.arrow_up_ToolStripButton,
            this.arrow_down_ToolStripButton});
            resources.ApplyResources(this.ptc_BindingNavigator, "ptc_BindingNavigator");
            this.ptc_BindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.ptc_BindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.ptc_BindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.ptc_BindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.ptc_BindingNavigator.Name = "ptc_BindingNavigator";
            this.ptc_BindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem");
            this.bindingNavigatorAddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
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
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // arrow_up_ToolStripButton
            // 
            this.arrow_up_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.arrow_up_ToolStripButton.Image = global::DORDANOR.Properties.Resources.ArrowUp;
            resources.ApplyResources(this.arrow_up_ToolStripButton, "arrow_up_ToolStripButton");
            this.arrow_up_ToolStripButton.Name = "arrow_up_ToolStripButton";
            this.arrow_up_ToolStripButton.Click += new System.EventHandler(this.arrow_up_ToolStripButton_Click);
            // 
            // arrow_down_ToolStripButton
            // 
            this.arrow_down_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.arrow_down_ToolStripButton.Image = global::DORDANOR.Properties.Resources.ArrowDown;
            resources.ApplyResources(this.arrow_down_ToolStripButton, "arrow_down_ToolStripButton");
            this.arrow_down_ToolStripButton.Name = "arrow_down_ToolStripButton";
            this.arrow_down_ToolStripButton.Click += new System.EventHandler(this.arrow_down_ToolStripButton_Click);
            // 
            // ptc_TableLayoutPanel
            // 
            resources.ApplyResources(this.ptc_TableLayoutPanel, "ptc_TableLayoutPanel");
            this.ptc_TableLayoutPanel.Controls.Add(this.FromToFile_CM_Panel, 0, 1);
            this.ptc_TableLayoutPanel.Controls.Add(this.FromFile_R_Panel, 0, 0);
            this.ptc_TableLayoutPanel.Controls.Add(this.FromFile_W_Panel, 0, 2);
            this.ptc_TableLayoutPanel.Controls.Add(this.ToFile_R_Panel, 0, 3);
            this.ptc_TableLayoutPanel.Controls.Add(this.ToFile_W_Panel, 0, 4);
            this.ptc_TableLayoutPanel.Name = "ptc_TableLayoutPanel";
            // 
            // FromToFile_CM_Panel
            // 
            this.FromToFile_CM_Panel.Controls.Add(this.Table_No_Panel);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_Sub_RadioButton);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_Table_RadioButton);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_Cutdown_RadioButton);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_DecimalMode_RadioButton);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_Neg_RadioButton);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_Div_RadioButton);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_Multi_RadioButton);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_NULL_RadioButton);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_Add_RadioButton);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_Table_Default_TextBox);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_Cutdown_TextBox);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_DecimalMode_TextBox);
            this.FromToFile_CM_Panel.Controls.Add(this.FromFile_OP_TextBox);
            resources.ApplyResources(this.FromToFile_CM_Panel, "FromToFile_CM_Panel");
            this.FromToFile_CM_Panel.Name = "FromToFile_CM_Panel";
            // 
            // Table_No_Panel
            // 
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_F1_TextBox);
            this.Table_No_Panel.Controls.Add(this.MA6_Label);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_F2_TextBox);
            this.Table_No_Panel.Controls.Add(this.MA5_Label);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_F3_TextBox);
            this.Table_No_Panel.Controls.Add(this.MA4_Label);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_F4_TextBox);
            this.Table_No_Panel.Controls.Add(this.MA3_Label);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_F5_TextBox);
            this.Table_No_Panel.Controls.Add(this.MA2_Label);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_F6_TextBox);
            this.Table_No_Panel.Controls.Add(this.MA1_Label);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_T1_TextBox);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_T2_TextBox);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_T3_TextBox);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_T4_TextBox);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_T5_TextBox);
            this.Table_No_Panel.Controls.Add(this.FromFile_Table_T6_TextBox);
            resources.ApplyResources(this.Table_No_Panel, "Table_No_Panel");
            this.Table_No_Panel.Name = "Table_No_Panel";
            // 
            // FromFile_Table_F1_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_F1_TextBox, "FromFile_Table_F1_TextBox");
            this.FromFile_Table_F1_TextBox.Name = "FromFile_Table_F1_TextBox";
            this.FromFile_Table_F1_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // MA6_Label
            // 
            resources.ApplyResources(this.MA6_Label, "MA6_Label");
            this.MA6_Label.Name = "MA6_Label";
            // 
            // FromFile_Table_F2_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_F2_TextBox, "FromFile_Table_F2_TextBox");
            this.FromFile_Table_F2_TextBox.Name = "FromFile_Table_F2_TextBox";
            this.FromFile_Table_F2_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // MA5_Label
            // 
            resources.ApplyResources(this.MA5_Label, "MA5_Label");
            this.MA5_Label.Name = "MA5_Label";
            // 
            // FromFile_Table_F3_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_F3_TextBox, "FromFile_Table_F3_TextBox");
            this.FromFile_Table_F3_TextBox.Name = "FromFile_Table_F3_TextBox";
            this.FromFile_Table_F3_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // MA4_Label
            // 
            resources.ApplyResources(this.MA4_Label, "MA4_Label");
            this.MA4_Label.Name = "MA4_Label";
            // 
            // FromFile_Table_F4_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_F4_TextBox, "FromFile_Table_F4_TextBox");
            this.FromFile_Table_F4_TextBox.Name = "FromFile_Table_F4_TextBox";
            this.FromFile_Table_F4_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // MA3_Label
            // 
            resources.ApplyResources(this.MA3_Label, "MA3_Label");
            this.MA3_Label.Name = "MA3_Label";
            // 
            // FromFile_Table_F5_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_F5_TextBox, "FromFile_Table_F5_TextBox");
            this.FromFile_Table_F5_TextBox.Name = "FromFile_Table_F5_TextBox";
            this.FromFile_Table_F5_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // MA2_Label
            // 
            resources.ApplyResources(this.MA2_Label, "MA2_Label");
            this.MA2_Label.Name = "MA2_Label";
            // 
            // FromFile_Table_F6_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_F6_TextBox, "FromFile_Table_F6_TextBox");
            this.FromFile_Table_F6_TextBox.Name = "FromFile_Table_F6_TextBox";
            this.FromFile_Table_F6_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // MA1_Label
            // 
            resources.ApplyResources(this.MA1_Label, "MA1_Label");
            this.MA1_Label.Name = "MA1_Label";
            // 
            // FromFile_Table_T1_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_T1_TextBox, "FromFile_Table_T1_TextBox");
            this.FromFile_Table_T1_TextBox.Name = "FromFile_Table_T1_TextBox";
            this.FromFile_Table_T1_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Table_T2_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_T2_TextBox, "FromFile_Table_T2_TextBox");
            this.FromFile_Table_T2_TextBox.Name = "FromFile_Table_T2_TextBox";
            this.FromFile_Table_T2_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Table_T3_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_T3_TextBox, "FromFile_Table_T3_TextBox");
            this.FromFile_Table_T3_TextBox.Name = "FromFile_Table_T3_TextBox";
            this.FromFile_Table_T3_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Table_T4_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_T4_TextBox, "FromFile_Table_T4_TextBox");
            this.FromFile_Table_T4_TextBox.Name = "FromFile_Table_T4_TextBox";
            this.FromFile_Table_T4_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Table_T5_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_T5_TextBox, "FromFile_Table_T5_TextBox");
            this.FromFile_Table_T5_TextBox.Name = "FromFile_Table_T5_TextBox";
            this.FromFile_Table_T5_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Table_T6_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_T6_TextBox, "FromFile_Table_T6_TextBox");
            this.FromFile_Table_T6_TextBox.Name = "FromFile_Table_T6_TextBox";
            this.FromFile_Table_T6_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Sub_RadioButton
            // 
            resources.ApplyResources(this.FromFile_Sub_RadioButton, "FromFile_Sub_RadioButton");
            this.FromFile_Sub_RadioButton.Name = "FromFile_Sub_RadioButton";
            this.FromFile_Sub_RadioButton.TabStop = true;
            this.FromFile_Sub_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_Sub_RadioButton.CheckedChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Table_RadioButton
            // 
            resources.ApplyResources(this.FromFile_Table_RadioButton, "FromFile_Table_RadioButton");
            this.FromFile_Table_RadioButton.Name = "FromFile_Table_RadioButton";
            this.FromFile_Table_RadioButton.TabStop = true;
            this.FromFile_Table_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_Table_RadioButton.CheckedChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Cutdown_RadioButton
            // 
            resources.ApplyResources(this.FromFile_Cutdown_RadioButton, "FromFile_Cutdown_RadioButton");
            this.FromFile_Cutdown_RadioButton.Name = "FromFile_Cutdown_RadioButton";
            this.FromFile_Cutdown_RadioButton.TabStop = true;
            this.FromFile_Cutdown_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_Cutdown_RadioButton.CheckedChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_DecimalMode_RadioButton
            // 
            resources.ApplyResources(this.FromFile_DecimalMode_RadioButton, "FromFile_DecimalMode_RadioButton");
            this.FromFile_DecimalMode_RadioButton.Name = "FromFile_DecimalMode_RadioButton";
            this.FromFile_DecimalMode_RadioButton.TabStop = true;
            this.FromFile_DecimalMode_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_DecimalMode_RadioButton.CheckedChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Neg_RadioButton
            // 
            resources.ApplyResources(this.FromFile_Neg_RadioButton, "FromFile_Neg_RadioButton");
            this.FromFile_Neg_RadioButton.Name = "FromFile_Neg_RadioButton";
            this.FromFile_Neg_RadioButton.TabStop = true;
            this.FromFile_Neg_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_Neg_RadioButton.CheckedChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Div_RadioButton
            // 
            resources.ApplyResources(this.FromFile_Div_RadioButton, "FromFile_Div_RadioButton");
            this.FromFile_Div_RadioButton.Name = "FromFile_Div_RadioButton";
            this.FromFile_Div_RadioButton.TabStop = true;
            this.FromFile_Div_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_Div_RadioButton.CheckedChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Multi_RadioButton
            // 
            resources.ApplyResources(this.FromFile_Multi_RadioButton, "FromFile_Multi_RadioButton");
            this.FromFile_Multi_RadioButton.Name = "FromFile_Multi_RadioButton";
            this.FromFile_Multi_RadioButton.TabStop = true;
            this.FromFile_Multi_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_Multi_RadioButton.CheckedChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_NULL_RadioButton
            // 
            resources.ApplyResources(this.FromFile_NULL_RadioButton, "FromFile_NULL_RadioButton");
            this.FromFile_NULL_RadioButton.Name = "FromFile_NULL_RadioButton";
            this.FromFile_NULL_RadioButton.TabStop = true;
            this.FromFile_NULL_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_NULL_RadioButton.CheckedChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Add_RadioButton
            // 
            resources.ApplyResources(this.FromFile_Add_RadioButton, "FromFile_Add_RadioButton");
            this.FromFile_Add_RadioButton.Name = "FromFile_Add_RadioButton";
            this.FromFile_Add_RadioButton.TabStop = true;
            this.FromFile_Add_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_Add_RadioButton.CheckedChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Table_Default_TextBox
            // 
            resources.ApplyResources(this.FromFile_Table_Default_TextBox, "FromFile_Table_Default_TextBox");
            this.FromFile_Table_Default_TextBox.Name = "FromFile_Table_Default_TextBox";
            this.FromFile_Table_Default_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_Cutdown_TextBox
            // 
            resources.ApplyResources(this.FromFile_Cutdown_TextBox, "FromFile_Cutdown_TextBox");
            this.FromFile_Cutdown_TextBox.Name = "FromFile_Cutdown_TextBox";
            this.FromFile_Cutdown_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_DecimalMode_TextBox
            // 
            resources.ApplyResources(this.FromFile_DecimalMode_TextBox, "FromFile_DecimalMode_TextBox");
            this.FromFile_DecimalMode_TextBox.Name = "FromFile_DecimalMode_TextBox";
            this.FromFile_DecimalMode_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_OP_TextBox
            // 
            resources.ApplyResources(this.FromFile_OP_TextBox, "FromFile_OP_TextBox");
            this.FromFile_OP_TextBox.Name = "FromFile_OP_TextBox";
            this.FromFile_OP_TextBox.TextChanged += new System.EventHandler(this.FromToFile_CM_Changed);
            // 
            // FromFile_R_Panel
            // 
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadConst_RadioButton);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadConst_TextBox);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadMark_RadioButton);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadMark_ComboBox);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadTo_SP_RadioButton);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_DropCHAR_RadioButton);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadBytes_RadioButton);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadBytes_NumericUpDown);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_Keep_RadioButton);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadTo_CM_RadioButton);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_DropCHAR_TextBox);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadTo_SP_TextBox);
            this.FromFile_R_Panel.Controls.Add(this.FromFile_ReadTo_CM_ComboBox);
            this.FromFile_R_Panel.Controls.Add(this.MB1_Label);
            resources.ApplyResources(this.FromFile_R_Panel, "FromFile_R_Panel");
            this.FromFile_R_Panel.Name = "FromFile_R_Panel";
            // 
            // FromFile_ReadConst_RadioButton
            // 
            resources.ApplyResources(this.FromFile_ReadConst_RadioButton, "FromFile_ReadConst_RadioButton");
            this.FromFile_ReadConst_RadioButton.Name = "FromFile_ReadConst_RadioButton";
            this.FromFile_ReadConst_RadioButton.TabStop = true;
            this.FromFile_ReadConst_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_ReadConst_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_ReadConst_TextBox
            // 
            resources.ApplyResources(this.FromFile_ReadConst_TextBox, "FromFile_ReadConst_TextBox");
            this.FromFile_ReadConst_TextBox.Name = "FromFile_ReadConst_TextBox";
            this.FromFile_ReadConst_TextBox.TextChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_ReadMark_RadioButton
            // 
            resources.ApplyResources(this.FromFile_ReadMark_RadioButton, "FromFile_ReadMark_RadioButton");
            this.FromFile_ReadMark_RadioButton.Name = "FromFile_ReadMark_RadioButton";
            this.FromFile_ReadMark_RadioButton.TabStop = true;
            this.FromFile_ReadMark_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_ReadMark_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_ReadMark_ComboBox
            // 
            this.FromFile_ReadMark_ComboBox.DisplayMember = "Display";
            this.FromFile_ReadMark_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.FromFile_ReadMark_ComboBox, "FromFile_ReadMark_ComboBox");
            this.FromFile_ReadMark_ComboBox.Name = "FromFile_ReadMark_ComboBox";
            this.FromFile_ReadMark_ComboBox.ValueMember = "Command";
            this.FromFile_ReadMark_ComboBox.SelectedValueChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_ReadTo_SP_RadioButton
            // 
            resources.ApplyResources(this.FromFile_ReadTo_SP_RadioButton, "FromFile_ReadTo_SP_RadioButton");
            this.FromFile_ReadTo_SP_RadioButton.Name = "FromFile_ReadTo_SP_RadioButton";
            this.FromFile_ReadTo_SP_RadioButton.TabStop = true;
            this.FromFile_ReadTo_SP_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_ReadTo_SP_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_DropCHAR_RadioButton
            // 
            resources.ApplyResources(this.FromFile_DropCHAR_RadioButton, "FromFile_DropCHAR_RadioButton");
            this.FromFile_DropCHAR_RadioButton.Name = "FromFile_DropCHAR_RadioButton";
            this.FromFile_DropCHAR_RadioButton.TabStop = true;
            this.FromFile_DropCHAR_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_DropCHAR_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_ReadBytes_RadioButton
            // 
            resources.ApplyResources(this.FromFile_ReadBytes_RadioButton, "FromFile_ReadBytes_RadioButton");
            this.FromFile_ReadBytes_RadioButton.Name = "FromFile_ReadBytes_RadioButton";
            this.FromFile_ReadBytes_RadioButton.TabStop = true;
            this.FromFile_ReadBytes_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_ReadBytes_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_ReadBytes_NumericUpDown
            // 
            resources.ApplyResources(this.FromFile_ReadBytes_NumericUpDown, "FromFile_ReadBytes_NumericUpDown");
            this.FromFile_ReadBytes_NumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.FromFile_ReadBytes_NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FromFile_ReadBytes_NumericUpDown.Name = "FromFile_ReadBytes_NumericUpDown";
            this.FromFile_ReadBytes_NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FromFile_ReadBytes_NumericUpDown.ValueChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_Keep_RadioButton
            // 
            resources.ApplyResources(this.FromFile_Keep_RadioButton, "FromFile_Keep_RadioButton");
            this.FromFile_Keep_RadioButton.Name = "FromFile_Keep_RadioButton";
            this.FromFile_Keep_RadioButton.TabStop = true;
            this.FromFile_Keep_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_Keep_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_ReadTo_CM_RadioButton
            // 
            resources.ApplyResources(this.FromFile_ReadTo_CM_RadioButton, "FromFile_ReadTo_CM_RadioButton");
            this.FromFile_ReadTo_CM_RadioButton.Name = "FromFile_ReadTo_CM_RadioButton";
            this.FromFile_ReadTo_CM_RadioButton.TabStop = true;
            this.FromFile_ReadTo_CM_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_ReadTo_CM_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_DropCHAR_TextBox
            // 
            resources.ApplyResources(this.FromFile_DropCHAR_TextBox, "FromFile_DropCHAR_TextBox");
            this.FromFile_DropCHAR_TextBox.Name = "FromFile_DropCHAR_TextBox";
            this.FromFile_DropCHAR_TextBox.TextChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_ReadTo_SP_TextBox
            // 
            resources.ApplyResources(this.FromFile_ReadTo_SP_TextBox, "FromFile_ReadTo_SP_TextBox");
            this.FromFile_ReadTo_SP_TextBox.Name = "FromFile_ReadTo_SP_TextBox";
            this.FromFile_ReadTo_SP_TextBox.TextChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // FromFile_ReadTo_CM_ComboBox
            // 
            this.FromFile_ReadTo_CM_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.FromFile_ReadTo_CM_ComboBox, "FromFile_ReadTo_CM_ComboBox");
            this.FromFile_ReadTo_CM_ComboBox.Name = "FromFile_ReadTo_CM_ComboBox";
            this.FromFile_ReadTo_CM_ComboBox.SelectedValueChanged += new System.EventHandler(this.FromFile_R_Changed);
            // 
            // MB1_Label
            // 
            resources.ApplyResources(this.MB1_Label, "MB1_Label");
            this.MB1_Label.Name = "MB1_Label";
            // 
            // FromFile_W_Panel
            // 
            this.FromFile_W_Panel.Controls.Add(this.FromFile_GoOnIf_RadioButton);
            this.FromFile_W_Panel.Controls.Add(this.FromFile_GoOnIf_TextBox);
            this.FromFile_W_Panel.Controls.Add(this.FromFile_JudgeMark_RadioButton);
            this.FromFile_W_Panel.Controls.Add(this.FromFile_JudgeMark_ComboBox);
            this.FromFile_W_Panel.Controls.Add(this.FromFile_SaveTo_RadioButton);
            this.FromFile_W_Panel.Controls.Add(this.FromFile_NoSave_RadioButton);
            this.FromFile_W_Panel.Controls.Add(this.FromFile_SaveTo_ComboBox);
            resources.ApplyResources(this.FromFile_W_Panel, "FromFile_W_Panel");
            this.FromFile_W_Panel.Name = "FromFile_W_Panel";
            // 
            // FromFile_GoOnIf_RadioButton
            // 
            resources.ApplyResources(this.FromFile_GoOnIf_RadioButton, "FromFile_GoOnIf_RadioButton");
            this.FromFile_GoOnIf_RadioButton.Name = "FromFile_GoOnIf_RadioButton";
            this.FromFile_GoOnIf_RadioButton.TabStop = true;
            this.FromFile_GoOnIf_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_GoOnIf_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_W_Changed);
            // 
            // FromFile_GoOnIf_TextBox
            // 
            resources.ApplyResources(this.FromFile_GoOnIf_TextBox, "FromFile_GoOnIf_TextBox");
            this.FromFile_GoOnIf_TextBox.Name = "FromFile_GoOnIf_TextBox";
            this.FromFile_GoOnIf_TextBox.TextChanged += new System.EventHandler(this.FromFile_W_Changed);
            // 
            // FromFile_JudgeMark_RadioButton
            // 
            resources.ApplyResources(this.FromFile_JudgeMark_RadioButton, "FromFile_JudgeMark_RadioButton");
            this.FromFile_JudgeMark_RadioButton.Name = "FromFile_JudgeMark_RadioButton";
            this.FromFile_JudgeMark_RadioButton.TabStop = true;
            this.FromFile_JudgeMark_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_JudgeMark_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_W_Changed);
            // 
            // FromFile_JudgeMark_ComboBox
            // 
            this.FromFile_JudgeMark_ComboBox.DisplayMember = "Display";
            this.FromFile_JudgeMark_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.FromFile_JudgeMark_ComboBox, "FromFile_JudgeMark_ComboBox");
            this.FromFile_JudgeMark_ComboBox.Name = "FromFile_JudgeMark_ComboBox";
            this.FromFile_JudgeMark_ComboBox.ValueMember = "Command";
            this.FromFile_JudgeMark_ComboBox.SelectedValueChanged += new System.EventHandler(this.FromFile_W_Changed);
            // 
            // FromFile_SaveTo_RadioButton
            // 
            resources.ApplyResources(this.FromFile_SaveTo_RadioButton, "FromFile_SaveTo_RadioButton");
            this.FromFile_SaveTo_RadioButton.Name = "FromFile_SaveTo_RadioButton";
            this.FromFile_SaveTo_RadioButton.TabStop = true;
            this.FromFile_SaveTo_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_SaveTo_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_W_Changed);
            // 
            // FromFile_NoSave_RadioButton
            // 
            resources.ApplyResources(this.FromFile_NoSave_RadioButton, "FromFile_NoSave_RadioButton");
            this.FromFile_NoSave_RadioButton.Name = "FromFile_NoSave_RadioButton";
            this.FromFile_NoSave_RadioButton.TabStop = true;
            this.FromFile_NoSave_RadioButton.UseVisualStyleBackColor = true;
            this.FromFile_NoSave_RadioButton.CheckedChanged += new System.EventHandler(this.FromFile_W_Changed);
            // 
            // FromFile_SaveTo_ComboBox
            // 
            this.FromFile_SaveTo_ComboBox.DataSource = this.fileTask_Content_BindingSource1;
            this.FromFile_SaveTo_ComboBox.DisplayMember = "Display";
            this.FromFile_SaveTo_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.FromFile_SaveTo_ComboBox, "FromFile_SaveTo_ComboBox");
            this.FromFile_SaveTo_ComboBox.Name = "FromFile_SaveTo_ComboBox";
            this.FromFile_SaveTo_ComboBox.ValueMember = "Command";
            this.FromFile_SaveTo_ComboBox.SelectedValueChanged += new System.EventHandler(this.FromFile_W_Changed);
            // 
            // fileTask_Content_BindingSource1
            // 
            this.fileTask_Content_BindingSource1.DataMember = "FileTask_Content";
            this.fileTask_Content_BindingSource1.DataSource = this.uiDataSet;
            this.fileTask_Content_BindingSource1.Filter = "";
            // 
            // ToFile_R_Panel
            // 
            this.ToFile_R_Panel.Controls.Add(this.ToFile_ReadConst_RadioButton);
            this.ToFile_R_Panel.Controls.Add(this.ToFile_ReadMark_RadioButton);
            this.ToFile_R_Panel.Controls.Add(this.ToFile_LoadFrom_RadioButton);
            this.ToFile_R_Panel.Controls.Add(this.ToFile_Keep_RadioButton);
            this.ToFile_R_Panel.Controls.Add(this.ToFile_ReadMark_ComboBox);
            this.ToFile_R_Panel.Controls.Add(this.ToFile_LoadFrom_ComboBox);
            this.ToFile_R_Panel.Controls.Add(this.ToFile_ReadConst_TextBox);
            resources.ApplyResources(this.ToFile_R_Panel, "ToFile_R_Panel");
            this.ToFile_R_Panel.Name = "ToFile_R_Panel";
            // 
            // ToFile_ReadConst_RadioButton
            // 
            resources.ApplyResources(this.ToFile_ReadConst_RadioButton, "ToFile_ReadConst_RadioButton");
            this.ToFile_ReadConst_RadioButton.Name = "ToFile_ReadConst_RadioButton";
            this.ToFile_ReadConst_RadioButton.TabStop = true;
            this.ToFile_ReadConst_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_ReadConst_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_R_Changed);
            // 
            // ToFile_ReadMark_RadioButton
            // 
            resources.ApplyResources(this.ToFile_ReadMark_RadioButton, "ToFile_ReadMark_RadioButton");
            this.ToFile_ReadMark_RadioButton.Name = "ToFile_ReadMark_RadioButton";
            this.ToFile_ReadMark_RadioButton.TabStop = true;
            this.ToFile_ReadMark_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_ReadMark_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_R_Changed);
            // 
            // ToFile_LoadFrom_RadioButton
            // 
            resources.ApplyResources(this.ToFile_LoadFrom_RadioButton, "ToFile_LoadFrom_RadioButton");
            this.ToFile_LoadFrom_RadioButton.Name = "ToFile_LoadFrom_RadioButton";
            this.ToFile_LoadFrom_RadioButton.TabStop = true;
            this.ToFile_LoadFrom_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_LoadFrom_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_R_Changed);
            // 
            // ToFile_Keep_RadioButton
            // 
            resources.ApplyResources(this.ToFile_Keep_RadioButton, "ToFile_Keep_RadioButton");
            this.ToFile_Keep_RadioButton.Name = "ToFile_Keep_RadioButton";
            this.ToFile_Keep_RadioButton.TabStop = true;
            this.ToFile_Keep_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_Keep_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_R_Changed);
            // 
            // ToFile_ReadMark_ComboBox
            // 
            this.ToFile_ReadMark_ComboBox.DisplayMember = "Display";
            this.ToFile_ReadMark_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ToFile_ReadMark_ComboBox, "ToFile_ReadMark_ComboBox");
            this.ToFile_ReadMark_ComboBox.Name = "ToFile_ReadMark_ComboBox";
            this.ToFile_ReadMark_ComboBox.ValueMember = "Command";
            this.ToFile_ReadMark_ComboBox.SelectedValueChanged += new System.EventHandler(this.ToFile_R_Changed);
            // 
            // ToFile_LoadFrom_ComboBox
            // 
            this.ToFile_LoadFrom_ComboBox.DataSource = this.fileTask_Content_BindingSource2;
            this.ToFile_LoadFrom_ComboBox.DisplayMember = "Display";
            this.ToFile_LoadFrom_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ToFile_LoadFrom_ComboBox, "ToFile_LoadFrom_ComboBox");
            this.ToFile_LoadFrom_ComboBox.Name = "ToFile_LoadFrom_ComboBox";
            this.ToFile_LoadFrom_ComboBox.ValueMember = "Command";
            this.ToFile_LoadFrom_ComboBox.SelectedValueChanged += new System.EventHandler(this.ToFile_R_Changed);
            // 
            // fileTask_Content_BindingSource2
            // 
            this.fileTask_Content_BindingSource2.DataMember = "FileTask_Content";
            this.fileTask_Content_BindingSource2.DataSource = this.uiDataSet;
            // 
            // ToFile_ReadConst_TextBox
            // 
            resources.ApplyResources(this.ToFile_ReadConst_TextBox, "ToFile_ReadConst_TextBox");
            this.ToFile_ReadConst_TextBox.Name = "ToFile_ReadConst_TextBox";
            this.ToFile_ReadConst_TextBox.TextChanged += new System.EventHandler(this.ToFile_R_Changed);
            // 
            // ToFile_W_Panel
            // 
            this.ToFile_W_Panel.Controls.Add(this.ToFile_JudgeMark_RadioButton);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_JudgeMark_ComboBox);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_WriteWith_SP_RadioButton);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_WriteDirectly_RadioButton);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_GoOnIf_RadioButton);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_WriteBytes_RadioButton);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_WriteBytes_NumericUpDown);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_WriteWith_CM_RadioButton);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_GoOnIf_TextBox);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_WriteWith_SP_TextBox);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_WriteWith_CM_ComboBox);
            this.ToFile_W_Panel.Controls.Add(this.MB2_Label);
            this.ToFile_W_Panel.Controls.Add(this.ToFile_NoSave_RadioButton);
            resources.ApplyResources(this.ToFile_W_Panel, "ToFile_W_Panel");
            this.ToFile_W_Panel.Name = "ToFile_W_Panel";
            // 
            // ToFile_JudgeMark_RadioButton
            // 
            resources.ApplyResources(this.ToFile_JudgeMark_RadioButton, "ToFile_JudgeMark_RadioButton");
            this.ToFile_JudgeMark_RadioButton.Name = "ToFile_JudgeMark_RadioButton";
            this.ToFile_JudgeMark_RadioButton.TabStop = true;
            this.ToFile_JudgeMark_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_JudgeMark_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_JudgeMark_ComboBox
            // 
            this.ToFile_JudgeMark_ComboBox.DisplayMember = "Display";
            this.ToFile_JudgeMark_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ToFile_JudgeMark_ComboBox, "ToFile_JudgeMark_ComboBox");
            this.ToFile_JudgeMark_ComboBox.Name = "ToFile_JudgeMark_ComboBox";
            this.ToFile_JudgeMark_ComboBox.ValueMember = "Command";
            this.ToFile_JudgeMark_ComboBox.SelectedValueChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_WriteWith_SP_RadioButton
            // 
            resources.ApplyResources(this.ToFile_WriteWith_SP_RadioButton, "ToFile_WriteWith_SP_RadioButton");
            this.ToFile_WriteWith_SP_RadioButton.Name = "ToFile_WriteWith_SP_RadioButton";
            this.ToFile_WriteWith_SP_RadioButton.TabStop = true;
            this.ToFile_WriteWith_SP_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_WriteWith_SP_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_WriteDirectly_RadioButton
            // 
            resources.ApplyResources(this.ToFile_WriteDirectly_RadioButton, "ToFile_WriteDirectly_RadioButton");
            this.ToFile_WriteDirectly_RadioButton.Name = "ToFile_WriteDirectly_RadioButton";
            this.ToFile_WriteDirectly_RadioButton.TabStop = true;
            this.ToFile_WriteDirectly_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_WriteDirectly_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_GoOnIf_RadioButton
            // 
            resources.ApplyResources(this.ToFile_GoOnIf_RadioButton, "ToFile_GoOnIf_RadioButton");
            this.ToFile_GoOnIf_RadioButton.Name = "ToFile_GoOnIf_RadioButton";
            this.ToFile_GoOnIf_RadioButton.TabStop = true;
            this.ToFile_GoOnIf_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_GoOnIf_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_WriteBytes_RadioButton
            // 
            resources.ApplyResources(this.ToFile_WriteBytes_RadioButton, "ToFile_WriteBytes_RadioButton");
            this.ToFile_WriteBytes_RadioButton.Name = "ToFile_WriteBytes_RadioButton";
            this.ToFile_WriteBytes_RadioButton.TabStop = true;
            this.ToFile_WriteBytes_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_WriteBytes_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_WriteBytes_NumericUpDown
            // 
            resources.ApplyResources(this.ToFile_WriteBytes_NumericUpDown, "ToFile_WriteBytes_NumericUpDown");
            this.ToFile_WriteBytes_NumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.ToFile_WriteBytes_NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ToFile_WriteBytes_NumericUpDown.Name = "ToFile_WriteBytes_NumericUpDown";
            this.ToFile_WriteBytes_NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ToFile_WriteBytes_NumericUpDown.ValueChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_WriteWith_CM_RadioButton
            // 
            resources.ApplyResources(this.ToFile_WriteWith_CM_RadioButton, "ToFile_WriteWith_CM_RadioButton");
            this.ToFile_WriteWith_CM_RadioButton.Name = "ToFile_WriteWith_CM_RadioButton";
            this.ToFile_WriteWith_CM_RadioButton.TabStop = true;
            this.ToFile_WriteWith_CM_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_WriteWith_CM_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_GoOnIf_TextBox
            // 
            resources.ApplyResources(this.ToFile_GoOnIf_TextBox, "ToFile_GoOnIf_TextBox");
            this.ToFile_GoOnIf_TextBox.Name = "ToFile_GoOnIf_TextBox";
            this.ToFile_GoOnIf_TextBox.TextChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_WriteWith_SP_TextBox
            // 
            resources.ApplyResources(this.ToFile_WriteWith_SP_TextBox, "ToFile_WriteWith_SP_TextBox");
            this.ToFile_WriteWith_SP_TextBox.Name = "ToFile_WriteWith_SP_TextBox";
            this.ToFile_WriteWith_SP_TextBox.TextChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // ToFile_WriteWith_CM_ComboBox
            // 
            this.ToFile_WriteWith_CM_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ToFile_WriteWith_CM_ComboBox, "ToFile_WriteWith_CM_ComboBox");
            this.ToFile_WriteWith_CM_ComboBox.Name = "ToFile_WriteWith_CM_ComboBox";
            this.ToFile_WriteWith_CM_ComboBox.SelectedValueChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // MB2_Label
            // 
            resources.ApplyResources(this.MB2_Label, "MB2_Label");
            this.MB2_Label.Name = "MB2_Label";
            // 
            // ToFile_NoSave_RadioButton
            // 
            resources.ApplyResources(this.ToFile_NoSave_RadioButton, "ToFile_NoSave_RadioButton");
            this.ToFile_NoSave_RadioButton.Name = "ToFile_NoSave_RadioButton";
            this.ToFile_NoSave_RadioButton.TabStop = true;
            this.ToFile_NoSave_RadioButton.UseVisualStyleBackColor = true;
            this.ToFile_NoSave_RadioButton.CheckedChanged += new System.EventHandler(this.ToFile_W_Changed);
            // 
            // TXTEditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.H1_SplitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TXTEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TXTEditorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiDataSet)).EndInit();
            this.H1_SplitContainer.Panel1.ResumeLayout(false);
            this.H1_SplitContainer.Panel1.PerformLayout();
            this.H1_SplitContainer.Panel2.ResumeLayout(false);
            this.H1_SplitContainer.ResumeLayout(false);
            this.H2_SplitContainer.Panel1.ResumeLayout(false);
            this.H2_SplitContainer.Panel1.PerformLayout();
            this.H2_SplitContainer.Panel2.ResumeLayout(false);
            this.H2_SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptc_DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptc_BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptc_BindingNavigator)).EndInit();
            this.ptc_BindingNavigator.ResumeLayout(false);
            this.ptc_BindingNavigator.PerformLayout();
            this.ptc_TableLayoutPanel.ResumeLayout(false);
            this.FromToFile_CM_Panel.ResumeLayout(false);
            this.FromToFile_CM_Panel.PerformLayout();
            this.Table_No_Panel.ResumeLayout(false);
            this.Table_No_Panel.PerformLayout();
            this.FromFile_R_Panel.ResumeLayout(false);
            this.FromFile_R_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FromFile_ReadBytes_NumericUpDown)).EndInit();
            this.FromFile_W_Panel.ResumeLayout(false);
            this.FromFile_W_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileTask_Content_BindingSource1)).EndInit();
            this.ToFile_R_Panel.ResumeLayout(false);
            this.ToFile_R_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileTask_Content_BindingSource2)).EndInit();
            this.ToFile_W_Panel.ResumeLayout(false);
            this.ToFile_W_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToFile_WriteBytes_NumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button exeButton;
        private UIDataSet uiDataSet;
        private System.Windows.Forms.SplitContainer H1_SplitContainer;
        private System.Windows.Forms.SplitContainer H2_SplitContainer;

        BindingSource ptc_BindingSource;
        DataGridView ptc_DataGridView;

        BindingNavigator ptc_BindingNavigator;ToolStripButton bindingNavigatorAddNewItem;ToolStripLabel bindingNavigatorCountItem;ToolStripButton bindingNavigatorMoveFirstItem;ToolStripButton bindingNavigatorMovePreviousItem;ToolStripSeparator bindingNavigatorSeparator;ToolStripTextBox bindingNavigatorPositionItem;ToolStripSeparator bindingNavigatorSeparator1;ToolStripButton bindingNavigatorMoveNextItem;ToolStripButton bindingNavigatorMoveLastItem;ToolStripSeparator bindingNavigatorSeparator2;ToolStripButton bindingNavigatorDeleteItem;
        ToolStripButton arrow_up_ToolStripButton; ToolStripButton arrow_down_ToolStripButton;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn cMD1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn display1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cMD2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn display2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cMD3DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn display3DataGridViewTextBoxColumn;
        private BindingSource fileTask_Content_BindingSource1;
        private BindingSource fileTask_Content_BindingSource2;
        private TextBox Result_TextBox;
        private TableLayoutPanel ptc_TableLayoutPanel;
        private Panel FromToFile_CM_Panel;
        private Panel Table_No_Panel;
                    private TextBox FromFile_Table_F1_TextBox;
                    private Label MA6_Label;
                    private TextBox FromFile_Table_F2_TextBox;
                    private Label MA5_Label;
                    private TextBox FromFile_Table_F3_TextBox;
                    private Label MA4_Label;
                    private TextBox FromFile_Table_F4_TextBox;
                    private Label MA3_Label;
                    private TextBox FromFile_Table_F5_TextBox;
                    private Label MA2_Label;
                    private TextBox FromFile_Table_F6_TextBox;
                    private Label MA1_Label;
                    private TextBox FromFile_Table_T1_TextBox;
                    private TextBox FromFile_Table_T2_TextBox;
                    private TextBox FromFile_Table_T3_TextBox;
                    private TextBox FromFile_Table_T4_TextBox;
                    private TextBox FromFile_Table_T5_TextBox;
                    private TextBox FromFile_Table_T6_TextBox;
        private RadioButton FromFile_Sub_RadioButton;
        private RadioButton FromFile_Table_RadioButton;
        private RadioButton FromFile_Cutdown_RadioButton;
        private RadioButton FromFile_DecimalMode_RadioButton;
        private RadioButton FromFile_Neg_RadioButton;
        private RadioButton FromFile_Div_RadioButton;
        private RadioButton FromFile_Multi_RadioButton;
        private RadioButton FromFile_NULL_RadioButton;
        private RadioButton FromFile_Add_RadioButton;
        private TextBox FromFile_Table_Default_TextBox;
        private TextBox FromFile_Cutdown_TextBox;
        private TextBox FromFile_DecimalMode_TextBox;
        private TextBox FromFile_OP_TextBox;
        private Panel FromFile_R_Panel;
        private RadioButton FromFile_ReadConst_RadioButton;
        private TextBox FromFile_ReadConst_TextBox;
        private RadioButton FromFile_ReadMark_RadioButton;
        private ComboBox FromFile_ReadMark_ComboBox;
        private RadioButton FromFile_ReadTo_SP_RadioButton;
        private RadioButton FromFile_DropCHAR_RadioButton;
        private RadioButton FromFile_ReadBytes_RadioButton;
        private NumericUpDown FromFile_ReadBytes_NumericUpDown;
        private RadioButton FromFile_Keep_RadioButton;
        private RadioButton FromFile_ReadTo_CM_RadioButton;
        private TextBox FromFile_DropCHAR_TextBox;
        private TextBox FromFile_ReadTo_SP_TextBox;
        private ComboBox FromFile_ReadTo_CM_ComboBox;
        private Label MB1_Label;
        private Panel FromFile_W_Panel;
        private RadioButton FromFile_GoOnIf_RadioButton;
        private TextBox FromFile_GoOnIf_TextBox;
        private RadioButton FromFile_JudgeMark_RadioButton;
        private ComboBox FromFile_JudgeMark_ComboBox;
        private RadioButton FromFile_SaveTo_RadioButton;
        private RadioButton FromFile_NoSave_RadioButton;
        private ComboBox FromFile_SaveTo_ComboBox;
        private Panel ToFile_R_Panel;
        private RadioButton ToFile_ReadConst_RadioButton;
        private RadioButton ToFile_ReadMark_RadioButton;
        private RadioButton ToFile_LoadFrom_RadioButton;
        private RadioButton ToFile_Keep_RadioButton;
        private ComboBox ToFile_ReadMark_ComboBox;
        private ComboBox ToFile_LoadFrom_ComboBox;
        private TextBox ToFile_ReadConst_TextBox;
        private Panel ToFile_W_Panel;
        private RadioButton ToFile_JudgeMark_RadioButton;
        private ComboBox ToFile_JudgeMark_ComboBox;
        private RadioButton ToFile_WriteWith_SP_RadioButton;
        private RadioButton ToFile_WriteDirectly_RadioButton;
        private RadioButton ToFile_GoOnIf_RadioButton;
        private RadioButton ToFile_WriteBytes_RadioButton;
        private NumericUpDown ToFile_WriteBytes_NumericUpDown;
        private RadioButton ToFile_WriteWith_CM_RadioButton;
        private TextBox ToFile_GoOnIf_TextBox;
        private TextBox ToFile_WriteWith_SP_TextBox;
        private ComboBox ToFile_WriteWith_CM_ComboBox;
        private Label MB2_Label;
        private RadioButton ToFile_NoSave_RadioButton;
        private ComboBox Code_ComboBox;
    }
}
