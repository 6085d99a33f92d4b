/*
 * Runs the main MDI window, whose menu opens the shortcut-key screen as a single docked child, and
 * the Excel/CSV screen and the two PLU text-format editors as modal dialogs. It also carries the
 * calls the screens make on each other. The title and menu captions come from the language texts
 * in MainForm_Load, not from InitializeComponent. Settings edited anywhere are saved through
 * Settings.Default: on close, and right after each format edit. Transfers go either through the
 * one NetForm kept in m_netForm or to a file built with NetForm.Transfer_Text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DORDANOR.Properties;

namespace DORDANOR
{
    public class MainForm : Form
    {
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem faceMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readFormatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeFormatMenuItem;

        /// <summary>
        /// The transfer window, made with the main window and docked as an MDI child when the first
        /// transfer is asked for; a closed one is made anew.
        /// </summary>
        public NetForm m_netForm = new NetForm();

        /// <summary>
        /// Sets only names, handlers and layout; the captions stay empty here and are filled in
        /// MainForm_Load, so a new menu item needs both a wire-up here and a caption there.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.faceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.faceMenuItem,
            this.excelMenuItem,
            this.readFormatMenuItem,
            this.writeFormatMenuItem});
            this.menuStrip.Name = "menuStrip";
            // 
            // faceMenuItem
            // 
            this.faceMenuItem.Name = "faceMenuItem";
            this.faceMenuItem.Click += new System.EventHandler(this.faceMenuItem_Click);
            // 
            // excelMenuItem
            // 
            this.excelMenuItem.Name = "excelMenuItem";
            this.excelMenuItem.Click += new System.EventHandler(this.excelMenuItem_Click);
            // 
            // readFormatMenuItem
            // 
            this.readFormatMenuItem.Name = "readFormatMenuItem";
            this.readFormatMenuItem.Click += new System.EventHandler(this.readFormatMenuItem_Click);
            // 
            // writeFormatMenuItem
            // 
            this.writeFormatMenuItem.Name = "writeFormatMenuItem";
            this.writeFormatMenuItem.Click += new System.EventHandler(this.writeFormatMenuItem_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1180, 640);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The title is the language text plus the version, the same string used as the caption
            // of the message boxes in ShowDialog_TMSfile_Hold.
            this.Text = Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version;
            this.Font = Settings.Default.CustomFont;
            faceMenuItem.Text = Program.GetLang("pw_Shortcutkey");
            excelMenuItem.Text = Program.GetLang("pw_ExcelCSVImport_Export");
            readFormatMenuItem.Text = Program.GetLang("pw_PLUTextReadFormat");
            writeFormatMenuItem.Text = Program.GetLang("pw_PLUTextWriteFormat");
        }

        /// <summary>
        /// Settings that the screens set, such as the shortcut-key font, are saved when the program closes.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Settings.Default.Save();
        }

        private void faceMenuItem_Click(object sender, EventArgs e)
        {
            // Only one shortcut-key screen is kept open: an open one is brought to the front and
            // no second one is made.
            foreach (Form child in this.MdiChildren)
            {
                if (child is FaceForm)
                {
                    child.Activate();
                    return;
                }
            }
            FaceForm f = new FaceForm();
            f.MdiParent = this;
            f.Show();
        }

        private void excelMenuItem_Click(object sender, EventArgs e)
        {
            using (ExcelForm f = new ExcelForm())
                f.ShowDialog(this);
        }

        private void readFormatMenuItem_Click(object sender, EventArgs e)
        {
            // The direction code goes unchanged to TXTEditorForm, and the lambda writes the edited
            // text back into the matching setting, so EditFormat serves both menu items.
            EditFormat(Settings.Default.PLUReadFormat, "DNL", format => Settings.Default.PLUReadFormat = format);
        }

        private void writeFormatMenuItem_Click(object sender, EventArgs e)
        {
            EditFormat(Settings.Default.PLUWriteFormat, "UPL", format => Settings.Default.PLUWriteFormat = format);
        }

        /// <summary>
        /// Edits a PLU text format in the given direction; on Save the new one is kept, on Cancel nothing changes.
        /// </summary>
        private void EditFormat(string format, string direction, Action<string> keep)
        {
            using (TXTEditorForm f = new TXTEditorForm(format, direction))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // SG_String is read before the using block disposes the dialog, and the format
                    // is saved at once rather than waiting for FormClosed.
                    keep(f.SG_String);
                    Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Hands a data change made on one screen (Name) to the other open screens.
        /// </summary>
        public void DataSet_Update(string Type, string Name)
        {
            foreach (Form child in this.MdiChildren)
            {
                FaceForm face = child as FaceForm;
                // Only FaceForm children are refreshed, and the one whose Name equals the given
                // Name is skipped, since it is the screen that made the change; other child types
                // are left alone.
                if (face != null && face.Name != Name)
                    face.DataSet_Refresh(Type);
            }
        }

        /// <summary>
        /// Docks the transfer window holding the flagged items (see NetForm.Transfer_Text).
        /// </summary>
        public void PopMdiChild_Ethernet_Hold(params bool[] hold)
        {
            // A transfer window closed by the user is disposed and can't be shown again, so a new
            // one is made; the old window's ticks are lost and the new flags replace them.
            if (m_netForm.IsDisposed)
                m_netForm = new NetForm();
            m_netForm.Hold(hold);
            m_netForm.MdiParent = this;
            m_netForm.Show();
            m_netForm.Activate();
            m_netForm.mf_Docked = true;
        }

        /// <summary>
        /// Writes the flagged items to a TMS file where the user says, starting from the default path.
        /// </summary>
        public void ShowDialog_TMSfile_Hold(params bool[] hold)
        {
            // The saved path uses backslashes; turning them into the platform separator lets Path
            // split it, e.g. out\a.csv on Linux becomes out/a.csv, with directory out and name
            // a.csv.
            string path = new SaveConfig().TMSout.Replace('\\', Path.DirectorySeparatorChar);
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = Program.GetLang("pw_TMSFile___csv____csv");
                dlg.InitialDirectory = Path.GetDirectoryName(path);
                dlg.FileName = Path.GetFileName(path);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // A failure while reading the data or writing the file is shown with its message;
                // WriteAllText replaces an existing file of that name.
                try
                {
                    File.WriteAllText(dlg.FileName, NetForm.Transfer_Text(hold));
                    MessageBox.Show(this, Program.GetLang("pw_OperationSuccess"),
                        Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception err)
                {
                    MessageBox.Show(this, Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + Environment.NewLine + err.Message,
                        Program.GetLang("pw_TM_xAManagementProgram") + Resources.Version, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
