namespace DORDANOR
{
    partial class FaceForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaceForm));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.myPanel = new DORDANOR.MyPanel();
            this.Picture_Button = new System.Windows.Forms.Button();
            this.delButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.P0_Ethernet_button = new System.Windows.Forms.Button();
            this.autoButton = new System.Windows.Forms.Button();
            this.P0_TMSFile_button = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.idCheckBox = new System.Windows.Forms.CheckBox();
            this.faceLabel = new System.Windows.Forms.Label();
            this.faceComboBox = new System.Windows.Forms.ComboBox();
            this.faceListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dordaNorDataSet = new DORDANOR.DORDANORDataSet();
            this.scPLUP_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.uiDataSet = new DORDANOR.UIDataSet();
            this.scaleID_Label = new System.Windows.Forms.Label();
            this.layoutLabel = new System.Windows.Forms.Label();
            this.faceListComboBox = new System.Windows.Forms.ComboBox();
            this.layoutComboBox = new System.Windows.Forms.ComboBox();
            this.scPLUL_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fontButton = new System.Windows.Forms.Button();
            this.Print_Button = new System.Windows.Forms.Button();
            this.pluTableAdapter = new DORDANOR.DORDANORDataSetTableAdapters.PLUTableAdapter();
            this.faceTableAdapter = new DORDANOR.DORDANORDataSetTableAdapters.FaceTableAdapter();
            this.pLUBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.faceListTableAdapter = new DORDANOR.DORDANORDataSetTableAdapters.FaceListTableAdapter();
            this.classTableAdapter = new DORDANOR.DORDANORDataSetTableAdapters.ClassTableAdapter();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.faceListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dordaNorDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scPLUP_bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scPLUL_bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLUBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
            this.splitContainer.Panel1.Controls.Add(this.myPanel);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.Picture_Button);
            this.splitContainer.Panel2.Controls.Add(this.delButton);
            this.splitContainer.Panel2.Controls.Add(this.addButton);
            this.splitContainer.Panel2.Controls.Add(this.P0_Ethernet_button);
            this.splitContainer.Panel2.Controls.Add(this.autoButton);
            this.splitContainer.Panel2.Controls.Add(this.P0_TMSFile_button);
            this.splitContainer.Panel2.Controls.Add(this.clearButton);
            this.splitContainer.Panel2.Controls.Add(this.idCheckBox);
            this.splitContainer.Panel2.Controls.Add(this.faceLabel);
            this.splitContainer.Panel2.Controls.Add(this.faceComboBox);
            this.splitContainer.Panel2.Controls.Add(this.scaleID_Label);
            this.splitContainer.Panel2.Controls.Add(this.layoutLabel);
            this.splitContainer.Panel2.Controls.Add(this.faceListComboBox);
            this.splitContainer.Panel2.Controls.Add(this.layoutComboBox);
            this.splitContainer.Panel2.Controls.Add(this.fontButton);
            this.splitContainer.Panel2.Controls.Add(this.Print_Button);
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.TabStop = false;
            // 
            // myPanel
            // 
            resources.ApplyResources(this.myPanel, "myPanel");
            this.myPanel.Name = "myPanel";
            this.myPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.myPanel_Paint);
            this.myPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.myPanel_MouseClick);
            this.myPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.myPanel_MouseMove);
            // 
            // Picture_Button
            // 
            resources.ApplyResources(this.Picture_Button, "Picture_Button");
            this.Picture_Button.Name = "Picture_Button";
            this.Picture_Button.UseVisualStyleBackColor = true;
            this.Picture_Button.Click += new System.EventHandler(this.Picture_Button_Click);
            // 
            // delButton
            // 
            resources.ApplyResources(this.delButton, "delButton");
            this.delButton.Name = "delButton";
            this.delButton.UseVisualStyleBackColor = true;
            this.delButton.Click += new System.EventHandler(this.delButton_Click);
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // P0_Ethernet_button
            // 
            resources.ApplyResources(this.P0_Ethernet_button, "P0_Ethernet_button");
            this.P0_Ethernet_button.Name = "P0_Ethernet_button";
            this.P0_Ethernet_button.UseVisualStyleBackColor = true;
            this.P0_Ethernet_button.Click += new System.EventHandler(this.P0_Ethernet_button_Click);
            // 
            // autoButton
            // 
            resources.ApplyResources(this.autoButton, "autoButton");
            this.autoButton.Name = "autoButton";
            this.autoButton.UseVisualStyleBackColor = true;
            this.autoButton.Click += new System.EventHandler(this.autoButton_Click);
            // 
            // P0_TMSFile_button
            // 
            resources.ApplyResources(this.P0_TMSFile_button, "P0_TMSFile_button");
            this.P0_TMSFile_button.Name = "P0_TMSFile_button";
            this.P0_TMSFile_button.UseVisualStyleBackColor = true;
            this.P0_TMSFile_button.Click += new System.EventHandler(this.P0_TMSFile_button_Click);
            // 
            // clearButton
            // 
            resources.ApplyResources(this.clearButton, "clearButton");
            this.clearButton.Name = "clearButton";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // idCheckBox
            // 
            resources.ApplyResources(this.idCheckBox, "idCheckBox");
            this.idCheckBox.Name = "idCheckBox";
            this.idCheckBox.UseVisualStyleBackColor = true;
            this.idCheckBox.CheckedChanged += new System.EventHandler(this.idCheckBox_CheckedChanged);
            // 
            // faceLabel
            // 
            resources.ApplyResources(this.faceLabel, "faceLabel");
            this.faceLabel.Name = "faceLabel";
            // 
            // faceComboBox
            // 
            this.faceComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.faceListBindingSource, "PageMode", true));
            this.faceComboBox.DataSource = this.scPLUP_bindingSource;
            this.faceComboBox.DisplayMember = "Display";
            this.faceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.faceComboBox.DropDownWidth = 250;
            this.faceComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.faceComboBox, "faceComboBox");
            this.faceComboBox.Name = "faceComboBox";
            this.faceComboBox.ValueMember = "Page";
            // 
            // faceListBindingSource
            // 
            this.faceListBindingSource.DataMember = "FaceList";
            this.faceListBindingSource.DataSource = this.dordaNorDataSet;
            this.faceListBindingSource.Filter = "";
            this.faceListBindingSource.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.faceListBindingSource_BindingComplete);
            // 
            // dordaNorDataSet
            // 
            this.dordaNorDataSet.DataSetName = "DORDANORDataSet";
            this.dordaNorDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // scPLUP_bindingSource
            // 
            this.scPLUP_bindingSource.DataMember = "ScPLU_Page";
            this.scPLUP_bindingSource.DataSource = this.uiDataSet;
            // 
            // uiDataSet
            // 
            this.uiDataSet.DataSetName = "UIDataSet";
            this.uiDataSet.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.uiDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // scaleID_Label
            // 
            resources.ApplyResources(this.scaleID_Label, "scaleID_Label");
            this.scaleID_Label.Name = "scaleID_Label";
            // 
            // layoutLabel
            // 
            resources.ApplyResources(this.layoutLabel, "layoutLabel");
            this.layoutLabel.Name = "layoutLabel";
            // 
            // faceListComboBox
            // 
            this.faceListComboBox.DataSource = this.faceListBindingSource;
            this.faceListComboBox.DisplayMember = "ScaleID";
            this.faceListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.faceListComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.faceListComboBox, "faceListComboBox");
            this.faceListComboBox.Name = "faceListComboBox";
            this.faceListComboBox.ValueMember = "ScaleID";
            // 
            // layoutComboBox
            // 
            this.layoutComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.faceListBindingSource, "Layout", true));
            this.layoutComboBox.DataSource = this.scPLUL_bindingSource;
            this.layoutComboBox.DisplayMember = "Display";
            this.layoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.layoutComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.layoutComboBox, "layoutComboBox");
            this.layoutComboBox.Name = "layoutComboBox";
            this.layoutComboBox.ValueMember = "Layout";
            // 
            // scPLUL_bindingSource
            // 
            this.scPLUL_bindingSource.DataMember = "ScPLU_Layout";
            this.scPLUL_bindingSource.DataSource = this.uiDataSet;
            this.scPLUL_bindingSource.Filter = "[Display] <> \'#NULL#\'";
            // 
            // fontButton
            // 
            resources.ApplyResources(this.fontButton, "fontButton");
            this.fontButton.Name = "fontButton";
            this.fontButton.UseVisualStyleBackColor = true;
            this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
            // 
            // Print_Button
            // 
            resources.ApplyResources(this.Print_Button, "Print_Button");
            this.Print_Button.Name = "Print_Button";
            this.Print_Button.UseVisualStyleBackColor = true;
            this.Print_Button.Click += new System.EventHandler(this.Print_Button_Click);
            // 
            // pluTableAdapter
            // 
            this.pluTableAdapter.ClearBeforeFill = true;
            // 
            // faceTableAdapter
            // 
            this.faceTableAdapter.ClearBeforeFill = true;
            // 
            // pLUBindingSource
            // 
            this.pLUBindingSource.DataMember = "PLU";
            this.pLUBindingSource.DataSource = this.dordaNorDataSet;
            // 
            // faceListTableAdapter
            // 
            this.faceListTableAdapter.ClearBeforeFill = true;
            // 
            // classTableAdapter
            // 
            this.classTableAdapter.ClearBeforeFill = true;
            // 
            // FaceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "FaceForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FaceForm_FormClosing);
            this.Load += new System.EventHandler(this.FaceForm_Load);
            this.Leave += new System.EventHandler(this.FaceForm_Leave);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.faceListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dordaNorDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scPLUP_bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scPLUL_bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pLUBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private DORDANOR.DORDANORDataSetTableAdapters.PLUTableAdapter pluTableAdapter;
        private DORDANOR.DORDANORDataSetTableAdapters.FaceTableAdapter faceTableAdapter;
        private DORDANORDataSet dordaNorDataSet;
        private System.Windows.Forms.BindingSource pLUBindingSource;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ComboBox faceComboBox;
        private System.Windows.Forms.Label layoutLabel;
        private System.Windows.Forms.ComboBox layoutComboBox;
        private System.Windows.Forms.Button fontButton;
        private System.Windows.Forms.Label faceLabel;
        private MyPanel myPanel;
        private System.Windows.Forms.CheckBox idCheckBox;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button autoButton;
        private UIDataSet uiDataSet;
        private System.Windows.Forms.BindingSource scPLUL_bindingSource;
        private System.Windows.Forms.BindingSource scPLUP_bindingSource;
        private System.Windows.Forms.Button P0_Ethernet_button;
        private System.Windows.Forms.Button P0_TMSFile_button;
        private DORDANOR.DORDANORDataSetTableAdapters.FaceListTableAdapter faceListTableAdapter;
        private System.Windows.Forms.Label scaleID_Label;
        private System.Windows.Forms.ComboBox faceListComboBox;
        private System.Windows.Forms.BindingSource faceListBindingSource;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button delButton;
        private System.Windows.Forms.Button Print_Button;
        private System.Windows.Forms.Button Picture_Button;
        private DORDANOR.DORDANORDataSetTableAdapters.ClassTableAdapter classTableAdapter;
    }
}
