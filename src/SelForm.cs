/*
 * Lists every PLU from the database and the shortcut functions from Combo.xml in one filterable
 * list, and returns the chosen one through PLU. The caller sets PLU and SG_Filter before showing
 * the dialog. Load then builds allItems once, and ShowItems rebuilds the visible list from it on
 * each filter change, selecting the entry equal to PLU. OK or a double click takes the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DORDANOR.Properties;

namespace DORDANOR
{
    /// <summary>
    /// Picks what a shortcut key holds: a PLU, or a shortcut function (stored as its negative value).
    /// OK assigns, Ignore ("clear") empties the key, Cancel changes nothing.
    /// </summary>
    public class SelForm : Form
    {
        private System.Windows.Forms.TextBox filterTextBox;
        private System.Windows.Forms.ListBox itemsListBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button cancelButton;
        private DORDANORDataSet dordaNorDataSet;
        private DORDANOR.DORDANORDataSetTableAdapters.PLUTableAdapter pluTableAdapter;

        /// <summary>
        /// ToString gives the list text, so the ListBox shows Display while Value travels with the
        /// entry.
        /// </summary>
        private class Item
        {
            public int Value;
            public string Display;
            public override string ToString() { return Display; }
        }
        private readonly List<Item> allItems = new List<Item>();

        /// <summary>
        /// The PLU number of the key, or a shortcut function as its negative value; 0 is none.
        /// </summary>
        public int PLU { get; set; }

        /// <summary>
        /// The filter text, which the caller keeps between calls.
        /// </summary>
        public string SG_Filter
        {
            get { return filterTextBox.Text; }
            set { filterTextBox.Text = value; }
        }

        private void InitializeComponent()
        {
            this.filterTextBox = new System.Windows.Forms.TextBox();
            this.itemsListBox = new System.Windows.Forms.ListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.dordaNorDataSet = new DORDANORDataSet();
            this.pluTableAdapter = new DORDANOR.DORDANORDataSetTableAdapters.PLUTableAdapter();
            this.SuspendLayout();
            this.filterTextBox.Location = new System.Drawing.Point(12, 12);
            this.filterTextBox.Size = new System.Drawing.Size(300, 23);
            this.filterTextBox.TextChanged += new System.EventHandler(this.filterTextBox_TextChanged);
            this.itemsListBox.IntegralHeight = false;
            this.itemsListBox.Location = new System.Drawing.Point(12, 42);
            this.itemsListBox.Size = new System.Drawing.Size(300, 300);
            this.itemsListBox.DoubleClick += new System.EventHandler(this.okButton_Click);
            this.okButton.Location = new System.Drawing.Point(12, 352);
            this.okButton.Size = new System.Drawing.Size(94, 30);
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            this.clearButton.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.clearButton.Location = new System.Drawing.Point(115, 352);
            this.clearButton.Size = new System.Drawing.Size(94, 30);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(218, 352);
            this.cancelButton.Size = new System.Drawing.Size(94, 30);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(324, 394);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.filterTextBox, this.itemsListBox, this.okButton, this.clearButton, this.cancelButton });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SelForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public SelForm()
        {
            InitializeComponent();
        }

        private void SelForm_Load(object sender, EventArgs e)
        {
            this.Text = Program.GetLang("pw_Select");
            this.Font = Settings.Default.CustomFont;
            okButton.Text = Program.GetLang("pw_OK");
            clearButton.Text = Program.GetLang("pw_Clear");
            cancelButton.Text = Program.GetLang("pw_Cancel");

            pluTableAdapter.Fill(dordaNorDataSet.PLU);
            foreach (DORDANORDataSet.PLURow row in dordaNorDataSet.PLU)
                allItems.Add(new Item { Value = row.PLUID, Display = row.PLUID + "  " + row.Name });

            UIDataSet ui = new UIDataSet();
            ui.SimCombo.ReadXml(Application.StartupPath + "\\Combo.xml");
            // ValueDisplay holds value and text alternately, split on '|'; e.g. "1|A|2|B" gives
            // two functions stored as -1 and -2, and an odd last entry is dropped by Length / 2.
            string[] aStr = ui.SimCombo.FindByName("Shortcut Fuction").ValueDisplay.Split('|');
            for (int i = 0; i < aStr.Length / 2; i++)
            {
                // Value - 62 turns 63, 64 and 65 into the keys pw_Payment1 to pw_Payment3, whose
                // text fills the format slot in that function's name.
                int value = Int32.Parse(aStr[i * 2]);
                // 63, 64 and 65 are the payment keys, named as on the shortcut-key screen.
                string display = value >= 63 && value <= 65 ? String.Format(aStr[i * 2 + 1], Program.GetLang_Plus("pw_Payment" + (value - 62))) : aStr[i * 2 + 1];
                allItems.Add(new Item { Value = -value, Display = display });
            }
            ShowItems();
        }

        private void filterTextBox_TextChanged(object sender, EventArgs e)
        {
            // Setting SG_Filter before Load raises TextChanged while allItems is still empty; the
            // guard skips that case, and Load lists the items itself.
            if (allItems.Count > 0) ShowItems();
        }

        /// <summary>
        /// Lists the items whose text holds the filter text, and selects the key's current item.
        /// </summary>
        private void ShowItems()
        {
            itemsListBox.BeginUpdate();
            itemsListBox.Items.Clear();
            foreach (Item item in allItems)
            {
                // An empty filter matches every item, since IndexOf of an empty string is 0.
                if (item.Display.IndexOf(filterTextBox.Text, StringComparison.CurrentCultureIgnoreCase) < 0) continue;
                itemsListBox.Items.Add(item);
                if (item.Value == PLU) itemsListBox.SelectedItem = item;
            }
            itemsListBox.EndUpdate();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Item item = itemsListBox.SelectedItem as Item;
            // With nothing selected, OK and a double click leave the dialog open and PLU
            // unchanged.
            if (item == null) return;
            PLU = item.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
