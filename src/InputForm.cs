/*
 * One-line text prompt: inputTextBox is public so the caller reads its Text after OK, and Enter
 * and Esc press OK and Cancel.
 */
using System;
using System.Windows.Forms;
using DORDANOR.Properties;

namespace DORDANOR
{
    /// <summary>
    /// Asks for one line of text, such as the name of a new scale ID.
    /// </summary>
    public class InputForm : Form
    {
        private System.Windows.Forms.Label inputLabel;
        public System.Windows.Forms.TextBox inputTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        private void InitializeComponent()
        {
            this.inputLabel = new System.Windows.Forms.Label();
            this.inputTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.inputLabel.Location = new System.Drawing.Point(12, 15);
            this.inputLabel.Size = new System.Drawing.Size(80, 20);
            this.inputTextBox.Location = new System.Drawing.Point(95, 12);
            this.inputTextBox.Size = new System.Drawing.Size(177, 23);
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(60, 48);
            this.okButton.Size = new System.Drawing.Size(100, 30);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(172, 48);
            this.cancelButton.Size = new System.Drawing.Size(100, 30);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 90);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.inputLabel, this.inputTextBox, this.okButton, this.cancelButton });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.InputForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public InputForm()
        {
            InitializeComponent();
        }

        private void InputForm_Load(object sender, EventArgs e)
        {
            // Title, labels and font are set when the form loads, from Program.GetLang and the
            // settings.
            this.Text = Program.GetLang("pw_AddNew");
            this.Font = Settings.Default.CustomFont;
            inputLabel.Text = Program.GetLang("pw_ID");
            okButton.Text = Program.GetLang("pw_OK");
            cancelButton.Text = Program.GetLang("pw_Cancel");
        }
    }
}
