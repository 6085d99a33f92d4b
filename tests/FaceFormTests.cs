/*
 * Drives the key-layout window through the Ui helpers. Each test starts a fresh program and
 * database with Ui.NewProgram, seeds PLU, FaceList and Face rows, and opens the window from the
 * main menu. It then calls the window's private handlers by reflection, and callbacks such as
 * Select, Input and Filter answer, in order, the dialogs those handlers open. Results are checked
 * in the database reread by Ui.Db, in the window's private fields and controls, in saved settings,
 * and in the drawn bitmap, where Ui.Ink counts dark pixels inside a key's rectangle.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DORDANOR.Properties;
using Xunit;

namespace DORDANOR.Tests
{
    /// <summary>
    /// The tests share process-wide state (open forms, Settings.Default, Program.mf), which is why
    /// Ui.cs turns off parallel test runs for the whole assembly.
    /// </summary>
    public class FaceFormTests
    {
        // Key 0 of page A is the first cell of the first section: 90 x 60 at (10, 10); key 1 is right of it.
        static readonly Rectangle Key0 = new Rectangle(12, 12, 86, 56);
        /// <summary>
        /// Each rectangle is inset 2 pixels on every side of its cell (12 = 10 + 2, 86 = 90 - 4),
        /// so pixels on the cell's edge are not counted as ink.
        /// </summary>
        static readonly Rectangle Key1 = new Rectangle(112, 12, 86, 56);

        /// <summary>
        /// Ui.Open runs the menu handler and returns the one FaceForm MDI child; it fails if none
        /// or more than one is open.
        /// </summary>
        static FaceForm OpenFace()
        {
            return Ui.Open<FaceForm>("faceMenuItem_Click");
        }

        /// <summary>
        /// Simulates a left click at panel coordinates (x, y) by calling the private MouseClick
        /// handler with the panel as sender. Ui.Answer applies the answers in order to the dialogs
        /// the click opens, and fails if one is left unused or a dialog arrives with none left.
        /// </summary>
        static void ClickKey(FaceForm face, int x, int y, params Action<Form>[] answers)
        {
            Ui.Answer(() => Ui.Call(face, "myPanel_MouseClick", Ui.Get<MyPanel>(face, "myPanel"), new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)), answers);
        }

        /// <summary>
        /// Answers the selection dialog: sets its filter, picks the list entry whose text equals
        /// item, then presses OK through the handler. If item is not listed, IndexOf gives -1 and
        /// no entry is selected.
        /// </summary>
        static Action<Form> Select(string filter, string item)
        {
            return f =>
            {
                ((SelForm)f).SG_Filter = filter;
                // Single() needs exactly one ListBox among the dialog's top-level controls.
                ListBox list = f.Controls.OfType<ListBox>().Single();
                list.SelectedIndex = list.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(item);
                Ui.Click(f, "okButton_Click");
            };
        }

        [Fact]
        public void OpensOnSavedScaleAndDrawsKeyNames()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Apple");
            Ui.AddFaceList("2", "LAYOUT", "B");
            Ui.AddFace("1", 0, 1, 1001);
            // Scale 2 exists too and has page B, so scale 1 and page A can only come from this
            // setting, not from the first or only FaceList row.
            Settings.Default.ScFile_ScaleID = "1";

            FaceForm face = OpenFace();

            Assert.Equal("1", Ui.Get<ComboBox>(face, "faceListComboBox").SelectedValue);
            Assert.Equal("LAYOUT", Ui.Get<ComboBox>(face, "layoutComboBox").SelectedValue);
            Assert.Equal("A", Ui.Get<ComboBox>(face, "faceComboBox").SelectedValue);
            // Key 0 holds PLU 1001 and must show its name as ink; key 1 is empty and must stay
            // fully blank.
            Bitmap drawn = (Bitmap)Ui.Call(face, "DrawFace_bmp");
            Assert.True(Ui.Ink(drawn, Key0) > 20);
            Assert.Equal(0, Ui.Ink(drawn, Key1));
        }

        [Fact]
        public void PageAndScaleChoicesAreKeptAfterReopening()
        {
            Ui.NewProgram();
            Ui.AddFaceList("2", "LAYOUT", "A");
            FaceForm face = OpenFace();
            Ui.Get<ComboBox>(face, "faceListComboBox").SelectedValue = "2";
            ComboBox page = Ui.Get<ComboBox>(face, "faceComboBox");
            page.SelectedValue = "B";
            // Setting SelectedValue does not push the value through the binding on its own;
            // WriteValue forces it into the bound _page field before that field is read.
            page.DataBindings[0].WriteValue();
            Assert.Equal("B", Ui.Get<string>(face, "_page"));
            face.Close();

            // The page choice is expected on the FaceList row of scale 2 once the window is
            // closed.
            Assert.Equal("B", Ui.Db().FaceList.FindByScaleID("2").PageMode);
            // Reload drops in-memory settings and rereads the saved ones, so the scale choice must
            // really have been saved before the new main window reopens it.
            Settings.Default.Reload();
            Program.mf = new MainForm();
            Program.mf.Show();
            face = OpenFace();
            Assert.Equal("2", Ui.Get<ComboBox>(face, "faceListComboBox").SelectedValue);
            Assert.Equal("B", Ui.Get<ComboBox>(face, "faceComboBox").SelectedValue);
        }

        [Fact]
        public void KeyTakesTheChosenPLUAndIsSavedAtOnce()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Apple");
            Ui.AddPLU(1002, "Banana");
            FaceForm face = OpenFace();

            // Point (50, 40) lies inside key 0 (x 10 to 100, y 10 to 70). The filter "Ban" narrows
            // the list, and each entry reads as the PLU number, two spaces, then the name.
            ClickKey(face, 50, 40, Select("Ban", "1002  Banana"));

            // No save button is pressed, so the Face row for scale 1, key 0, page 1 must already
            // be in the database.
            Assert.Equal(1002, Ui.Db().Face.FindByScaleIDKeyIDPageID("1", 0, 1).PLUID);
            Assert.True(Ui.Ink((Bitmap)Ui.Call(face, "DrawFace_bmp"), Key0) > 20);
            // The filter comes back on the next call.
            ClickKey(face, 150, 40, f => { Assert.Equal("Ban", ((SelForm)f).SG_Filter); f.DialogResult = DialogResult.Cancel; });
        }

        [Fact]
        public void KeyTakesAFunctionAndClearEmptiesItWhileCancelKeepsIt()
        {
            Ui.NewProgram();
            FaceForm face = OpenFace();

            // Functions are chosen from the same list as PLUs. This one is stored as PLUID -63,
            // and GetPLUName maps -63 back to the list text.
            ClickKey(face, 50, 40, Select("", "Pay: Cash"));
            Assert.Equal(-63, Ui.Db().Face.FindByScaleIDKeyIDPageID("1", 0, 1).PLUID);
            Assert.Equal("Pay: Cash", Ui.Call(face, "GetPLUName", -63));

            // Cancel leaves the key unchanged. Ignore is the result that clears the key, and it
            // sets PLUID to 0, the value empty keys have in these tests.
            ClickKey(face, 50, 40, f => f.DialogResult = DialogResult.Cancel);
            Assert.Equal(-63, Ui.Db().Face.FindByScaleIDKeyIDPageID("1", 0, 1).PLUID);

            ClickKey(face, 50, 40, f => f.DialogResult = DialogResult.Ignore);
            Assert.Equal(0, Ui.Db().Face.FindByScaleIDKeyIDPageID("1", 0, 1).PLUID);
        }

        /// <summary>
        /// Types the text, which may be empty, into the InputForm's public text box and closes it
        /// with OK.
        /// </summary>
        static Action<Form> Input(string text)
        {
            return f => { ((InputForm)f).inputTextBox.Text = text; f.DialogResult = DialogResult.OK; };
        }

        [Fact]
        public void AddsAScaleIDWithTheDefaultLayout()
        {
            Ui.NewProgram();
            FaceForm face = OpenFace();

            // Two dialogs are answered in order: the input box gets "2", then a confirmation whose
            // text must contain "Add 2?" gets Yes.
            Ui.Answer(() => Ui.Click(face, "addButton_Click"), Input("2"), Ui.Reply(DialogResult.Yes, "Add 2?"));

            DORDANORDataSet.FaceListRow added = Ui.Db().FaceList.FindByScaleID("2");
            // The new scale ID gets layout LAYOUT and page A, becomes the selected scale and is
            // written to ScFile_ScaleID.
            Assert.Equal("LAYOUT", added.Layout);
            Assert.Equal("A", added.PageMode);
            Assert.Equal("2", Ui.Get<ComboBox>(face, "faceListComboBox").SelectedValue);
            Assert.Equal("2", Settings.Default.ScFile_ScaleID);
        }

        [Fact]
        public void AddingAnEmptyOrExistingScaleIDChangesNothing()
        {
            Ui.NewProgram();
            FaceForm face = OpenFace();

            // An empty ID must open nothing after the input box, since a second dialog would fail
            // as unexpected. ID 1 already exists, so after the confirmation an error box must
            // appear.
            Ui.Answer(() => Ui.Click(face, "addButton_Click"), Input(""));
            Ui.Answer(() => Ui.Click(face, "addButton_Click"), Input("1"), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.OK, "Error"));

            // Only the one FaceList row that a new program starts with is left.
            Assert.Equal(1, Ui.Db().FaceList.Count);
        }

        [Fact]
        public void DeletesTheScaleIDWithItsKeysButNeverTheLast()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Apple");
            Ui.AddFaceList("2", "LAYOUT", "A");
            Ui.AddFace("2", 0, 1, 1001);
            FaceForm face = OpenFace();
            Ui.Get<ComboBox>(face, "faceListComboBox").SelectedValue = "2";

            Ui.Answer(() => Ui.Click(face, "delButton_Click"), Ui.Reply(DialogResult.Yes, "Delete 2?"));

            DORDANORDataSet db = Ui.Db();
            Assert.Null(db.FaceList.FindByScaleID("2"));
            // Deleting a scale ID also removes every Face row of that scale.
            Assert.Equal(0, db.Face.Count(r => r.ScaleID == "2"));
            // With one scale ID left, the delete button is disabled. Calling its handler anyway
            // with no answers checks that no dialog opens and that the last row stays.
            Assert.False(Ui.Get<Button>(face, "delButton").Enabled);
            Ui.Answer(() => Ui.Click(face, "delButton_Click"));
            Assert.NotNull(Ui.Db().FaceList.FindByScaleID("1"));
        }

        [Fact]
        public void ClearAllEmptiesEveryKeyOfTheScale()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Apple");
            Ui.AddFace("1", 0, 1, 1001);
            Ui.AddFace("1", 3, 2, 1001);
            FaceForm face = OpenFace();

            // Called without Ui.Answer, so clearing must not ask anything. Both keys, on pages 1
            // and 2, must end with PLUID 0.
            Ui.Click(face, "clearButton_Click");

            Assert.All(Ui.Db().Face, r => Assert.Equal(0, r.PLUID));
        }

        [Fact]
        public void AutoAllocationFillsThePageWithPLUsInOrder()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Apple");
            Ui.AddPLU(1002, "Banana");
            Ui.AddPLU(1003, "Cherry");
            FaceForm face = OpenFace();

            // The three PLUs must fill keys 0, 1 and 2 of page 1 on scale 1, in the order of their
            // numbers.
            Ui.Click(face, "autoButton_Click");

            DORDANORDataSet db = Ui.Db();
            Assert.Equal(new[] { 1001, 1002, 1003 }, new[] { 0, 1, 2 }.Select(k => db.Face.FindByScaleIDKeyIDPageID("1", k, 1).PLUID));
        }

        /// <summary>
        /// Answers the auto-allocation filter dialog: checks one kind of range, types its two
        /// limits, then closes with OK.
        /// </summary>
        static Action<Form> Filter(string radio, int p1, int p2)
        {
            return f =>
            {
                Ui.Get<RadioButton>(f, radio).Checked = true;
                // Typed, as a user does: into the text box of each number box.
                Ui.Get<NumericUpDown>(f, "p1NumericUpDown").Controls.OfType<TextBox>().Single().Text = p1.ToString();
                Ui.Get<NumericUpDown>(f, "p2NumericUpDown").Controls.OfType<TextBox>().Single().Text = p2.ToString();
                f.DialogResult = DialogResult.OK;
            };
        }

        [Fact]
        public void AutoAllocationTakesOnlyTheFilteredPLUs()
        {
            Ui.NewProgram();
            Ui.AddFaceList("2", "LAYOUT", "A");
            Ui.AddPLU(1001, "Apple");
            Ui.AddPLU(1002, "Banana", remark: 7);
            Ui.AddPLU(1003, "Cherry", classID: 9);
            FaceForm face = OpenFace();
            // Rereads the database on each call, so every check sees what the latest allocation
            // saved for keys 0 and 1.
            Func<int[]> keys = () => { DORDANORDataSet db = Ui.Db(); return new[] { 0, 1 }.Select(k => db.Face.FindByScaleIDKeyIDPageID("1", k, 1).PLUID).ToArray(); };

            // PLU range 1002 to 1003 picks Banana and Cherry, and they replace the keys filled by
            // earlier runs.
            Ui.Answer(() => Ui.Click(face, "autoButton_Click"), Filter("pluRadioButton", 1002, 1003));
            Assert.Equal(new[] { 1002, 1003 }, keys());
            // Remark range 5 to 9 keeps only Banana (remark 7; the others have 0). Key 1 drops
            // back to 0, so each run rewrites the keys rather than adding to them.
            Ui.Answer(() => Ui.Click(face, "autoButton_Click"), Filter("remarkRadioButton", 5, 9));
            Assert.Equal(new[] { 1002, 0 }, keys());
            // Department 1 holds class 1 only; class 9 is in no table, so its PLU is left out.
            Ui.Answer(() => Ui.Click(face, "autoButton_Click"), Filter("deptRadioButton", 1, 0));
            Assert.Equal(new[] { 1001, 1002 }, keys());
        }

        [Fact]
        public void TheChosenFontIsKeptAtTheNextStart()
        {
            Ui.NewProgram();
            FaceForm face = OpenFace();

            // The font dialog's lists are found by their content: the one holding "Bold" and the
            // one holding "11" are each set, then OK is pressed.
            Ui.Answer(() => Ui.Click(face, "fontButton_Click"), f =>
            {
                foreach (string choice in new[] { "Bold", "11" })
                {
                    ListBox list = f.Controls.OfType<ListBox>().Single(l => l.Items.Cast<object>().Any(o => o.ToString() == choice));
                    list.SelectedIndex = list.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(choice);
                }
                f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            // Closing the main window and rereading settings checks that the font was saved, not
            // just kept in memory.
            Program.mf.Close();

            Settings.Default.Reload();
            Program.mf = new MainForm();
            Program.mf.Show();
            Font font = Ui.Get<Font>(OpenFace(), "_font");
            Assert.Equal(11f, font.Size);
            Assert.True(font.Bold);
        }

        [Fact]
        public void ShowingPLUNumbersRedrawsTheKeys()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Apple");
            Ui.AddFace("1", 0, 1, 1001);
            FaceForm face = OpenFace();
            // The lower-right part of key 0 (x 60 to 98, y 45 to 68) must be blank while only
            // names are drawn.
            Rectangle lowerRight = new Rectangle(60, 45, 38, 23);
            Assert.Equal(0, Ui.Ink((Bitmap)Ui.Call(face, "DrawFace_bmp"), lowerRight));

            // Checking the box must be enough to change the drawing: the next bitmap must have ink
            // in that corner.
            Ui.Get<CheckBox>(face, "idCheckBox").Checked = true;

            Assert.True(Ui.Ink((Bitmap)Ui.Call(face, "DrawFace_bmp"), lowerRight) > 5);
        }

        [Fact]
        public void SavesTheFaceAsAJpegPicture()
        {
            Ui.NewProgram();
            FaceForm face = OpenFace();
            string path = System.IO.Path.Combine(Ui.Dir, "face.jpg");

            // Ui.File types the path into the file dialog's combo box and presses its Save or Open
            // button.
            Ui.Answer(() => Ui.Click(face, "Picture_Button_Click"), Ui.File(path));

            byte[] jpeg = System.IO.File.ReadAllBytes(path);
            // Every JPEG file starts with the bytes FF D8. The picture is then reopened to check
            // that it is 840 pixels wide.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
            using (Bitmap b = new Bitmap(path))
                Assert.Equal(840, b.Width);
        }
    }
}
