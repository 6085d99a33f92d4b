/*
 * Edits one FILE_PLU segment as a grid of steps and rebuilds the segment text whenever a step
 * changes. Format_Segment_In splits the incoming '#'-separated items into PTC rows of up to three
 * commands: a source, a calculation and a target. Clicking a display cell makes ptc_getcellvalue
 * load that command into one option panel. The panel's change handlers turn the chosen option back
 * into a command, store it through ptc_setcellvalue(cmd) and rebuild Result_TextBox. InCMD equal
 * to "UPL" reverses the order of the three commands in the text and changes what each prefix
 * means, and ptc_getting marks a load so that the handlers it fires write nothing back.
 */
using System;
using System.Windows.Forms;

namespace DORDANOR
{
    public partial class TXTEditorForm : Form
    {
        /// <summary>
        /// The segment text passed in. Only Load reads it, through Format_Segment_In; the edited
        /// text is read back through SG_String instead.
        /// </summary>
        private string InValue;
        /// <summary>
        /// Direction switch. "UPL" selects the reversed item order in the segment text, the ToFile
        /// panels for the first and last columns, and inverted operators in the calculation column.
        /// Any other value uses the FromFile rules.
        /// </summary>
        private string InCMD;
        /// <summary>
        /// True while ptc_getcellvalue sets the panel controls from a stored command. The handlers
        /// that those settings fire still update which controls are enabled, but they return before
        /// building a command. Without this flag, loading a step could rewrite it; an unrecognised
        /// source, for example, would be saved back as the empty keep command.
        /// </summary>
        private bool ptc_getting;
        /// <summary>
        /// Grid row of the step being edited. -1 means no step is selected, and
        /// ptc_setcellvalue(cmd) then writes nothing.
        /// </summary>
        private int ptc_row = -1;
        /// <summary>
        /// Grid column of the display cell being edited: 2, 4 or 6. The command that cell shows is
        /// one column to the left, at 1, 3 or 5, and the row ID is at 0.
        /// </summary>
        private int ptc_column = -1;

        /// <summary>
        /// The built segment text shown in the read-only result box. Callers read it after the
        /// dialog closes with the save button, whose DialogResult is OK. A value set here is
        /// replaced the next time any step or the encoding changes.
        /// </summary>
        public string SG_String
        {
            get { return Result_TextBox.Text; }
            set { Result_TextBox.Text = value; }
        }

        /// <summary>
        /// Only stores the inputs. The grid and panels are filled from them in TXTEditorForm_Load,
        /// once InitializeComponent has created the controls.
        /// </summary>
        public TXTEditorForm(string sInValue, string sInCMD)
        {
            InValue = sInValue;
            InCMD = sInCMD;
            InitializeComponent();
        }

        /// <summary>
        /// Labels every control from the language table and hides all five option panels until a
        /// display cell is picked. It then fills the option lists, parses InValue and builds the
        /// first result text. The lists must be in place before Format_Segment_In runs, because
        /// Segment_GetName looks up FileTask_Content rows to name "@" targets.
        /// </summary>
        private void TXTEditorForm_Load(object sender, EventArgs e)
        {
            ptc_TableLayoutPanel.AutoScroll = false;
            this.Text = Program.GetLang("pw_Edit");
            cancelButton.Text = Program.GetLang("pw_Cancel");
            exeButton.Text = Program.GetLang("pw_Save");
            bindingNavigatorAddNewItem.Text = Program.GetLang("pw_AddNew");
            bindingNavigatorDeleteItem.Text = Program.GetLang("pw_Delete");
            bindingNavigatorMoveFirstItem.Text = Program.GetLang("pw_FirstRecord");
            bindingNavigatorMoveLastItem.Text = Program.GetLang("pw_LastRecord");
            bindingNavigatorMoveNextItem.Text = Program.GetLang("pw_NextRecord");
            bindingNavigatorMovePreviousItem.Text = Program.GetLang("pw_PreviousRecord");
            arrow_up_ToolStripButton.Text = Program.GetLang("pw_MoveUp");
            arrow_down_ToolStripButton.Text = Program.GetLang("pw_MoveDown");
            display1DataGridViewTextBoxColumn.HeaderText = Program.GetLang("pw_ReadFrom");
            display2DataGridViewTextBoxColumn.HeaderText = Program.GetLang("pw_Calculate");
            display3DataGridViewTextBoxColumn.HeaderText = Program.GetLang("pw_WriteTo");
            FromFile_Keep_RadioButton.Text = Program.GetLang("pw_KeepDataFromUpperLine");
            // Labels with a {0} placeholder are formatted with an empty value here.
            // Segment_GetName uses the same strings with the real value for the grid text.
            FromFile_ReadTo_CM_RadioButton.Text = string.Format(Program.GetLang("pw_ReadUntil_e0"), "");
            FromFile_ReadTo_SP_RadioButton.Text = Program.GetLang("pw_ReadUntilSpecialCHAR");
            FromFile_ReadBytes_RadioButton.Text = Program.GetLang("pw_Read");
            MB1_Label.Text = MB2_Label.Text = Program.GetLang("pw_BYTES");
            FromFile_DropCHAR_RadioButton.Text = string.Format(Program.GetLang("pw_DropUntilNOTCHAR_0"), "");
            FromFile_ReadConst_RadioButton.Text = string.Format(Program.GetLang("pw_ReadConst_e0"), "");
            FromFile_ReadMark_RadioButton.Text = string.Format(Program.GetLang("pw_ReadMark_0"), "");
            FromFile_NULL_RadioButton.Text = Program.GetLang("pw_DoNothing");
            FromFile_Neg_RadioButton.Text = Program.GetLang("pw_Negative");
            FromFile_DecimalMode_RadioButton.Text = string.Format(Program.GetLang("pw_ConvertIntoDecimal_0"), "");
            FromFile_Cutdown_RadioButton.Text = string.Format(Program.GetLang("pw_CutdownStringInto_0"), "");
            FromFile_Table_RadioButton.Text = Program.GetLang("pw_Table_Default");
            FromFile_NoSave_RadioButton.Text = Program.GetLang("pw_DoNothing");
            FromFile_SaveTo_RadioButton.Text = string.Format(Program.GetLang("pw_SaveTo_0"), "");
            ToFile_GoOnIf_RadioButton.Text = FromFile_GoOnIf_RadioButton.Text = string.Format(Program.GetLang("pw_GoOnIfe_e0"), "");
            ToFile_JudgeMark_RadioButton.Text = FromFile_JudgeMark_RadioButton.Text = string.Format(Program.GetLang("pw_JudgeMark_0"), "");
            ToFile_Keep_RadioButton.Text = Program.GetLang("pw_KeepDataFromLowerLine");
            ToFile_LoadFrom_RadioButton.Text = string.Format(Program.GetLang("pw_LoadFrom_0"), "");
            ToFile_ReadConst_RadioButton.Text = string.Format(Program.GetLang("pw_ReadConst_e0"), "");
            ToFile_ReadMark_RadioButton.Text = string.Format(Program.GetLang("pw_ReadMark_0"), "");
            ToFile_NoSave_RadioButton.Text = Program.GetLang("pw_DoNothing");
            ToFile_WriteDirectly_RadioButton.Text = Program.GetLang("pw_WriteDirectly");
            ToFile_WriteWith_CM_RadioButton.Text = string.Format(Program.GetLang("pw_WriteWith_e0"), "");
            ToFile_WriteWith_SP_RadioButton.Text = Program.GetLang("pw_WriteWithSpecialCHAR");
            ToFile_WriteBytes_RadioButton.Text = Program.GetLang("pw_Write");
            // No step is selected yet, so every option panel starts hidden. ptc_getcellvalue later
            // shows the one that matches the chosen cell.
            FromToFile_CM_Panel.Visible = FromFile_R_Panel.Visible = FromFile_W_Panel.Visible = ToFile_R_Panel.Visible = ToFile_W_Panel.Visible = false;

            // The language string holds display|value pairs, and integer halving drops an odd
            // trailing element. For example, "A|x|B|y|C" gives two items, A with value x and B
            // with value y; C is ignored.
            string[] spWords = Program.GetLang("pw_PLUIE_SpWords").Split('|');
            SimComboVD_No[] readToItems = new SimComboVD_No[spWords.Length / 2];
            SimComboVD_No[] writeWithItems = new SimComboVD_No[spWords.Length / 2];
            for (int i = 0; i < spWords.Length / 2; i++)
            {
                SimComboVD_No item = new SimComboVD_No();
                item.Value = spWords[i * 2 + 1];
                item.Display = spWords[i * 2];
                // The two combo boxes get separate arrays even though they hold the same items.
                // WinForms shares one selection position between controls bound to the same list
                // object, so a single array would make choosing a read-to mark also move the
                // write-with mark.
                readToItems[i] = writeWithItems[i] = item;
            }
            FromFile_ReadTo_CM_ComboBox.ValueMember = ToFile_WriteWith_CM_ComboBox.ValueMember = "Value";
            FromFile_ReadTo_CM_ComboBox.DisplayMember = ToFile_WriteWith_CM_ComboBox.DisplayMember = "Display";
            FromFile_ReadTo_CM_ComboBox.DataSource = readToItems;
            ToFile_WriteWith_CM_ComboBox.DataSource = writeWithItems;

            string[] marks = Program.GetLang("pw_PLUIE_ReadMark").Split('|');
            SimComboVD_No[] fromJudgeItems = new SimComboVD_No[marks.Length / 2];
            SimComboVD_No[] fromReadItems = new SimComboVD_No[marks.Length / 2];
            SimComboVD_No[] toJudgeItems = new SimComboVD_No[marks.Length / 2];
            SimComboVD_No[] toReadItems = new SimComboVD_No[marks.Length / 2];
            for (int i = 0; i < marks.Length / 2; i++)
            {
                SimComboVD_No item = new SimComboVD_No();
                item.Value = marks[i * 2 + 1];
                item.Display = marks[i * 2];
                // Four separate arrays for the four mark lists, for the same reason. The item
                // objects are shared, which does no harm because nothing changes them after this
                // loop.
                fromJudgeItems[i] = fromReadItems[i] = toJudgeItems[i] = toReadItems[i] = item;
            }
            FromFile_JudgeMark_ComboBox.ValueMember = ToFile_JudgeMark_ComboBox.ValueMember = FromFile_ReadMark_ComboBox.ValueMember = ToFile_ReadMark_ComboBox.ValueMember = "Value";
            FromFile_JudgeMark_ComboBox.DisplayMember = ToFile_JudgeMark_ComboBox.DisplayMember = FromFile_ReadMark_ComboBox.DisplayMember = ToFile_ReadMark_ComboBox.DisplayMember = "Display";
            FromFile_JudgeMark_ComboBox.DataSource = fromJudgeItems;
            FromFile_ReadMark_ComboBox.DataSource = fromReadItems;
            ToFile_JudgeMark_ComboBox.DataSource = toJudgeItems;
            ToFile_ReadMark_ComboBox.DataSource = toReadItems;

            // Fills the FileTask_Content table that the SaveTo and LoadFrom lists are bound to,
            // pairing the i-th value with the i-th display. Extra entries in the longer list are
            // ignored. A pair whose display is "#NULL#" is left out, so its command never appears
            // in either list.
            string[] values = Program.GetLang("pw_PLUIE_Value").Split('|');
            string[] displays = Program.GetLang("pw_PLUIE_Display").Split('|');
            for (int i = 0; i < Math.Min(values.Length, displays.Length); i++)
            {
                UIDataSet.FileTask_ContentRow row = uiDataSet.FileTask_Content.NewFileTask_ContentRow();
                row.Command = values[i];
                row.Display = displays[i];
                if (row.Display != "#NULL#")
                {
                    uiDataSet.FileTask_Content.AddFileTask_ContentRow(row);
                }
            }
            // Mono's bound combo boxes show the first of these rows but leave SelectedIndex at -1,
            // so SelectedValue stays empty until the list is used; they select what they show.
            FromFile_SaveTo_ComboBox.SelectedIndex = ToFile_LoadFrom_ComboBox.SelectedIndex = 0;

            // Makes sure the configured encoding is one of the choices and selects it; a CODE_
            // line in the segment overrides this choice. Setting Text fires
            // Code_ComboBox_TextChanged, which rebuilds the result from the still-empty grid.
            if (!Code_ComboBox.Items.Contains(DORDANOR.Properties.Settings.Default.configEncoding))
            {
                Code_ComboBox.Items.Add(DORDANOR.Properties.Settings.Default.configEncoding);
            }
            Code_ComboBox.Text = DORDANOR.Properties.Settings.Default.configEncoding;
            Format_Segment_In(InValue);
            // Builds the initial result even when nothing is edited, so SG_String already returns
            // InValue in rebuilt form. Unrecognised items and everything after a "_" item are
            // dropped, and a CODE_ line remains only for a non-default encoding.
            ptc_setcellvalue();
        }

        /// <summary>
        /// Reads CODE_ and FILE_PLU# lines from the segment; other lines, and any line of five
        /// characters or fewer, are ignored. Splitting on both '\r' and '\n' leaves an empty string
        /// between the two characters, which the length check skips. Each FILE_PLU# line clears the
        /// grid, so only the last such line is kept.
        /// </summary>
        private void Format_Segment_In(string Segment)
        {
            string[] lines = Segment.Split('\r', '\n');
            foreach (string line in lines)
            {
                if (line.Length <= 5)
                {
                    continue;
                }
                // A CODE_ line names the encoding. The name is added to the list if it is new and
                // then selected, which also fires Code_ComboBox_TextChanged.
                if (line.Substring(0, 5) == "CODE_")
                {
                    string code = line.Substring(5);
                    if (!Code_ComboBox.Items.Contains(code))
                    {
                        Code_ComboBox.Items.Add(code);
                    }
                    Code_ComboBox.Text = code;
                }
                else if (line.Length > 9 && line.Substring(0, 9) == "FILE_PLU#")
                {
                    // items[0] is the FILE_PLU head, so the loop starts at 1. Each item is sorted
                    // into a grid column by its first one or two characters. An item with an
                    // unknown head is skipped, and an item starting with "_" ends the line.
                    string[] items = line.Split('#');
                    uiDataSet.PTC.Clear();
                    if (InCMD == "UPL")
                    {
                        // In UPL text a row's commands appear target first: column 2, then 1, then
                        // 0, and any of them may be missing. last holds the column just filled
                        // minus one, so a row continues while the columns fall, and a new row
                        // starts when a column is not lower than the one before. Example:
                        // "FILE_PLU#S#*100#@5#L#@6" gives the rows (@5, *100, S) and (@6, no
                        // calculation, L), because "L" in column 2 after "@5" in column 0 closes
                        // the first row.
                        UIDataSet.PTCRow row = null;
                        int last = 2;
                        for (int i = 1; i < items.Length; i++)
                        {
                            // An empty item, as from "##", has empty heads, matches no column and
                            // is skipped.
                            string head1 = items[i].Length >= 1 ? items[i].Substring(0, 1) : "";
                            string head2 = items[i].Length >= 2 ? items[i].Substring(0, 2) : "";
                            int column;
                            if (head1 == "@")
                                column = 0;
                            else if (head1 == "S" || head1.ToLower() == "l" || head1 == "C")
                                column = 2;
                            else if (head1.ToLower() == "d")
                                column = 0;
                            else if (head1 == "*" || head1 == "/" || head1 == "+" || head1 == "-" || head1.ToLower() == "f" || head1 == "T")
                                column = 1;
                            else if (head2.ToLower() == "z{")
                                column = 0;
                            else if (head2 == "Z}")
                                column = 2;
                            else if (head1 == "_")
                                break;
                            else
                                continue;

                            // last starts at 2, above every column, so the first recognised item
                            // can never try to close a row that was not started.
                            if (column > last)
                            {
                                uiDataSet.PTC.AddPTCRow(row);
                                row = null;
                            }
                            if (row == null)
                            {
                                row = uiDataSet.PTC.NewPTCRow();
                                last = 2;
                            }
                            if (column == 0)
                            {
                                row.CMD1 = items[i];
                                row.Display1 = Segment_GetName(row.CMD1, true);
                                last = -1;
                            }
                            else if (column == 1)
                            {
                                row.CMD2 = items[i];
                                row.Display2 = Segment_GetName(row.CMD2, false);
                                last = 0;
                            }
                            else
                            {
                                row.CMD3 = items[i];
                                row.Display3 = Segment_GetName(row.CMD3, false);
                                last = 1;
                            }
                        }
                        // The last row is never closed inside the loop, so it is added here. row
                        // is still null only when no item was recognised, and the grid then stays
                        // empty.
                        if (row != null)
                        {
                            uiDataSet.PTC.AddPTCRow(row);
                        }
                    }
                    else
                    {
                        // Non-UPL text lists each row source first. next is the lowest column the
                        // current row can still take, one past the column last filled, so a lower
                        // column starts a new row. Example: "FILE_PLU#S#@3#L4#*2" gives (S, no
                        // calculation, @3) and (L4, *2, no target).
                        UIDataSet.PTCRow row = null;
                        int next = 0;
                        for (int i = 1; i < items.Length; i++)
                        {
                            string head1 = items[i].Length >= 1 ? items[i].Substring(0, 1) : "";
                            string head2 = items[i].Length >= 2 ? items[i].Substring(0, 2) : "";
                            int column;
                            if (head1 == "@")
                                column = 2;
                            else if (head1 == "S" || head1 == "s" || head1.ToLower() == "l" || head1.ToLower() == "c")
                                column = 0;
                            else if (head1 == "D")
                                column = 2;
                            else if (head1 == "*" || head1 == "/" || head1 == "+" || head1 == "-" || head1.ToLower() == "p" || head1 == "T")
                                column = 1;
                            else if (head2.ToLower() == "z}")
                                column = 0;
                            else if (head2 == "Z{")
                                column = 2;
                            else if (head1 == "_")
                                break;
                            else
                                continue;

                            // next is raised only after a row has been started, so a row closed
                            // here is never null.
                            if (column < next)
                            {
                                uiDataSet.PTC.AddPTCRow(row);
                                row = null;
                            }
                            if (row == null)
                            {
                                row = uiDataSet.PTC.NewPTCRow();
                                next = 0;
                            }
                            if (column == 0)
                            {
                                row.CMD1 = items[i];
                                row.Display1 = Segment_GetName(row.CMD1, true);
                                next = 1;
                            }
                            else if (column == 1)
                            {
                                row.CMD2 = items[i];
                                row.Display2 = Segment_GetName(row.CMD2, false);
                                next = 2;
                            }
                            else
                            {
                                row.CMD3 = items[i];
                                row.Display3 = Segment_GetName(row.CMD3, false);
                                next = 3;
                            }
                        }
                        if (row != null)
                        {
                            uiDataSet.PTC.AddPTCRow(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the escaping from FromFile_R_Changed. "\x23" stands for '#', which would otherwise
        /// split the line. Both escapes are decoded in one pass from the left, so an escaped
        /// backslash followed by "x23" stays a backslash and "x23".
        /// </summary>
        private static string Unescape(string text)
        {
            return System.Text.RegularExpressions.Regex.Replace(text, @"\\x23|\\\\", m => m.Value == "\\x23" ? "#" : "\\");
        }

        /// <summary>
        /// Turns a stored command into the text shown in the grid, using the prefix meanings of the
        /// current direction. GetData marks the first column, where an empty command means the step
        /// keeps the data of the neighbouring line. A command with no known prefix, or one that
        /// throws while it is being named, is shown unchanged.
        /// </summary>
        private string Segment_GetName(string Segment, bool GetData = false)
        {
            try
            {
                string head1 = "";
                string head2 = "";
                string rest1 = "";
                string rest2 = "";
                if (Segment.Length >= 1)
                {
                    rest1 = Segment.Substring(1);
                    head1 = Segment.Substring(0, 1);
                }
                if (Segment.Length >= 2)
                {
                    rest2 = Segment.Substring(2);
                    head2 = Segment.Substring(0, 2);
                }
                if (InCMD == "UPL")
                {
                    if (GetData && Segment == "")
                        return Program.GetLang("pw_KeepDataFromLowerLine");
                    if (head1 == "@")
                    {
                        // Names the target by its FileTask_Content display when the command is
                        // listed, and by the raw command otherwise.
                        UIDataSet.FileTask_ContentRow content = uiDataSet.FileTask_Content.FindByCommand(rest1);
                        if (content == null)
                            return string.Format(Program.GetLang("pw_LoadFrom_0"), rest1);
                        return string.Format(Program.GetLang("pw_LoadFrom_0"), content.Display);
                    }
                    if (head1 == "S")
                    {
                        // A bare "S" stands for tab, because the change handlers store tab with no
                        // character after the prefix.
                        if (rest1 == "")
                            return string.Format(Program.GetLang("pw_WriteWith_e0"), "TAB");
                        return string.Format(Program.GetLang("pw_WriteWith_e0"), Unescape(rest1));
                    }
                    if (head1.ToLower() == "l")
                    {
                        if (rest1 == "")
                            return Program.GetLang("pw_WriteDirectly");
                        return string.Format(Program.GetLang("pw_Write_0_bytes"), rest1);
                    }
                    if (head1 == "C")
                        return string.Format(Program.GetLang("pw_GoOnIfe_e0"), rest1);
                    if (head1.ToLower() == "d")
                        return string.Format(Program.GetLang("pw_ReadConst_e0"), rest1);
                    // UPL stores a calculation as its inverse, so each operator is shown swapped
                    // back: "*100" is shown as "/100" and "+5" as "-5", matching the option that
                    // FromToFile_CM_Changed turned into that command. "--" is shown as negation.
                    if (head1 == "*")
                        return string.Format("/{0}", rest1);
                    if (head1 == "/")
                        return string.Format("*{0}", rest1);
                    if (head1 == "+")
                        return string.Format("-{0}", rest1);
                    if (head1 == "-")
                    {
                        if (rest1 == "-")
                            return Program.GetLang("pw_Negative");
                        return string.Format("+{0}", rest1);
                    }
                    if (head1.ToLower() == "f")
                        return string.Format(Program.GetLang("pw_ConvertIntoDecimal_0"), rest1);
                    if (head1 == "T")
                        return string.Format(Program.GetLang("pw_TableConvertTo_0"), rest1);
                    if (head2.ToLower() == "z{")
                        return string.Format(Program.GetLang("pw_ReadMark_0"), rest2);
                    if (head2 == "Z}")
                        return string.Format(Program.GetLang("pw_JudgeMark_0"), rest2);
                }
                else
                {
                    if (GetData && Segment == "")
                        return Program.GetLang("pw_KeepDataFromUpperLine");
                    if (head1 == "@")
                    {
                        UIDataSet.FileTask_ContentRow content = uiDataSet.FileTask_Content.FindByCommand(rest1);
                        if (content == null)
                            return string.Format(Program.GetLang("pw_SaveTo_0"), rest1);
                        return string.Format(Program.GetLang("pw_SaveTo_0"), content.Display);
                    }
                    if (head1 == "S")
                    {
                        if (rest1 == "")
                            return string.Format(Program.GetLang("pw_ReadUntil_e0"), "TAB");
                        return string.Format(Program.GetLang("pw_ReadUntil_e0"), Unescape(rest1));
                    }
                    // Case matters for this prefix: "S" reads up to a character and "s" drops
                    // characters. "l" and "c" below match either case.
                    if (head1 == "s")
                    {
                        if (rest1 == "")
                            return string.Format(Program.GetLang("pw_DropUntilNOTCHAR_0"), "TAB");
                        return string.Format(Program.GetLang("pw_DropUntilNOTCHAR_0"), Unescape(rest1));
                    }
                    if (head1.ToLower() == "l")
                        return string.Format(Program.GetLang("pw_Read_0_bytes"), rest1);
                    if (head1.ToLower() == "c")
                        return string.Format(Program.GetLang("pw_ReadConst_e0"), rest1);
                    if (head1 == "D")
                        return string.Format(Program.GetLang("pw_GoOnIfe_e0"), rest1);
                    if (head1 == "*")
                        return string.Format("*{0}", rest1);
                    if (head1 == "/")
                        return string.Format("/{0}", rest1);
                    if (head1 == "+")
                        return string.Format("+{0}", rest1);
                    if (head1 == "-")
                    {
                        if (rest1 == "-")
                            return Program.GetLang("pw_Negative");
                        return string.Format("-{0}", rest1);
                    }
                    if (head1.ToLower() == "p")
                        return string.Format(Program.GetLang("pw_CutdownStringInto_0"), rest1);
                    if (head1 == "T")
                        return string.Format(Program.GetLang("pw_TableConvertTo_0"), rest1);
                    // The brace direction tells the sides apart. "z}" reads a mark in the source
                    // column and "Z{" judges one in the target column, the reverse of the UPL pair
                    // above.
                    if (head2.ToLower() == "z}")
                        return string.Format(Program.GetLang("pw_ReadMark_0"), rest2);
                    if (head2 == "Z{")
                        return string.Format(Program.GetLang("pw_JudgeMark_0"), rest2);
                }
                return Segment;
            }
            catch
            {
                return Segment;
            }
        }

        /// <summary>
        /// Only the display columns 2, 4 and 6 select a step. Moving to the ID column or a command
        /// column keeps the previous selection and panel.
        /// </summary>
        private void ptc_DataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            if (ptc_DataGridView.CurrentCell == null)
                return;
            int column = ptc_DataGridView.CurrentCell.ColumnIndex;
            if (column != 2 && column != 4 && column != 6)
                return;
            ptc_column = column;
            ptc_row = ptc_DataGridView.CurrentCell.RowIndex;
            ptc_getcellvalue();
        }

        /// <summary>
        /// Spreads a table command's '|'-separated pairs over the six pairs of boxes. The last pair
        /// in the text goes to pair 1, the one before it to pair 2, and so on, matching
        /// FromToFile_CM_Changed, which puts each later pair in front. targetFirst means each pair
        /// is written To value first, as in UPL. Example: "a|b|c|d" with targetFirst false puts c
        /// and d in F1 and T1, a and b in F2 and T2, and clears pairs 3 to 6.
        /// </summary>
        private void FillTableBoxes(string table, bool targetFirst)
        {
            TextBox[] fromBoxes = { FromFile_Table_F1_TextBox, FromFile_Table_F2_TextBox, FromFile_Table_F3_TextBox, FromFile_Table_F4_TextBox, FromFile_Table_F5_TextBox, FromFile_Table_F6_TextBox };
            TextBox[] toBoxes = { FromFile_Table_T1_TextBox, FromFile_Table_T2_TextBox, FromFile_Table_T3_TextBox, FromFile_Table_T4_TextBox, FromFile_Table_T5_TextBox, FromFile_Table_T6_TextBox };
            string[] parts = table.Split('|');
            // end is the element count rounded down to an even number, so with an odd count the
            // last element is ignored, and pairs are counted back from there.
            int end = parts.Length / 2 * 2;
            for (int i = 0; i < 6; i++)
            {
                int pairSize = (i + 1) * 2;
                string first = "";
                string second = "";
                if (parts.Length >= pairSize)
                {
                    first = parts[end - pairSize];
                    second = parts[end - pairSize + 1];
                }
                if (targetFirst)
                {
                    toBoxes[i].Text = first;
                    fromBoxes[i].Text = second;
                }
                else
                {
                    fromBoxes[i].Text = first;
                    toBoxes[i].Text = second;
                }
            }
        }

        /// <summary>
        /// Shows the option panel for the selected cell and sets its controls from the stored
        /// command, with ptc_getting raised so the handlers do not write back. ptc_row and
        /// ptc_column must be set before the call. An exception inside the try ends the setting
        /// early, and the flag is still cleared afterwards.
        /// </summary>
        private void ptc_getcellvalue()
        {
            ptc_getting = true;
            // The command is the string in the column to the left of the display cell.
            string cmd = (string)ptc_DataGridView.Rows[ptc_row].Cells[ptc_column - 1].Value;
            try
            {
                string head1 = "";
                string head2 = "";
                string rest1 = "";
                string rest2 = "";
                if (cmd.Length >= 1)
                {
                    rest1 = cmd.Substring(1);
                    head1 = cmd.Substring(0, 1);
                }
                if (cmd.Length >= 2)
                {
                    rest2 = cmd.Substring(2);
                    head2 = cmd.Substring(0, 2);
                }
                // All panels are hidden first, so only the one for this column and direction is
                // left visible.
                FromToFile_CM_Panel.Visible = FromFile_R_Panel.Visible = FromFile_W_Panel.Visible = ToFile_R_Panel.Visible = ToFile_W_Panel.Visible = false;
                if (InCMD == "UPL")
                {
                    if (ptc_column == 2)
                    {
                        ToFile_R_Panel.Visible = true;
                        if (head1 == "@")
                        {
                            UIDataSet.FileTask_ContentRow content = uiDataSet.FileTask_Content.FindByCommand(rest1);
                            ToFile_LoadFrom_RadioButton.Checked = true;
                            ToFile_LoadFrom_ComboBox.SelectedValue = content.Command;
                        }
                        else if (head1.ToLower() == "d")
                        {
                            ToFile_ReadConst_RadioButton.Checked = true;
                            ToFile_ReadConst_TextBox.Text = rest1;
                        }
                        else if (head2.ToLower() == "z{")
                        {
                            ToFile_ReadMark_RadioButton.Checked = true;
                            ToFile_ReadMark_ComboBox.SelectedValue = rest2;
                        }
                        else
                        {
                            ToFile_Keep_RadioButton.Checked = true;
                            // An unrecognised or empty source is treated as keep. The display cell
                            // is set to the keep text, while the stored command is left as it was.
                            ptc_DataGridView.Rows[ptc_row].Cells[2].Value = Program.GetLang("pw_KeepDataFromLowerLine");
                        }
                    }
                    else if (ptc_column == 4)
                    {
                        FromToFile_CM_Panel.Visible = true;
                        // The calculation panel is shared by both directions. UPL shows the
                        // decimal option and hides cutdown, and the other direction does the
                        // reverse, because each direction reads only one of the prefixes "f" and
                        // "p".
                        FromFile_DecimalMode_RadioButton.Visible = FromFile_DecimalMode_TextBox.Visible = true;
                        FromFile_Cutdown_RadioButton.Visible = FromFile_Cutdown_TextBox.Visible = false;
                        // The radio checked is the inverse of the stored operator, because UPL
                        // stores calculations inverted: "*" selects divide and "+" selects
                        // subtract.
                        if (head1 == "*")
                        {
                            FromFile_Div_RadioButton.Checked = true;
                            FromFile_OP_TextBox.Text = rest1;
                        }
                        else if (head1 == "/")
                        {
                            FromFile_Multi_RadioButton.Checked = true;
                            FromFile_OP_TextBox.Text = rest1;
                        }
                        else if (head1 == "+")
                        {
                            FromFile_Sub_RadioButton.Checked = true;
                            FromFile_OP_TextBox.Text = rest1;
                        }
                        else if (head1 == "-")
                        {
                            if (rest1 == "-")
                            {
                                FromFile_Neg_RadioButton.Checked = true;
                            }
                            else
                            {
                                FromFile_Add_RadioButton.Checked = true;
                                FromFile_OP_TextBox.Text = rest1;
                            }
                        }
                        else if (head1.ToLower() == "f")
                        {
                            FromFile_DecimalMode_RadioButton.Checked = true;
                            FromFile_DecimalMode_TextBox.Text = rest1;
                        }
                        else if (head1 == "T")
                        {
                            FromFile_Table_RadioButton.Checked = true;
                            FillTableBoxes(rest1, true);
                        }
                        else
                        {
                            FromFile_NULL_RadioButton.Checked = true;
                        }
                    }
                    else if (ptc_column == 6)
                    {
                        ToFile_W_Panel.Visible = true;
                        if (head1 == "S")
                        {
                            // A bare "S" means tab. The list is tried first; when that selects
                            // nothing, the free-text box gets the decoded text instead.
                            if (rest1 == "")
                                rest1 = "\t";
                            ToFile_WriteWith_CM_ComboBox.SelectedValue = rest1;
                            if (ToFile_WriteWith_CM_ComboBox.SelectedIndex >= 0)
                            {
                                ToFile_WriteWith_CM_RadioButton.Checked = true;
                            }
                            else
                            {
                                // The boxes show the text as typed, decoded by Unescape; the change
                                // handlers escape it again.
                                ToFile_WriteWith_SP_RadioButton.Checked = true;
                                ToFile_WriteWith_SP_TextBox.Text = Unescape(rest1);
                            }
                        }
                        else if (head1.ToLower() == "l")
                        {
                            if (rest1 == "")
                            {
                                ToFile_WriteDirectly_RadioButton.Checked = true;
                            }
                            else
                            {
                                ToFile_WriteBytes_RadioButton.Checked = true;
                                // NumericUpDown refuses values outside 1 to 999 with an exception.
                                // The catch swallows it, and the box keeps its previous value.
                                ToFile_WriteBytes_NumericUpDown.Value = Program.ParseInt(rest1, 1);
                            }
                        }
                        else if (head1 == "C")
                        {
                            ToFile_GoOnIf_RadioButton.Checked = true;
                            ToFile_GoOnIf_TextBox.Text = rest1;
                        }
                        else if (head2 == "Z}")
                        {
                            ToFile_JudgeMark_RadioButton.Checked = true;
                            ToFile_JudgeMark_ComboBox.SelectedValue = rest2;
                        }
                        else
                        {
                            ToFile_NoSave_RadioButton.Checked = true;
                        }
                    }
                }
                else if (ptc_column == 2)
                {
                    FromFile_R_Panel.Visible = true;
                    if (head1 == "S")
                    {
                        // The same order as on the UPL side: a bare "S" is tab, and the list is
                        // tried before the free-text box.
                        if (rest1 == "")
                            rest1 = "\t";
                        FromFile_ReadTo_CM_ComboBox.SelectedValue = rest1;
                        if (FromFile_ReadTo_CM_ComboBox.SelectedIndex >= 0)
                        {
                            FromFile_ReadTo_CM_RadioButton.Checked = true;
                        }
                        else
                        {
                            FromFile_ReadTo_SP_RadioButton.Checked = true;
                            FromFile_ReadTo_SP_TextBox.Text = Unescape(rest1);
                        }
                    }
                    else if (head1 == "s")
                    {
                        FromFile_DropCHAR_RadioButton.Checked = true;
                        FromFile_DropCHAR_TextBox.Text = Unescape(rest1);
                    }
                    else if (head1.ToLower() == "l")
                    {
                        FromFile_ReadBytes_RadioButton.Checked = true;
                        FromFile_ReadBytes_NumericUpDown.Value = Program.ParseInt(rest1, 1);
                    }
                    else if (head1.ToLower() == "c")
                    {
                        FromFile_ReadConst_RadioButton.Checked = true;
                        FromFile_ReadConst_TextBox.Text = rest1;
                    }
                    else if (head2.ToLower() == "z}")
                    {
                        FromFile_ReadMark_RadioButton.Checked = true;
                        FromFile_ReadMark_ComboBox.SelectedValue = rest2;
                    }
                    else
                    {
                        FromFile_Keep_RadioButton.Checked = true;
                        ptc_DataGridView.Rows[ptc_row].Cells[2].Value = Program.GetLang("pw_KeepDataFromUpperLine");
                    }
                }
                else if (ptc_column == 4)
                {
                    FromToFile_CM_Panel.Visible = true;
                    FromFile_DecimalMode_RadioButton.Visible = FromFile_DecimalMode_TextBox.Visible = false;
                    FromFile_Cutdown_RadioButton.Visible = FromFile_Cutdown_TextBox.Visible = true;
                    if (head1 == "*")
                    {
                        // In this direction the radio matches the stored operator directly.
                        FromFile_Multi_RadioButton.Checked = true;
                        FromFile_OP_TextBox.Text = rest1;
                    }
                    else if (head1 == "/")
                    {
                        FromFile_Div_RadioButton.Checked = true;
                        FromFile_OP_TextBox.Text = rest1;
                    }
                    else if (head1 == "+")
                    {
                        FromFile_Add_RadioButton.Checked = true;
                        FromFile_OP_TextBox.Text = rest1;
                    }
                    else if (head1 == "-")
                    {
                        if (rest1 == "-")
                        {
                            FromFile_Neg_RadioButton.Checked = true;
                        }
                        else
                        {
                            FromFile_Sub_RadioButton.Checked = true;
                            FromFile_OP_TextBox.Text = rest1;
                        }
                    }
                    else if (head1.ToLower() == "p")
                    {
                        FromFile_Cutdown_RadioButton.Checked = true;
                        FromFile_Cutdown_TextBox.Text = rest1;
                    }
                    else if (head1 == "T")
                    {
                        FromFile_Table_RadioButton.Checked = true;
                        FillTableBoxes(rest1, false);
                    }
                    else
                    {
                        FromFile_NULL_RadioButton.Checked = true;
                    }
                }
                else if (ptc_column == 6)
                {
                    FromFile_W_Panel.Visible = true;
                    if (head1 == "@")
                    {
                        UIDataSet.FileTask_ContentRow content = uiDataSet.FileTask_Content.FindByCommand(rest1);
                        FromFile_SaveTo_RadioButton.Checked = true;
                        FromFile_SaveTo_ComboBox.SelectedValue = content.Command;
                    }
                    else if (head1 == "D")
                    {
                        FromFile_GoOnIf_RadioButton.Checked = true;
                        FromFile_GoOnIf_TextBox.Text = rest1;
                    }
                    else if (head2 == "Z{")
                    {
                        FromFile_JudgeMark_RadioButton.Checked = true;
                        FromFile_JudgeMark_ComboBox.SelectedValue = rest2;
                    }
                    else
                    {
                        FromFile_NoSave_RadioButton.Checked = true;
                    }
                }
            }
            catch
            {
            }
            ptc_getting = false;
        }

        private void ptc_setcellvalue()
        {
            int[] columns;
            if (InCMD == "UPL")
                columns = new int[] { 5, 3, 1 };
            else
                columns = new int[] { 1, 3, 5 };
            string result = "FILE_PLU";
            for (int row = 0; row < ptc_DataGridView.Rows.Count; row++)
            {
                for (int i = 0; i < 3; i++)
                {
                    string cmd = (string)ptc_DataGridView.Rows[row].Cells[columns[i]].Value;
                    // An empty command adds no item, so a keep source or a do-nothing step
                    // disappears from the text. When the text is parsed again, that row simply
                    // lacks that column.
                    if (cmd.Length > 0)
                    {
                        result = result + "#" + cmd;
                    }
                }
            }
            // The CODE_ line is written only for an encoding other than the configured one,
            // compared without regard to case. It goes on its own line before FILE_PLU.
            if (Code_ComboBox.Text.ToLower() != DORDANOR.Properties.Settings.Default.configEncoding.ToLower())
            {
                result = "CODE_" + Code_ComboBox.Text + "\r\n" + result;
            }
            Result_TextBox.Text = result;
        }

        /// <summary>
        /// Stores a command built by a panel handler in the selected step: in the command cell left
        /// of ptc_column and, as a name, in the display cell. It then rebuilds the text. Handlers
        /// fire while Load fills the lists, before any step is chosen, and these checks make those
        /// calls do nothing.
        /// </summary>
        private void ptc_setcellvalue(string cmd)
        {
            if (ptc_row < 0)
                return;
            if (ptc_column != 2 && ptc_column != 4 && ptc_column != 6)
                return;
            if (ptc_DataGridView.Rows.Count <= 0)
                return;
            ptc_DataGridView.Rows[ptc_row].Cells[ptc_column - 1].Value = cmd;
            // GetData is passed only for column 2, so an empty source shows the keep text.
            ptc_DataGridView.Rows[ptc_row].Cells[ptc_column].Value = Segment_GetName(cmd, ptc_column == 2);
            ptc_setcellvalue();
        }

        /// <summary>
        /// Enables only the input beside the checked read option. Unless a load is under way, it
        /// then turns the choice into a source command: "S" plus a character, "L" plus a byte
        /// count, "s" plus characters to drop, "c" plus a constant, "z}" plus a mark, or an empty
        /// command for keep.
        /// </summary>
        private void FromFile_R_Changed(object sender, EventArgs e)
        {
            FromFile_ReadTo_CM_ComboBox.Enabled = FromFile_ReadTo_CM_RadioButton.Checked;
            FromFile_ReadTo_SP_TextBox.Enabled = FromFile_ReadTo_SP_RadioButton.Checked;
            FromFile_ReadBytes_NumericUpDown.Enabled = FromFile_ReadBytes_RadioButton.Checked;
            FromFile_DropCHAR_TextBox.Enabled = FromFile_DropCHAR_RadioButton.Checked;
            FromFile_ReadConst_TextBox.Enabled = FromFile_ReadConst_RadioButton.Checked;
            FromFile_ReadMark_ComboBox.Enabled = FromFile_ReadMark_RadioButton.Checked;
            if (ptc_getting)
                return;
            string cmd = "";
            if (FromFile_ReadTo_CM_RadioButton.Checked)
            {
                // Tab is stored as a bare "S", and Segment_GetName and ptc_getcellvalue read a
                // bare "S" back as tab.
                if ((string)FromFile_ReadTo_CM_ComboBox.SelectedValue == "\t")
                    cmd = "S";
                else
                    cmd = "S" + FromFile_ReadTo_CM_ComboBox.SelectedValue;
            }
            else if (FromFile_ReadTo_SP_RadioButton.Checked)
            {
                if (FromFile_ReadTo_SP_TextBox.Text == "\t")
                    cmd = "S";
                else
                    cmd = "S" + FromFile_ReadTo_SP_TextBox.Text.Replace("\\", "\\\\").Replace("#", "\\x23");
            }
            else if (FromFile_ReadBytes_RadioButton.Checked)
            {
                cmd = "L" + FromFile_ReadBytes_NumericUpDown.Value;
            }
            else if (FromFile_DropCHAR_RadioButton.Checked)
            {
                // The same escaping, after which a typed "\s", whose backslash was just doubled,
                // is put back to a single backslash so that it is stored as typed. Example: typed
                // "\s#" becomes "s\s\x23".
                cmd = "s" + FromFile_DropCHAR_TextBox.Text.Replace("\\", "\\\\").Replace("#", "\\x23").Replace("\\\\s", "\\s");
            }
            else if (FromFile_ReadConst_RadioButton.Checked)
            {
                cmd = "c" + FromFile_ReadConst_TextBox.Text;
            }
            else if (FromFile_ReadMark_RadioButton.Checked)
            {
                cmd = "z}" + FromFile_ReadMark_ComboBox.SelectedValue;
            }
            ptc_setcellvalue(cmd);
        }

        /// <summary>
        /// Builds the target command for the non-UPL side: "@" plus the chosen FileTask_Content
        /// command, "D" plus a condition text, "Z{" plus a mark, or an empty command when
        /// do-nothing is checked. The enabled states are updated even during a load.
        /// </summary>
        private void FromFile_W_Changed(object sender, EventArgs e)
        {
            FromFile_SaveTo_ComboBox.Enabled = FromFile_SaveTo_RadioButton.Checked;
            FromFile_GoOnIf_TextBox.Enabled = FromFile_GoOnIf_RadioButton.Checked;
            FromFile_JudgeMark_ComboBox.Enabled = FromFile_JudgeMark_RadioButton.Checked;
            if (ptc_getting)
                return;
            string cmd = "";
            if (FromFile_SaveTo_RadioButton.Checked)
                cmd = "@" + FromFile_SaveTo_ComboBox.SelectedValue;
            else if (FromFile_GoOnIf_RadioButton.Checked)
                cmd = "D" + FromFile_GoOnIf_TextBox.Text;
            else if (FromFile_JudgeMark_RadioButton.Checked)
                cmd = "Z{" + FromFile_JudgeMark_ComboBox.SelectedValue;
            ptc_setcellvalue(cmd);
        }

        /// <summary>
        /// The UPL side of FromFile_R_Changed: where the written data is loaded from. If no option
        /// is checked, cmd stays empty and the source reverts to "keep data".
        /// </summary>
        private void ToFile_R_Changed(object sender, EventArgs e)
        {
            ToFile_LoadFrom_ComboBox.Enabled = ToFile_LoadFrom_RadioButton.Checked;
            ToFile_ReadConst_TextBox.Enabled = ToFile_ReadConst_RadioButton.Checked;
            ToFile_ReadMark_ComboBox.Enabled = ToFile_ReadMark_RadioButton.Checked;
            if (ptc_getting)
                return;
            string cmd = "";
            if (ToFile_LoadFrom_RadioButton.Checked)
                cmd = "@" + ToFile_LoadFrom_ComboBox.SelectedValue;
            else if (ToFile_ReadConst_RadioButton.Checked)
                cmd = "d" + ToFile_ReadConst_TextBox.Text;
            else if (ToFile_ReadMark_RadioButton.Checked)
                cmd = "z{" + ToFile_ReadMark_ComboBox.SelectedValue;
            ptc_setcellvalue(cmd);
        }

        /// <summary>
        /// The UPL side of FromFile_W_Changed: how the data is written. Tab is stored as a bare "S",
        /// and a bare "L" writes the data directly.
        /// </summary>
        private void ToFile_W_Changed(object sender, EventArgs e)
        {
            ToFile_WriteWith_CM_ComboBox.Enabled = ToFile_WriteWith_CM_RadioButton.Checked;
            ToFile_WriteWith_SP_TextBox.Enabled = ToFile_WriteWith_SP_RadioButton.Checked;
            ToFile_WriteBytes_NumericUpDown.Enabled = ToFile_WriteBytes_RadioButton.Checked;
            ToFile_GoOnIf_TextBox.Enabled = ToFile_GoOnIf_RadioButton.Checked;
            ToFile_JudgeMark_ComboBox.Enabled = ToFile_JudgeMark_RadioButton.Checked;
            if (ptc_getting)
                return;
            string cmd = "";
            if (ToFile_WriteWith_CM_RadioButton.Checked)
            {
                if ((string)ToFile_WriteWith_CM_ComboBox.SelectedValue == "\t")
                    cmd = "S";
                else
                    cmd = "S" + ToFile_WriteWith_CM_ComboBox.SelectedValue;
            }
            else if (ToFile_WriteWith_SP_RadioButton.Checked)
            {
                if (ToFile_WriteWith_SP_TextBox.Text == "\t")
                    cmd = "S";
                else
                    cmd = "S" + ToFile_WriteWith_SP_TextBox.Text.Replace("\\", "\\\\").Replace("#", "\\x23");
            }
            else if (ToFile_WriteBytes_RadioButton.Checked)
                cmd = "L" + ToFile_WriteBytes_NumericUpDown.Value;
            else if (ToFile_WriteDirectly_RadioButton.Checked)
                cmd = "L";
            else if (ToFile_GoOnIf_RadioButton.Checked)
                cmd = "C" + ToFile_GoOnIf_TextBox.Text;
            else if (ToFile_JudgeMark_RadioButton.Checked)
                cmd = "Z}" + ToFile_JudgeMark_ComboBox.SelectedValue;
            ptc_setcellvalue(cmd);
        }

        /// <summary>
        /// Builds the calculation command from the shared panel. The table boxes are enabled one
        /// pair at a time: a pair stays enabled only while every pair before it has some text, so
        /// the user fills them in order.
        /// </summary>
        private void FromToFile_CM_Changed(object sender, EventArgs e)
        {
            TextBox[] fromBoxes = { FromFile_Table_F1_TextBox, FromFile_Table_F2_TextBox, FromFile_Table_F3_TextBox, FromFile_Table_F4_TextBox, FromFile_Table_F5_TextBox, FromFile_Table_F6_TextBox };
            TextBox[] toBoxes = { FromFile_Table_T1_TextBox, FromFile_Table_T2_TextBox, FromFile_Table_T3_TextBox, FromFile_Table_T4_TextBox, FromFile_Table_T5_TextBox, FromFile_Table_T6_TextBox };

            FromFile_OP_TextBox.Enabled = FromFile_Add_RadioButton.Checked || FromFile_Sub_RadioButton.Checked || FromFile_Multi_RadioButton.Checked || FromFile_Div_RadioButton.Checked;
            FromFile_DecimalMode_TextBox.Enabled = FromFile_DecimalMode_RadioButton.Checked;
            FromFile_Cutdown_TextBox.Enabled = FromFile_Cutdown_RadioButton.Checked;
            Table_No_Panel.Enabled = FromFile_Table_RadioButton.Checked;
            if (Table_No_Panel.Enabled)
            {
                bool enable = true;
                for (int i = 0; i < 6; i++)
                {
                    fromBoxes[i].Enabled = toBoxes[i].Enabled = enable;
                    // Example: with pair 1 filled and pair 2 empty, pair 2 stays enabled and pairs
                    // 3 to 6 are disabled.
                    enable = enable && fromBoxes[i].Text.Length + toBoxes[i].Text.Length > 0;
                }
                // The default box mirrors the To text of pair 1.
                FromFile_Table_Default_TextBox.Text = FromFile_Table_T1_TextBox.Text;
            }
            if (ptc_getting)
                return;

            string cmd = "";
            if (InCMD == "UPL")
            {
                // UPL stores the inverse operator: add writes "-" and multiply writes "/".
                // Negation writes "--" in both directions and is told apart from subtraction by
                // the second '-'. Do-nothing leaves the command empty.
                if (FromFile_Add_RadioButton.Checked)
                    cmd = "-" + FromFile_OP_TextBox.Text;
                else if (FromFile_Sub_RadioButton.Checked)
                    cmd = "+" + FromFile_OP_TextBox.Text;
                else if (FromFile_Multi_RadioButton.Checked)
                    cmd = "/" + FromFile_OP_TextBox.Text;
                else if (FromFile_Div_RadioButton.Checked)
                    cmd = "*" + FromFile_OP_TextBox.Text;
                else if (FromFile_Neg_RadioButton.Checked)
                    cmd = "--";
                else if (FromFile_DecimalMode_RadioButton.Checked)
                    cmd = "f" + FromFile_DecimalMode_TextBox.Text;
                else if (FromFile_Table_RadioButton.Checked)
                {
                    // Pair 1 is always written, even when empty, and each later pair that is
                    // enabled and not empty is put in front, so the text runs from pair 6 down to
                    // pair 1; FillTableBoxes reads it back the same way. Example: the From,To
                    // pairs (x,1) and (y,2) give "T2|y|1|x" in UPL.
                    cmd = FromFile_Table_T1_TextBox.Text + "|" + FromFile_Table_F1_TextBox.Text;
                    for (int i = 1; i < 6; i++)
                    {
                        if (toBoxes[i].Text.Length + fromBoxes[i].Text.Length > 0 && toBoxes[i].Enabled)
                        {
                            cmd = toBoxes[i].Text + "|" + fromBoxes[i].Text + "|" + cmd;
                        }
                    }
                    cmd = "T" + cmd;
                }
            }
            else if (FromFile_Add_RadioButton.Checked)
                cmd = "+" + FromFile_OP_TextBox.Text;
            else if (FromFile_Sub_RadioButton.Checked)
                cmd = "-" + FromFile_OP_TextBox.Text;
            else if (FromFile_Multi_RadioButton.Checked)
                cmd = "*" + FromFile_OP_TextBox.Text;
            else if (FromFile_Div_RadioButton.Checked)
                cmd = "/" + FromFile_OP_TextBox.Text;
            else if (FromFile_Neg_RadioButton.Checked)
                cmd = "--";
            else if (FromFile_Cutdown_RadioButton.Checked)
                cmd = "p" + FromFile_Cutdown_TextBox.Text;
            else if (FromFile_Table_RadioButton.Checked)
            {
                // Here each pair is written From value first, so the same pairs give "Ty|2|x|1".
                cmd = FromFile_Table_F1_TextBox.Text + "|" + FromFile_Table_T1_TextBox.Text;
                for (int i = 1; i < 6; i++)
                {
                    if (fromBoxes[i].Text.Length + toBoxes[i].Text.Length > 0 && fromBoxes[i].Enabled)
                    {
                        cmd = fromBoxes[i].Text + "|" + toBoxes[i].Text + "|" + cmd;
                    }
                }
                cmd = "T" + cmd;
            }
            ptc_setcellvalue(cmd);
        }

        /// <summary>
        /// Changing the encoding only rebuilds the text. The rebuild is skipped during a step load.
        /// </summary>
        private void Code_ComboBox_TextChanged(object sender, EventArgs e)
        {
            if (ptc_getting)
                return;
            ptc_setcellvalue();
        }

        /// <summary>
        /// Swaps the contents of two steps found by ID, while each row keeps its ID and its place,
        /// so moving a step means moving its commands and display texts. If either ID is not found,
        /// nothing changes. EndEdit commits the changes so that the grid shows them.
        /// </summary>
        private void exchange(int id1, int id2)
        {
            UIDataSet.PTCRow first = uiDataSet.PTC.FindByID(id1);
            UIDataSet.PTCRow second = uiDataSet.PTC.FindByID(id2);
            if (first == null || second == null)
                return;
            string temp = first.CMD1;
            first.CMD1 = second.CMD1;
            second.CMD1 = temp;
            temp = first.CMD2;
            first.CMD2 = second.CMD2;
            second.CMD2 = temp;
            temp = first.CMD3;
            first.CMD3 = second.CMD3;
            second.CMD3 = temp;
            temp = first.Display1;
            first.Display1 = second.Display1;
            second.Display1 = temp;
            temp = first.Display2;
            first.Display2 = second.Display2;
            second.Display2 = temp;
            temp = first.Display3;
            first.Display3 = second.Display3;
            second.Display3 = temp;
            ptc_BindingSource.EndEdit();
        }

        /// <summary>
        /// Moves the selected step up one row; it needs a display cell selected and a row above it.
        /// The IDs come from column 0. Moving the current cell afterwards fires CurrentCellChanged,
        /// which points ptc_row at the moved step and reloads its panel before the text is rebuilt.
        /// </summary>
        private void arrow_up_ToolStripButton_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = ptc_DataGridView.CurrentCell;
            if (cell == null)
                return;
            if (cell.ColumnIndex != 2 && cell.ColumnIndex != 4 && cell.ColumnIndex != 6)
                return;
            if (cell.RowIndex <= 0)
                return;
            int id1 = (int)ptc_DataGridView.Rows[cell.RowIndex].Cells[0].Value;
            int id2 = (int)ptc_DataGridView.Rows[cell.RowIndex - 1].Cells[0].Value;
            exchange(id1, id2);
            ptc_DataGridView.CurrentCell = ptc_DataGridView.Rows[ptc_DataGridView.CurrentCell.RowIndex - 1].Cells[ptc_DataGridView.CurrentCell.ColumnIndex];
            ptc_setcellvalue();
        }

        /// <summary>
        /// The mirror of the up button. The last row has no row below it and is left alone.
        /// </summary>
        private void arrow_down_ToolStripButton_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = ptc_DataGridView.CurrentCell;
            if (cell == null)
                return;
            if (cell.ColumnIndex != 2 && cell.ColumnIndex != 4 && cell.ColumnIndex != 6)
                return;
            if (cell.RowIndex >= ptc_DataGridView.Rows.Count - 1)
                return;
            int id1 = (int)ptc_DataGridView.Rows[cell.RowIndex].Cells[0].Value;
            int id2 = (int)ptc_DataGridView.Rows[cell.RowIndex + 1].Cells[0].Value;
            exchange(id1, id2);
            ptc_DataGridView.CurrentCell = ptc_DataGridView.Rows[ptc_DataGridView.CurrentCell.RowIndex + 1].Cells[ptc_DataGridView.CurrentCell.ColumnIndex];
            ptc_setcellvalue();
        }

        /// <summary>
        /// Removes the row under the current cell, whatever column is selected, then rebuilds the
        /// text.
        /// </summary>
        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            if (ptc_DataGridView.CurrentRow == null)
                return;
            ptc_BindingSource.RemoveAt(ptc_DataGridView.CurrentRow.Index);
            ptc_BindingSource.ResetBindings(false);
            // Under Mono the current cell lands on the ID column after the rebind, which
            // CurrentCellChanged ignores, so the editor is pointed here at the step that is now
            // current, in the same column, or at none.
            if (ptc_row >= 0 && ptc_DataGridView.CurrentRow != null)
            {
                ptc_DataGridView.CurrentCell = ptc_DataGridView.CurrentRow.Cells[ptc_column];
                ptc_row = ptc_DataGridView.CurrentRow.Index;
                ptc_getcellvalue();
            }
            else
            {
                // With no step selected, the panels are hidden and ptc_row is reset, so later
                // handler calls write nothing.
                ptc_row = -1;
                FromToFile_CM_Panel.Visible = FromFile_R_Panel.Visible = FromFile_W_Panel.Visible = ToFile_R_Panel.Visible = ToFile_W_Panel.Visible = false;
            }
            ptc_setcellvalue();
        }

        /// <summary>
        /// Runs after the navigator has added the row. Under Mono the grid keeps a row with no data
        /// behind when a new row is committed later, so the row is committed at once and the grid
        /// bound anew.
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            foreach (System.Data.DataRowView row in ptc_BindingSource)
                row.EndEdit();
            ptc_BindingSource.ResetBindings(false);
        }

        /// <summary>
        /// A value and display pair for the lists built from language strings. The property names
        /// must match the ValueMember and DisplayMember that Load sets on those combo boxes.
        /// </summary>
        private class SimComboVD_No
        {
            public string Value { get; set; }
            public string Display { get; set; }
        }
    }
}
