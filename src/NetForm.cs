/*
 * Shows the transfer window and sends the matching rows to a scale over TCP. Its two tick boxes
 * mirror flags 5 and 6 of an 18-flag array: MainForm calls Hold to set the flags before showing
 * the window, and ticking a box then updates the same flag. Send saves the address and port and
 * builds text with the static Transfer_Text, which reads the FaceList and Face tables for the
 * current scale ID. It writes that text as UTF-8, closes its sending side and shows whatever the
 * scale writes back. MainForm also uses Transfer_Text to write a file.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using DORDANOR.Properties;

namespace DORDANOR
{
    /// <summary>
    /// The transfer window: sends the held items to the scale over Ethernet and shows its answer.
    /// </summary>
    public class NetForm : Form
    {
        private System.Windows.Forms.CheckedListBox itemsCheckedListBox;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.NumericUpDown portNumericUpDown;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.TextBox answerTextBox;

        /// <summary>
        /// False until the window is first shown docked as an MDI child.
        /// </summary>
        public bool mf_Docked = false;

        /// <summary>
        /// The 18 transfer flags; of them this program holds position 6, the shortcut-key layout, and
        /// position 7, the keys (indexes 5 and 6).
        /// </summary>
        private bool[] hold = new bool[18];

        private void InitializeComponent()
        {
            this.itemsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.portNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sendButton = new System.Windows.Forms.Button();
            this.answerTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).BeginInit();
            this.SuspendLayout();
            this.itemsCheckedListBox.CheckOnClick = true;
            this.itemsCheckedListBox.Location = new System.Drawing.Point(12, 12);
            this.itemsCheckedListBox.Size = new System.Drawing.Size(240, 100);
            this.itemsCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.itemsCheckedListBox_ItemCheck);
            this.addressLabel.Location = new System.Drawing.Point(270, 15);
            this.addressLabel.Size = new System.Drawing.Size(80, 20);
            this.addressTextBox.Location = new System.Drawing.Point(350, 12);
            this.addressTextBox.Size = new System.Drawing.Size(140, 23);
            this.portLabel.Location = new System.Drawing.Point(270, 45);
            this.portLabel.Size = new System.Drawing.Size(80, 20);
            this.portNumericUpDown.Location = new System.Drawing.Point(350, 42);
            this.portNumericUpDown.Maximum = 65535;
            this.portNumericUpDown.Size = new System.Drawing.Size(80, 23);
            this.sendButton.Location = new System.Drawing.Point(350, 80);
            this.sendButton.Size = new System.Drawing.Size(140, 30);
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            this.answerTextBox.Location = new System.Drawing.Point(12, 125);
            this.answerTextBox.Multiline = true;
            this.answerTextBox.ReadOnly = true;
            this.answerTextBox.Size = new System.Drawing.Size(478, 80);
            this.ClientSize = new System.Drawing.Size(504, 218);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.itemsCheckedListBox, this.addressLabel, this.addressTextBox,
                this.portLabel, this.portNumericUpDown, this.sendButton, this.answerTextBox });
            this.Name = "NetForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.NetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public NetForm()
        {
            InitializeComponent();
            // The order matters: index 0 is the layout and index 1 the keys, matching hold[5 +
            // index] in ItemCheck and the ticks set in Hold.
            itemsCheckedListBox.Items.AddRange(new object[] { Program.GetLang("pw_ShortcutkeyLayout"), Program.GetLang("pw_Shortcutkey") });
        }

        private void NetForm_Load(object sender, EventArgs e)
        {
            this.Text = Program.GetLang("pw_Ethernet");
            this.Font = Settings.Default.CustomFont;
            addressLabel.Text = Program.GetLang("pw_IPAddress");
            portLabel.Text = Program.GetLang("pw_Port");
            sendButton.Text = Program.GetLang("pw_Send");
            addressTextBox.Text = Settings.Default.ScaleAddress;
            // Setting Value outside 0..65535 throws, so a stored port must stay in that range.
            portNumericUpDown.Value = Settings.Default.ScalePort;
        }

        /// <summary>
        /// Holds the flagged items and ticks those that this program has.
        /// </summary>
        public void Hold(bool[] flags)
        {
            // CopyTo throws ArgumentException for more than 18 flags; fewer flags leave the rest
            // as earlier calls set them.
            flags.CopyTo(hold, 0);
            itemsCheckedListBox.SetItemChecked(0, hold[5]);
            itemsCheckedListBox.SetItemChecked(1, hold[6]);
        }

        private void itemsCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the tick changes, so NewValue is read rather than the box's
            // state; e.g. ticking the second item sets hold[6] to true.
            hold[5 + e.Index] = e.NewValue == CheckState.Checked;
        }

        /// <summary>
        /// The transfer text of the flagged items of the scale ID in Settings.Default.ScFile_ScaleID:
        /// a line per row, the table name first, then the row's values, comma-separated.
        /// </summary>
        public static string Transfer_Text(bool[] hold)
        {
            DORDANORDataSet ds = new DORDANORDataSet();
            string scaleID = Settings.Default.ScFile_ScaleID;
            StringBuilder text = new StringBuilder();
            new DORDANORDataSetTableAdapters.FaceListTableAdapter().Fill(ds.FaceList);
            DORDANORDataSet.FaceListRow layout = ds.FaceList.FindByScaleID(scaleID);
            // When no FaceList row exists for the scale ID, no FaceList line is written even if it
            // is flagged; with nothing flagged the text is empty.
            if (hold[5] && layout != null)
                text.Append("FaceList,").Append(string.Join(",", layout.ItemArray)).Append("\r\n");
            if (hold[6])
            {
                new DORDANORDataSetTableAdapters.FaceTableAdapter().Fill(ds.Face);
                foreach (DORDANORDataSet.FaceRow key in ds.Face)
                    if (key.ScaleID == scaleID)
                        text.Append("Face,").Append(string.Join(",", key.ItemArray)).Append("\r\n");
            }
            return text.ToString();
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            // Address and port are saved before connecting, so they are kept even when the send
            // fails.
            Settings.Default.ScaleAddress = addressTextBox.Text;
            Settings.Default.ScalePort = (int)portNumericUpDown.Value;
            Settings.Default.Save();
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(Transfer_Text(hold));
                using (TcpClient client = new TcpClient())
                {
                    client.ReceiveTimeout = client.SendTimeout = 10000;
                    client.Connect(Settings.Default.ScaleAddress, Settings.Default.ScalePort);
                    NetworkStream stream = client.GetStream();
                    stream.Write(data, 0, data.Length);
                    // Closing the sending side tells the scale the data has ended; ReadToEnd then
                    // returns when the scale closes the connection, or throws after the 10-second
                    // timeout.
                    client.Client.Shutdown(SocketShutdown.Send);
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                        answerTextBox.Text = reader.ReadToEnd();
                }
            }
            catch (Exception err)
            {
                answerTextBox.Text = Program.GetLang("pw_Error_OperationFailed") + Environment.NewLine + err.Message;
            }
        }
    }
}
