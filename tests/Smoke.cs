using System;
using System.Windows.Forms;
using Xunit;
using System.Linq;

namespace DORDANOR.Tests
{
    public class Smoke
    {
        [Fact]
        public void Paths()
        {
            Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), Application.StartupPath);
            Form f = new Form();
            f.Show();
            MessageBoxTry();
            Assert.True(true);
        }

        void MessageBoxTry()
        {
            Timer t = new Timer { Interval = 100 };
            string seen = "";
            t.Tick += (s, e) => { foreach (Form f in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>())) { seen += f.GetType().FullName + "(" + f.Modal + ");"; if (f.Modal) { f.DialogResult = DialogResult.Yes; t.Stop(); } } };
            t.Start();
            DialogResult r = MessageBox.Show("hello", "t", MessageBoxButtons.YesNo);
            Console.WriteLine("result " + r + " seen " + seen);
        }
    }
}
