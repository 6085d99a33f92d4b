using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DORDANOR.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORDANOR.Tests
{
    /// <summary>
    /// Drives the program in this process as a user would: a new database and settings for each test,
    /// the main window's own menu handlers, private members by reflection, and modal dialogs and message
    /// boxes answered from a timer while they are open.
    /// </summary>
    static class Ui
    {
        public static string Dir;

        public static void NewProgram()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Dir = Path.Combine(Path.GetTempPath(), "dordanor-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            AppDomain.CurrentDomain.SetData("DataDirectory", Dir);
            // Mono's file dialogs open in the folder kept in ~/.mono/mwf_config, else ~/Desktop, and refuse
            // a typed path while that folder is missing: they open in the test's folder instead.
            Type.GetType("System.Windows.Forms.MWFConfig, System.Windows.Forms")?.GetMethod("SetValue")
                .Invoke(null, new object[] { "FileDialog", "LastFolder", Dir });
            Settings.Default.Reset();
            Program.mf = new MainForm();
            Program.mf.Show();
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, args.Select(a => a == null ? typeof(object) : a.GetType()).ToArray(), null)
                ?? target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>Runs a menu item of the main window and returns the screen it opened as an MDI child.</summary>
        public static T Open<T>(string menuHandler) where T : Form
        {
            Click(Program.mf, menuHandler);
            Application.DoEvents();
            return Program.mf.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Runs trigger and answers the modal dialogs it opens, in order; each answer sets the dialog's
        /// DialogResult. A dialog with no answer left fails the test.
        /// </summary>
        static readonly HashSet<Form> seen = new HashSet<Form>();

        public static void Answer(Action trigger, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            Exception error = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (modal == null) return;
                seen.Add(modal);
                // An answer may itself open dialogs and answer them; this timer waits meanwhile.
                timer.Stop();
                try
                {
                    if (queue.Count == 0) throw new Exception("Unexpected dialog: " + Message(modal));
                    queue.Dequeue()(modal);
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                    modal.DialogResult = DialogResult.Cancel;
                }
                timer.Start();
            };
            timer.Start();
            try { trigger(); }
            finally { timer.Dispose(); }
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            Assert.Empty(queue);
        }

        /// <summary>The text of a message box, else the dialog's title.</summary>
        public static string Message(Form dialog)
        {
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text != null ? (string)text.GetValue(dialog) : dialog.Text;
        }

        public static Action<Form> Reply(DialogResult result, string expected = null)
        {
            return f =>
            {
                if (expected != null) Assert.Contains(expected, Message(f));
                f.DialogResult = result;
            };
        }

        /// <summary>Answers a file dialog with a path.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                List<Control> all = new List<Control>();
                Action<Control> walk = null;
                walk = c => { all.Add(c); foreach (Control child in c.Controls) walk(child); };
                walk(f);
                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
            };
        }

        /// <summary>Adds rows to the program database through the program's own table adapters.</summary>
        public static void AddPLU(int id, string name, int unit = 0, int classID = 1, int remark = 0)
        {
            DORDANORDataSet ds = new DORDANORDataSet();
            ds.PLU.Rows.Add(id, name, 1.5m, unit, classID, remark, 0, 0, 0m, true, "", 0);
            new DORDANORDataSetTableAdapters.PLUTableAdapter().Update(ds.PLU);
        }

        public static void AddFaceList(string scaleID, string layout, string page)
        {
            DORDANORDataSet ds = new DORDANORDataSet();
            ds.FaceList.AddFaceListRow(scaleID, layout, page);
            new DORDANORDataSetTableAdapters.FaceListTableAdapter().Update(ds.FaceList);
        }

        public static void AddFace(string scaleID, int key, int page, int plu)
        {
            DORDANORDataSet ds = new DORDANORDataSet();
            new DORDANORDataSetTableAdapters.FaceListTableAdapter().Fill(ds.FaceList);
            ds.Face.AddFaceRow(ds.FaceList.FindByScaleID(scaleID), key, page, plu);
            new DORDANORDataSetTableAdapters.FaceTableAdapter().Update(ds.Face);
        }

        public static void SetMapping(params string[] fields)
        {
            DORDANORDataSet ds = new DORDANORDataSet();
            DORDANORDataSetTableAdapters.ExcelTableAdapter adapter = new DORDANORDataSetTableAdapters.ExcelTableAdapter();
            adapter.Fill(ds.Excel);
            foreach (System.Data.DataRow row in ds.Excel.ToList()) row.Delete();
            adapter.Update(ds.Excel);
            for (int i = 0; i < fields.Length; i++) ds.Excel.Rows.Add(i + 1, fields[i]);
            adapter.Update(ds.Excel);
        }

        public static void SetDefault(string field, string value)
        {
            DORDANORDataSet ds = new DORDANORDataSet();
            ds.ExcelDefault.Rows.Add(null, field, value);
            new DORDANORDataSetTableAdapters.ExcelDefaultTableAdapter().Update(ds.ExcelDefault);
        }

        /// <summary>The program database as the program reads it.</summary>
        public static DORDANORDataSet Db()
        {
            DORDANORDataSet ds = new DORDANORDataSet();
            new DORDANORDataSetTableAdapters.PLUTableAdapter().Fill(ds.PLU);
            new DORDANORDataSetTableAdapters.FaceListTableAdapter().Fill(ds.FaceList);
            new DORDANORDataSetTableAdapters.FaceTableAdapter().Fill(ds.Face);
            new DORDANORDataSetTableAdapters.ExcelTableAdapter().Fill(ds.Excel);
            new DORDANORDataSetTableAdapters.ExcelDefaultTableAdapter().Fill(ds.ExcelDefault);
            return ds;
        }

        /// <summary>The count of dark (text) pixels in a rectangle of a picture.</summary>
        public static int Ink(Bitmap b, Rectangle r)
        {
            int n = 0;
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                    if (b.GetPixel(x, y).GetBrightness() < 0.4f) n++;
            return n;
        }
    }
}
