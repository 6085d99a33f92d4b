using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using DORDANOR.Properties;

namespace DORDANOR
{
    static class Program
    {
        /// <summary>
        /// The main window; the screens reach each other through it.
        /// </summary>
        public static MainForm mf;

        private static Dictionary<string, string> langTexts;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mf = new MainForm();
            Application.Run(mf);
        }

        /// <summary>
        /// The current language, such as "en", "zh-CHS" or "zh-CHT"; its texts are in Lang\{language}.xml.
        /// </summary>
        public static string Config_GetCurrentLang()
        {
            return Settings.Default.Language;
        }

        /// <summary>
        /// The text of a pw_… key in the current language; a key with no text comes back as it is.
        /// </summary>
        public static string GetLang(string key)
        {
            if (langTexts == null)
            {
                langTexts = new Dictionary<string, string>();
                string path = Path.Combine(Application.StartupPath, "Lang", Config_GetCurrentLang() + ".xml");
                foreach (XElement text in XDocument.Load(path).Root.Elements())
                    langTexts[text.Name.LocalName] = text.Value;
            }
            string value;
            return langTexts.TryGetValue(key, out value) ? value : key;
        }

        public static string GetLang_Plus(string key)
        {
            return GetLang(key);
        }

        public static int ParseInt(string s)
        {
            return ParseInt(s, 0);
        }

        /// <summary>
        /// The number in s, or defaultValue when s is not one.
        /// </summary>
        public static int ParseInt(string s, int defaultValue)
        {
            int value;
            return int.TryParse(s, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Adds the shortcut-key layout row of a new scale ID, with the default layout and page.
        /// A scale ID that exists already throws a ConstraintException and adds nothing.
        /// </summary>
        public static void Public_Cal_NewSCP(ref DORDANORDataSet ds, string ScaleID)
        {
            ds.FaceList.AddFaceListRow(ScaleID, Settings.Default.defaultSCP, Settings.Default.defaultSCP_Page);
        }
    }
}
