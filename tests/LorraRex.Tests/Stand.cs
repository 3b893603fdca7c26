using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorraRex.Tests
{
    /// <summary>
    /// The stand-in databases for a test, built from stubs/db with the test's own changes, and the
    /// registry values the programs read (the test command points MONO_REGISTRY_PATH and HOME into run/).
    /// </summary>
    public static class Stand
    {
        public static readonly string Root = FindRoot();
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "LorraRex.sln")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>A new folder under run/tests.</summary>
        public static string Folder()
        {
            string dir = Path.Combine(Root, "run", "tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Builds a database from stubs/db/script, then runs the test's own SQL on it.</summary>
        public static string Database(string script, string path, string sql = "")
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + path))
            {
                c.Open();
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(Root, "stubs", "db", script)) + sql, c))
                    cmd.ExecuteNonQuery();
            }
            return path;
        }

        /// <summary>A quote file built from the sample quote and the test's SQL.</summary>
        public static string Quote(string sql = "")
        {
            return Database("quote.sql", Path.Combine(Folder(), "quote.vnx"), sql);
        }

        /// <summary>MNSS.mdb from its script and the test's SQL, and DataPath pointing at it.</summary>
        public static void Master(string sql = "", string edition = "Professional")
        {
            string dir = Folder();
            Database("mnss.sql", Path.Combine(dir, "MNSS.mdb"), sql);
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DORVOZO\ValSpeQ");
            key.SetValue("EDITION", edition);
            key.SetValue("DRAWING", "Yes");
            key.CreateSubKey("Paths").SetValue("DataPath", dir);
        }

        /// <summary>ValspeQ.vul in the home folder, where Preferences looks for it.</summary>
        public static void Preferences(string sql = "")
        {
            string vul = Path.Combine(Home, "ValspeQ.vul");
            File.Delete(vul);
            Database("valspeq.sql", vul, sql);
        }

        /// <summary>A menu item of the window, by name.</summary>
        public static ToolStripItem Menu(Form form, string name)
        {
            return form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).Single(i => i.Name == name);
        }

        /// <summary>
        /// Runs the action and answers each message box it shows, returning their texts; a modal
        /// dialog it opens is handed to the test's dialog action.
        /// </summary>
        public static List<string> Answering(Action action, DialogResult answer = DialogResult.Cancel, Action<Form> dialog = null)
        {
            List<string> texts = new List<string>();
            List<Form> seen = new List<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.OfType<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
                        form.DialogResult = answer;
                    }
                    else if (dialog != null && form.Modal && !seen.Contains(form))
                    {
                        seen.Add(form);
                        form.BeginInvoke(dialog, form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }
    }
}
