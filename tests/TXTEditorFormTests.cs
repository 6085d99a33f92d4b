/*
 * Tests the editor for the PLU read and write formats kept in Settings.Default.PLUReadFormat and
 * PLUWriteFormat. Each test sets a format string, opens the editor from the main menu through
 * Edit, picks grid cells, sets the option controls, then checks the grid, the editor's SG_String,
 * or the setting after Save or Cancel. A format is a FILE_ header, an optional CODE_ line before
 * it, and steps each starting with #. The grid shows one row per step: column 1 is the raw read or
 * load command and column 2 its text, column 4 the multiplier, column 5 the raw save or write
 * command and column 6 its text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DORDANOR.Properties;
using Xunit;

namespace DORDANOR.Tests
{
    public class TXTEditorFormTests
    {
        /// <summary>Opens the editor from the main menu, works on it, then presses Save or Cancel.</summary>
        static void Edit(string menuHandler, Action<TXTEditorForm> work, bool save = true)
        {
            // The menu handler shows the editor modally, so work runs from Ui.Answer's timer while
            // the dialog is open. Pressing exeButton or cancelButton closes it, and the setting is
            // then expected to be saved or left as it was.
            Ui.Answer(() => Ui.Click(Program.mf, menuHandler), f =>
            {
                work((TXTEditorForm)f);
                Ui.Get<Button>(f, save ? "exeButton" : "cancelButton").PerformClick();
            });
        }

        /// <summary>
        /// The option controls set after this act on the current row and column, so tests pick a
        /// cell before changing any radio button or box.
        /// </summary>
        static void Cell(TXTEditorForm editor, int row, int column)
        {
            DataGridView grid = Ui.Get<DataGridView>(editor, "ptc_DataGridView");
            grid.CurrentCell = grid.Rows[row].Cells[column];
        }

        /// <summary>
        /// Short alias for Ui.Get: reads a field of the editor by its name.
        /// </summary>
        static T C<T>(TXTEditorForm editor, string name) { return Ui.Get<T>(editor, name); }

        /// <summary>
        /// Returns one column's cell values, one per row; a non-string value in a cell would make
        /// the cast throw.
        /// </summary>
        static string[] Column(TXTEditorForm editor, int column)
        {
            return Ui.Get<DataGridView>(editor, "ptc_DataGridView").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value).ToArray();
        }

        /// <summary>
        /// Appends an empty step row through the navigator's add button.
        /// </summary>
        static void AddRow(TXTEditorForm editor)
        {
            C<ToolStripButton>(editor, "bindingNavigatorAddNewItem").PerformClick();
        }

        [Fact]
        public void ReadFormatComesBackAsRowsIsEditedAndKept()
        {
            Ui.NewProgram();
            Settings.Default.PLUReadFormat = "FILE_PLU#S,#@PLUID#S,#@Name";

            Edit("readFormatMenuItem_Click", editor =>
            {
                // Both steps of "#S,#@PLUID#S,#@Name" read until a comma, and their save targets
                // show in column 6.
                Assert.Equal(new[] { "Read until ,", "Read until ," }, Column(editor, 2));
                Assert.Equal(new[] { "Save to PLU No", "Save to Name" }, Column(editor, 6));
                // Cell (1, 4) is the multiplier of step 2. "100" there is saved as #*100 between
                // that step's read and save parts.
                Cell(editor, 1, 4);
                C<RadioButton>(editor, "FromFile_Multi_RadioButton").Checked = true;
                C<TextBox>(editor, "FromFile_OP_TextBox").Text = "100";
                // Step 1 switches from reading until a comma to reading 5 bytes, saved as L5.
                Cell(editor, 0, 2);
                C<RadioButton>(editor, "FromFile_ReadBytes_RadioButton").Checked = true;
                C<NumericUpDown>(editor, "FromFile_ReadBytes_NumericUpDown").Value = 5;
                // Reading step 2 until TAB is saved as a bare S.
                Cell(editor, 1, 2);
                C<RadioButton>(editor, "FromFile_ReadTo_CM_RadioButton").Checked = true;
                C<ComboBox>(editor, "FromFile_ReadTo_CM_ComboBox").SelectedValue = "\t";
            });

            // Traced: step 1 gives L5 and @PLUID, and step 2 gives S, *100 and @Name.
            Assert.Equal("FILE_PLU#L5#@PLUID#S#*100#@Name", Settings.Default.PLUReadFormat);
            // Reopening must rebuild both the grid text and the option controls from the saved
            // string.
            Edit("readFormatMenuItem_Click", editor =>
            {
                Assert.Equal(new[] { "Read 5 bytes", "Read until TAB" }, Column(editor, 2));
                Assert.Equal(new[] { "", "*100" }, Column(editor, 4));
                Cell(editor, 0, 2);
                Assert.True(C<RadioButton>(editor, "FromFile_ReadBytes_RadioButton").Checked);
                Assert.Equal(5, C<NumericUpDown>(editor, "FromFile_ReadBytes_NumericUpDown").Value);
                C<NumericUpDown>(editor, "FromFile_ReadBytes_NumericUpDown").Value = 7;
            }, save: false);
            // Cancel drops the change to 7 bytes, so the saved string is unchanged.
            Assert.Equal("FILE_PLU#L5#@PLUID#S#*100#@Name", Settings.Default.PLUReadFormat);
        }

        [Fact]
        public void RowsAreAddedDeletedAndMoved()
        {
            Ui.NewProgram();
            Settings.Default.PLUReadFormat = "FILE_PLU#S,#@PLUID#S;#@Name";

            Edit("readFormatMenuItem_Click", editor =>
            {
                // With step 2 current, moving up swaps the two steps. Moving down then restores
                // them, which shows that the current row follows the moved step.
                Cell(editor, 1, 6);
                Ui.Click(editor, "arrow_up_ToolStripButton_Click");
                Assert.Equal("FILE_PLU#S;#@Name#S,#@PLUID", editor.SG_String);
                Ui.Click(editor, "arrow_down_ToolStripButton_Click");
                Assert.Equal("FILE_PLU#S,#@PLUID#S;#@Name", editor.SG_String);
                // The new third row gets the constant "X", saved as #cX.
                AddRow(editor);
                Cell(editor, 2, 2);
                C<RadioButton>(editor, "FromFile_ReadConst_RadioButton").Checked = true;
                C<TextBox>(editor, "FromFile_ReadConst_TextBox").Text = "X";
                // Deleting step 1 leaves the former step 2 followed by the constant step.
                Cell(editor, 0, 2);
                Ui.Click(editor, "bindingNavigatorDeleteItem_Click");
            });

            Assert.Equal("FILE_PLU#S;#@Name#cX", Settings.Default.PLUReadFormat);
        }

        [Fact]
        public void EncodingLineIsWrittenOnlyWhenItDiffersFromTheConfiguredOne()
        {
            Ui.NewProgram();
            // The CODE_ line, before the FILE_ header, names the text encoding.
            Settings.Default.PLUReadFormat = "CODE_big5\r\nFILE_PLU#S,#@PLUID";

            Edit("readFormatMenuItem_Click", editor =>
            {
                Assert.Equal("big5", C<ComboBox>(editor, "Code_ComboBox").Text);
                Assert.Equal("CODE_big5\r\nFILE_PLU#S,#@PLUID", editor.SG_String);
                // A fresh program's configured encoding is expected to be UTF-8, so picking it
                // removes the CODE_ line from the saved format.
                C<ComboBox>(editor, "Code_ComboBox").Text = "UTF-8";
            });

            Assert.Equal("FILE_PLU#S,#@PLUID", Settings.Default.PLUReadFormat);
        }

        [Fact]
        public void WriteFormatUsesTheMirroredCommands()
        {
            Ui.NewProgram();

            Edit("writeFormatMenuItem_Click", editor =>
            {
                AddRow(editor);
                Cell(editor, 0, 2);
                // Load from is the write-format counterpart of Save to and fills column 1.
                C<RadioButton>(editor, "ToFile_LoadFrom_RadioButton").Checked = true;
                C<ComboBox>(editor, "ToFile_LoadFrom_ComboBox").SelectedValue = "Name";
                // The multiplier 10 shows as *10 in the grid but is written as /10.
                Cell(editor, 0, 4);
                C<RadioButton>(editor, "FromFile_Multi_RadioButton").Checked = true;
                C<TextBox>(editor, "FromFile_OP_TextBox").Text = "10";
                Cell(editor, 0, 6);
                // Writing with a TAB mark gives a bare S, as in the read format.
                C<RadioButton>(editor, "ToFile_WriteWith_CM_RadioButton").Checked = true;
                C<ComboBox>(editor, "ToFile_WriteWith_CM_ComboBox").SelectedValue = "\t";
                AddRow(editor);
                Cell(editor, 1, 2);
                C<RadioButton>(editor, "ToFile_ReadConst_RadioButton").Checked = true;
                C<TextBox>(editor, "ToFile_ReadConst_TextBox").Text = "X";
                Cell(editor, 1, 6);
                // Writing 4 bytes gives L4. The constant X is written as dX, where the read format
                // has cX.
                C<RadioButton>(editor, "ToFile_WriteBytes_RadioButton").Checked = true;
                C<NumericUpDown>(editor, "ToFile_WriteBytes_NumericUpDown").Value = 4;
                Assert.Equal(new[] { "Load from Name", "Read constant = X" }, Column(editor, 2));
                Assert.Equal(new[] { "*10", "" }, Column(editor, 4));
            });

            // Traced: step 1 is S, /10, @Name, and step 2 is L4 then dX. The write format puts the
            // write command first and the load part last, the reverse of the read format.
            Assert.Equal("FILE_PLU#S#/10#@Name#L4#dX", Settings.Default.PLUWriteFormat);
            Edit("writeFormatMenuItem_Click", editor =>
            {
                // Reopening must split each saved step back into its load part (column 1) and its
                // write part (column 5).
                Assert.Equal(new[] { "@Name", "dX" }, Column(editor, 1));
                Assert.Equal(new[] { "S", "L4" }, Column(editor, 5));
                Cell(editor, 0, 6);
                Assert.True(C<RadioButton>(editor, "ToFile_WriteWith_CM_RadioButton").Checked);
                Cell(editor, 0, 2);
                Assert.True(C<RadioButton>(editor, "ToFile_LoadFrom_RadioButton").Checked);
            }, save: false);
        }

        [Fact]
        public void EveryWriteOptionGivesItsCommand()
        {
            Ui.NewProgram();
            Settings.Default.PLUWriteFormat = "FILE_PLU#@PLUID";

            Edit("writeFormatMenuItem_Click", editor =>
            {
                // Checks one radio button, runs the optional setter, then reads the raw write
                // command of the only row from column 5.
                Action<string, string, Action> expect = (radio, command, set) =>
                {
                    C<RadioButton>(editor, radio).Checked = true;
                    if (set != null) set();
                    Assert.Equal(command, Column(editor, 5)[0]);
                };
                Cell(editor, 0, 6);
                expect("ToFile_WriteDirectly_RadioButton", "L", null);
                // A # typed as the separator is escaped as \x23, since # starts each step.
                expect("ToFile_WriteWith_SP_RadioButton", "Sa\\x23", () => C<TextBox>(editor, "ToFile_WriteWith_SP_TextBox").Text = "a#");
                expect("ToFile_GoOnIf_RadioButton", "C5", () => C<TextBox>(editor, "ToFile_GoOnIf_TextBox").Text = "5");
                expect("ToFile_JudgeMark_RadioButton", "Z}'", () => C<ComboBox>(editor, "ToFile_JudgeMark_ComboBox").SelectedValue = "'");
                // No save leaves the write part empty.
                expect("ToFile_NoSave_RadioButton", "", null);
                Cell(editor, 0, 2);
                // Reading up to a double-quote mark gives z{" as the load command.
                C<RadioButton>(editor, "ToFile_ReadMark_RadioButton").Checked = true;
                C<ComboBox>(editor, "ToFile_ReadMark_ComboBox").SelectedValue = "\"";
                Assert.Equal("z{\"", Column(editor, 1)[0]);
                // Keep replaces that load part with the text about keeping data from the lower
                // line.
                C<RadioButton>(editor, "ToFile_Keep_RadioButton").Checked = true;
                Assert.Equal(new[] { "Keep data from lower line" }, Column(editor, 2));
            });

            // The step ended with no write part and a Keep load part, and the saved format is just
            // the header, so that step adds no text.
            Assert.Equal("FILE_PLU", Settings.Default.PLUWriteFormat);
        }

        [Fact]
        public void AfterADeleteTheEditorEditsTheStepNowCurrentOrNone()
        {
            Ui.NewProgram();
            // Three go-on-if steps whose values are 1, 2 and 3.
            Settings.Default.PLUWriteFormat = "FILE_PLU#C1#C2#C3";

            Edit("writeFormatMenuItem_Click", editor =>
            {
                TextBox goOnIf = C<TextBox>(editor, "ToFile_GoOnIf_TextBox");
                // Deleting step 2 makes step 3 current: its value 3 shows in the box, and typing 9
                // edits that step to C9.
                Cell(editor, 1, 6);
                Ui.Click(editor, "bindingNavigatorDeleteItem_Click");
                Assert.Equal("3", goOnIf.Text);
                goOnIf.Text = "9";
                Assert.Equal("FILE_PLU#C1#C9", editor.SG_String);
                // Two more deletes empty the grid. The write panel then hides, and typing 7 must
                // change nothing.
                Ui.Click(editor, "bindingNavigatorDeleteItem_Click");
                Ui.Click(editor, "bindingNavigatorDeleteItem_Click");
                Assert.False(C<Panel>(editor, "ToFile_W_Panel").Visible);
                goOnIf.Text = "7";
                Assert.Equal("FILE_PLU", editor.SG_String);
            }, save: false);
        }

        [Fact]
        public void SaveToAndLoadFromTakeTheFieldTheListShows()
        {
            Ui.NewProgram();

            // A new row with Save to checked and no pick made saves to @PLUID, the field the list
            // shows. The load side of the write format behaves the same way.
            Edit("readFormatMenuItem_Click", editor =>
            {
                AddRow(editor);
                Cell(editor, 0, 6);
                C<RadioButton>(editor, "FromFile_SaveTo_RadioButton").Checked = true;
            });
            Edit("writeFormatMenuItem_Click", editor =>
            {
                AddRow(editor);
                Cell(editor, 0, 2);
                C<RadioButton>(editor, "ToFile_LoadFrom_RadioButton").Checked = true;
            });

            Assert.Equal("FILE_PLU#@PLUID", Settings.Default.PLUReadFormat);
            Assert.Equal("FILE_PLU#@PLUID", Settings.Default.PLUWriteFormat);
        }

        [Fact]
        public void EscapedCharactersAreShownAsTypedAndKeptWhenUntouched()
        {
            Ui.NewProgram();
            // The third step reads until the typed text \x23, stored with its backslash escaped.
            Settings.Default.PLUReadFormat = "FILE_PLU#S\\x23#s\\x23#S\\\\x23";
            Settings.Default.PLUWriteFormat = "FILE_PLU#S\\x23";
            // Checks the text shown in the box, then types another value and types the first one
            // back, so the box's change handling rewrites the step.
            Action<TXTEditorForm, int, int, string, string> retype = (editor, row, column, box, typed) =>
            {
                Cell(editor, row, column);
                TextBox text = C<TextBox>(editor, box);
                Assert.Equal(typed, text.Text);
                text.Text = typed + "a";
                text.Text = typed;
            };

            Edit("readFormatMenuItem_Click", editor =>
            {
                retype(editor, 0, 2, "FromFile_ReadTo_SP_TextBox", "#");
                retype(editor, 1, 2, "FromFile_DropCHAR_TextBox", "#");
                retype(editor, 2, 2, "FromFile_ReadTo_SP_TextBox", "\\x23");
            });
            Edit("writeFormatMenuItem_Click", editor => retype(editor, 0, 6, "ToFile_WriteWith_SP_TextBox", "#"));

            // A typed # is stored as \x23, and a typed \x23 is stored with its backslash doubled.
            // After retyping, both settings must equal their starting strings exactly.
            Assert.Equal("FILE_PLU#S\\x23#s\\x23#S\\\\x23", Settings.Default.PLUReadFormat);
            Assert.Equal("FILE_PLU#S\\x23", Settings.Default.PLUWriteFormat);
        }
    }
}
