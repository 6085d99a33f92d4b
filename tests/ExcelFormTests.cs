/*
 * Drives the Excel screen through its main-menu entry and checks what it saves, exports and
 * imports. Each test starts with Ui.NewProgram and may seed PLUs, a column mapping or defaults. It
 * then works on the screen inside OnExcelForm, which closes the screen once the work is done.
 * Exports pick the save radio button and are read back with NPOI or as text lines. Imports pick
 * the open radio button on .csv, .xls or .xlsx files that the test writes, and the results are
 * checked through the dataset from Ui.Db or an open screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace DORDANOR.Tests
{
    public class ExcelFormTests
    {
        /// <summary>Opens the screen from the main menu and works on it while it is open.</summary>
        static void OnExcelForm(Action<ExcelForm> work)
        {
            // f.Close runs after work returns, so whatever the screen stores on closing is in
            // place before the caller's next assertions; the first test relies on this for a value
            // that is still being edited.
            Ui.Answer(() => Ui.Click(Program.mf, "excelMenuItem_Click"), f => { work((ExcelForm)f); f.Close(); });
        }

        static void Export(ExcelForm excel, string path)
        {
            // The checked radio button sets the direction of exeButton_Click: saveButton exports
            // to the chosen file and openButton imports from it.
            Ui.Get<RadioButton>(excel, "saveButton").Checked = true;
            // Mono 6.8 cannot open a document with its program: Process.Start(file) fails with
            // "Access denied" even with xdg-utils installed, and the screen says so after the success.
            Ui.Answer(() => Ui.Click(excel, "exeButton_Click"), Ui.File(path), Ui.Reply(DialogResult.OK, "succeeded"), Ui.Reply(DialogResult.OK, "Access denied"));
        }

        static void Import(ExcelForm excel, string path)
        {
            Ui.Get<RadioButton>(excel, "openButton").Checked = true;
            Ui.Answer(() => Ui.Click(excel, "exeButton_Click"), Ui.File(path), Ui.Reply(DialogResult.OK, "succeeded"));
        }

        [Fact]
        public void MappingAndDefaultsAreSavedWhenTheScreenCloses()
        {
            Ui.NewProgram();
            OnExcelForm(excel =>
            {
                DataGridView grid = Ui.Get<DataGridView>(excel, "excelDataGridView");
                // Column 1 shows display names: picking "Unit price" is stored as the field
                // UnitPrice, as the assertion after the screen closes shows.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.BeginEdit(false);
                ComboBox choice = (ComboBox)grid.EditingControl;
                choice.SelectedIndex = choice.FindStringExact("Unit price");
                grid.EndEdit();
                Assert.Equal("Unit price", grid.Rows[0].Cells[1].FormattedValue);
                BindingSource defaults = Ui.Get<BindingSource>(excel, "excelDefaultBindingSource");
                System.Data.DataRowView row = (System.Data.DataRowView)defaults.AddNew();
                row["Field"] = "Tare";
                defaults.EndEdit();
                // The value is still being typed when the screen closes.
                DataGridView values = Ui.Get<DataGridView>(excel, "excelDefaultDataGridView");
                values.CurrentCell = values.Rows[0].Cells[2];
                values.BeginEdit(false);
                // EndEdit is not called, so 0.2 exists only in the editing control; the
                // ExcelDefault assertion below shows that closing the screen still commits it.
                values.EditingControl.Text = "0.2";
            });

            DORDANORDataSet db = Ui.Db();
            Assert.Equal("UnitPrice", db.Excel.First().Field);
            Assert.Equal(new[] { "Tare", "0.2" }, new[] { db.ExcelDefault.Single().Field, db.ExcelDefault.Single().Default });
            OnExcelForm(excel =>
            {
                // The one default row is still there after reopening; the two clear buttons then
                // empty the mapping and the defaults, and the empty tables are stored when the
                // screen closes.
                Assert.Equal(1, Ui.Get<BindingSource>(excel, "excelDefaultBindingSource").Count);
                Ui.Click(excel, "clearToolStripButton_Click");
                Ui.Click(excel, "clearDefaultToolStripButton_Click");
            });
            Assert.Empty(Ui.Db().Excel);
            Assert.Empty(Ui.Db().ExcelDefault);
        }

        [Fact]
        public void ExportsMappedColumnsToXls()
        {
            Ui.NewProgram();
            // PLU 0 is left out of the export: the sheet holds the header and one row for 1001,
            // and row 2 is null.
            Ui.AddPLU(0, "Below the user range");
            Ui.AddPLU(1001, "Apple", unit: 3);
            Ui.SetMapping("PLUID", "Name", "UnitPrice", "[Unit].[Name]", "Tax");
            string path = Path.Combine(Ui.Dir, "plu.xls");

            OnExcelForm(excel => Export(excel, path));

            ISheet sheet;
            using (FileStream stream = File.OpenRead(path))
                sheet = new HSSFWorkbook(stream).GetSheet("Sheet1");
            // The header cells are the display names of the mapped fields; [Unit].[Name] is headed
            // "Unit".
            Assert.Equal(new[] { "PLU No", "Name", "Unit price", "Unit", "Tax" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
            IRow row = sheet.GetRow(1);
            // PLUID comes back as a numeric cell and text as string cells; unit 3 is looked up to
            // its name, lb.
            Assert.Equal(1001, row.GetCell(0).NumericCellValue);
            Assert.Equal("Apple", row.GetCell(1).StringCellValue);
            Assert.Equal(1.5, row.GetCell(2).NumericCellValue);
            Assert.Equal("lb", row.GetCell(3).StringCellValue);
            Assert.Equal(1, row.GetCell(4).NumericCellValue);
            Assert.Null(sheet.GetRow(2));
        }

        [Fact]
        public void ExportsToCsvWhenPiecesPlusIsTheFirstColumn()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Apple");
            // The empty mapping in the middle gives no column, so the file has two columns, Pieces
            // then PLU No, with 0 pieces for PLU 1001.
            Ui.SetMapping("PC_UD_Plus", "", "PLUID");
            string path = Path.Combine(Ui.Dir, "plu.csv");

            OnExcelForm(excel => Export(excel, path));

            Assert.Equal(new[] { "Pieces,PLU No", "0,1001" }, File.ReadAllLines(path));
        }

        [Fact]
        public void ImportsCsvAddingAndUpdatingPLUs()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Old apple");
            Ui.SetMapping("PLUID", "Name", "UnitPrice", "[Unit].[Name]");
            Ui.SetDefault("Tare", "0.2");
            string path = Path.Combine(Ui.Dir, "plu.csv");
            // The header line and the x row yield no PLU, so only 1001 (updated) and 1005 (added)
            // remain; the quoted field checks that a comma inside a value does not split it.
            File.WriteAllText(path, "PLU No,Name,Price,Unit\r\n1001,Apple,2.5,100g\r\n1005,\"Nuts, salted\",3,box\r\nx,Bad row,1,kg\r\n");

            OnExcelForm(excel => Import(excel, path));

            DORDANORDataSet db = Ui.Db();
            Assert.Equal(new[] { 1001, 1005 }, db.PLU.Select(p => p.PLUID));
            DORDANORDataSet.PLURow apple = db.PLU.FindByPLUID(1001), nuts = db.PLU.FindByPLUID(1005);
            Assert.Equal("Apple", apple.Name);
            // The price arrives as the text 2.5 and is stored as decimal 2.5m; the unit 100g gives
            // UnitID 1.
            Assert.Equal(2.5m, apple["UnitPrice"]);
            Assert.Equal(1, apple["UnitID"]);
            Assert.Equal("Nuts, salted", nuts.Name);
            // The Tare default 0.2 fills a field that no mapped column supplies.
            Assert.Equal(0.2m, nuts["Tare"]);
            // An unknown unit name becomes unit 2, with the name kept and the row flagged.
            Assert.Equal(new object[] { 2, "box", 1 }, new[] { nuts["UnitID"], nuts["Text7"], nuts["Flag"] });
        }

        [Fact]
        public void ImportsXlsAndXlsxMappingUnitCodes()
        {
            Ui.NewProgram();
            Ui.SetMapping("PLUID", "Name", "UnitID");
            // Traced by the assertions: code 200 becomes UnitID 1, 100 becomes 0, and 7, which is
            // not in the list, stays 7; the text kg gives no PLU, so Fig is never imported.
            Ui.SetDefault("UnitID", "100|0|200|1|3");
            string xls = Path.Combine(Ui.Dir, "plu.xls"), xlsx = Path.Combine(Ui.Dir, "plu.xlsx");
            Write(new HSSFWorkbook(), xls, new object[] { 1001, "Apple", "200" }, new object[] { 1002, "Pear", "7" },
                new object[] { 1004, "Fig", "kg" });
            Write(new XSSFWorkbook(), xlsx, new object[] { 1003, "Plum", "100" });

            // The .xls file is imported first, so Plum from the .xlsx file comes last in the PLU
            // order asserted below.
            OnExcelForm(excel => { Import(excel, xls); });
            OnExcelForm(excel => { Import(excel, xlsx); });

            DORDANORDataSet db = Ui.Db();
            Assert.Equal(new[] { "Apple", "Pear", "Plum" }, db.PLU.Select(p => p.Name));
            Assert.Equal(new object[] { 1, 7, 0 }, db.PLU.Select(p => p["UnitID"]));
        }

        static void Write(IWorkbook book, string path, params object[][] rows)
        {
            ISheet sheet = book.CreateSheet("Sheet1");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Only int and string values are expected: an int becomes a numeric cell, and
                    // anything else is cast to string, which throws for any other type.
                    if (rows[r][c] is int) row.CreateCell(c).SetCellValue((int)rows[r][c]);
                    else row.CreateCell(c).SetCellValue((string)rows[r][c]);
                }
            }
            using (FileStream stream = File.Create(path))
                book.Write(stream);
        }

        [Fact]
        public void ImportShowsTheNewNamesOnAnOpenShortcutKeyScreen()
        {
            Ui.NewProgram();
            Ui.AddPLU(1001, "Apple");
            Ui.AddFace("1", 0, 1, 1001);
            // The shortcut key screen is opened before the import and stays open through it.
            FaceForm face = Ui.Open<FaceForm>("faceMenuItem_Click");
            Ui.SetMapping("PLUID", "Name");
            string path = Path.Combine(Ui.Dir, "plu.csv");
            // There is no header line here: the file is a single data row.
            File.WriteAllText(path, "1001,Green apple\r\n");

            OnExcelForm(excel => Import(excel, path));

            // GetPLUName on the still-open screen returns the imported name rather than the one
            // the PLU had when the screen opened.
            Assert.Equal("Green apple", Ui.Call(face, "GetPLUName", 1001));
        }
    }
}
