/*
 * Dialog for choosing how auto allocation picks PLUs. A caller shows it and, after OK, reads
 * GetSort, GetP1, GetP2 and GetP3, which read the controls directly. Labels and font are set on
 * Load from Program.GetLang and the settings.
 */
using System;
using System.Windows.Forms;
using DORDANOR.Properties;

namespace DORDANOR
{
    /// <summary>
    /// Chooses which PLUs the auto allocation takes: GetSort 1 PLU numbers from GetP1 to GetP2,
    /// 2 Remark from GetP1 to GetP2, 3 class GetP1, 4 department GetP1; GetP3 clears the keys first.
    /// </summary>
    public class FaceAutoFilterForm : Form
    {
        private System.Windows.Forms.RadioButton pluRadioButton;
        private System.Windows.Forms.RadioButton remarkRadioButton;
        private System.Windows.Forms.RadioButton classRadioButton;
        private System.Windows.Forms.RadioButton deptRadioButton;
        private System.Windows.Forms.Label p1Label;
        private System.Windows.Forms.NumericUpDown p1NumericUpDown;
        private System.Windows.Forms.Label p2Label;
        private System.Windows.Forms.NumericUpDown p2NumericUpDown;
        private System.Windows.Forms.CheckBox p3CheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        public int GetSort
        {
            get
            {
                // The buttons share one container, so only one is checked at a time; the PLU
                // range, checked at start, is the fallback 1.
                if (remarkRadioButton.Checked) return 2;
                if (classRadioButton.Checked) return 3;
                if (deptRadioButton.Checked) return 4;
                return 1;
            }
        }
        /// <summary>
        /// Value is a decimal limited to 0 through 999999 with no decimal places, so the cast keeps
        /// the whole number.
        /// </summary>
        public int GetP1 { get { return (int)p1NumericUpDown.Value; } }
        public int GetP2 { get { return (int)p2NumericUpDown.Value; } }
        public bool GetP3 { get { return p3CheckBox.Checked; } }

        /// <summary>
        /// To starts at 999999 and From at 0, so by default the range covers every value the
        /// controls accept.
        /// </summary>
        private void InitializeComponent()
        {
            this.pluRadioButton = new System.Windows.Forms.RadioButton();
            this.remarkRadioButton = new System.Windows.Forms.RadioButton();
            this.classRadioButton = new System.Windows.Forms.RadioButton();
            this.deptRadioButton = new System.Windows.Forms.RadioButton();
            this.p1Label = new System.Windows.Forms.Label();
            this.p1NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.p2Label = new System.Windows.Forms.Label();
            this.p2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.p3CheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.p1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p2NumericUpDown)).BeginInit();
            this.SuspendLayout();
            this.pluRadioButton.Checked = true;
            this.pluRadioButton.Location = new System.Drawing.Point(12, 12);
            this.pluRadioButton.Size = new System.Drawing.Size(260, 24);
            this.remarkRadioButton.Location = new System.Drawing.Point(12, 40);
            this.remarkRadioButton.Size = new System.Drawing.Size(260, 24);
            this.classRadioButton.Location = new System.Drawing.Point(12, 68);
            this.classRadioButton.Size = new System.Drawing.Size(260, 24);
            this.deptRadioButton.Location = new System.Drawing.Point(12, 96);
            this.deptRadioButton.Size = new System.Drawing.Size(260, 24);
            this.p1Label.Location = new System.Drawing.Point(12, 132);
            this.p1Label.Size = new System.Drawing.Size(120, 20);
            this.p1NumericUpDown.Location = new System.Drawing.Point(140, 130);
            this.p1NumericUpDown.Maximum = 999999;
            this.p1NumericUpDown.Size = new System.Drawing.Size(132, 23);
            this.p2Label.Location = new System.Drawing.Point(12, 162);
            this.p2Label.Size = new System.Drawing.Size(120, 20);
            this.p2NumericUpDown.Location = new System.Drawing.Point(140, 160);
            this.p2NumericUpDown.Maximum = 999999;
            this.p2NumericUpDown.Size = new System.Drawing.Size(132, 23);
            this.p2NumericUpDown.Value = 999999;
            this.p3CheckBox.Location = new System.Drawing.Point(12, 192);
            this.p3CheckBox.Size = new System.Drawing.Size(260, 24);
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(60, 226);
            this.okButton.Size = new System.Drawing.Size(100, 30);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(172, 226);
            this.cancelButton.Size = new System.Drawing.Size(100, 30);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 268);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.pluRadioButton, this.remarkRadioButton, this.classRadioButton, this.deptRadioButton,
                this.p1Label, this.p1NumericUpDown, this.p2Label, this.p2NumericUpDown, this.p3CheckBox, this.okButton, this.cancelButton });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FaceAutoFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FaceAutoFilterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.p1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p2NumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        public FaceAutoFilterForm()
        {
            InitializeComponent();
        }

        private void FaceAutoFilterForm_Load(object sender, EventArgs e)
        {
            this.Text = Program.GetLang("pw_AutoAllocation");
            this.Font = Settings.Default.CustomFont;
            pluRadioButton.Text = Program.GetLang("pw_PLUNoRange");
            remarkRadioButton.Text = Program.GetLang("pw_RemarkRange");
            classRadioButton.Text = Program.GetLang("pw_Class");
            deptRadioButton.Text = Program.GetLang("pw_Department");
            p1Label.Text = Program.GetLang("pw_From");
            p2Label.Text = Program.GetLang("pw_To");
            p3CheckBox.Text = Program.GetLang("pw_ClearAll");
            okButton.Text = Program.GetLang("pw_OK");
            cancelButton.Text = Program.GetLang("pw_Cancel");
            // Mono's NumericUpDown takes the next text change for its own after it shows its value,
            // also when the text stayed as it was (From, never set, shows 0 each time), so the first
            // number typed there never reached Value. Showing another value once clears that.
            p1NumericUpDown.Value = 1;
            // Set back to 0, so From still opens at 0.
            p1NumericUpDown.Value = 0;
        }
    }
}
