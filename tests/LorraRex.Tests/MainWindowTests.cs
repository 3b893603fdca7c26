/*
 * Drives frmMain the way the program starts it: with a quote path, with no arguments for the
 * Preferences dialog, and as a separate mono process for silent mode. Preference tests read the
 * saved values straight from the PRINT_PREFERENCE table in the SQLite file ValspeQ.vul under
 * Stand.Home. Silent mode runs the built assembly with a quote and mode 1, with HOME pointed at a
 * fresh folder. It is judged by its exit code and log file.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace LorraRex.Tests
{
    /// <summary>frmMain as Program.cs creates it: opening a quote, a line's data, Preferences, silent mode.</summary>
    public class MainWindowTests
    {
        private static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls too and throws if none has the name.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OpeningAQuoteListsItsLinesAndSelectingOneShowsItsData()
        {
            Stand.Master();
            Stand.Preferences();
            using (frmMain form = new frmMain(new[] { Stand.Quote() }))
            {
                form.Show();
                ListView lines = Find<ListView>(form, "lvLines");
                // Six quote lines appear in order, and the second row's third column reads Level
                // controller.
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, lines.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("Level controller", lines.Items[1].SubItems[2].Text);
                Assert.Contains("Acme Chemicals", Find<Label>(form, "lblHeader").Text);

                lines.Items[2].Selected = true;
                ListView data = Find<ListView>(form, "lvData");
                ListViewItem tag = data.Items.Cast<ListViewItem>().Single(i => i.Text == "Parameters.ItemData.sValveTag");
                Assert.Equal("PCV-301", tag.SubItems[1].Text);
                Assert.Equal(1, form.m_qsrc.m_LanguageID);
            }
        }

        private static string Setting(string name)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + Path.Combine(Stand.Home, "ValspeQ.vul")))
            {
                c.Open();
                // ExecuteScalar gives null when no row matches, so a missing name returns null.
                SqliteCommand cmd = new SqliteCommand("SELECT ATTRIBVALUE FROM PRINT_PREFERENCE WHERE ATTRIBNAME = '" + name + "'", c);
                return (string)cmd.ExecuteScalar();
            }
        }

        /// <summary>Opens Preferences from the main window and lets the test work the dialog.</summary>
        private static frmMain WithPreferences(System.Action<Form> dialog, DialogResult answer = DialogResult.Cancel)
        {
            frmMain form = new frmMain();
            // The callback works the Preferences form while it is open, and answer is passed to
            // Stand.Answering for any prompt.
            Stand.Answering(() => Stand.Menu(form, "mnuPreferences").PerformClick(), answer, dialog);
            return form;
        }

        [Fact]
        public void PreferencesLoadsTheSettingsAndOkSavesAChange()
        {
            Stand.Master();
            // The preset values let the test see that the dialog loads them: JIS starts checked,
            // and ValidForOrder is a comma list.
            Stand.Preferences("UPDATE PRINT_PREFERENCE SET ATTRIBVALUE = 'True' WHERE ATTRIBNAME = 'JISUnits';"
                + "UPDATE PRINT_PREFERENCE SET ATTRIBVALUE = 'Item No,Tag No,Line No' WHERE ATTRIBNAME = 'ValidForOrder';");
            bool jis = false;
            frmMain form = WithPreferences(dialog =>
            {
                jis = Find<CheckBox>(dialog, "chkJIS").Checked;
                Find<CheckBox>(dialog, "chkJIS").Checked = false;
                Find<Button>(dialog, "cmdOk").PerformClick();
            });
            Assert.True(jis);
            Assert.Equal("False", Setting("JISUnits"));
            // OK writes JISUnits back as False and splits ValidForOrder on commas into the three
            // names, in order.
            Assert.Equal(new[] { "Item No", "Tag No", "Line No" }, form.m_qsrc.sValidForOrder);
        }

        [Fact]
        public void PreferencesCancelLeavesTheSettings()
        {
            Stand.Master();
            Stand.Preferences();
            WithPreferences(dialog =>
            {
                Find<CheckBox>(dialog, "chkJIS").Checked = true;
                Find<Button>(dialog, "cmdCancel").PerformClick();
            });
            // Cancel discards the tick, so the stored value stays False.
            Assert.Equal("False", Setting("JISUnits"));
        }

        [Fact]
        public void RestoreDefaultsResetsTheSettings()
        {
            Stand.Master();
            Stand.Preferences("UPDATE PRINT_PREFERENCE SET ATTRIBVALUE = 'A4' WHERE ATTRIBNAME = 'PaperSize';"
                + "UPDATE PRINT_PREFERENCE SET ATTRIBVALUE = 'False' WHERE ATTRIBNAME = 'Tag';");
            // Yes answers the restore prompt, after which PaperSize and Tag are back to Letter and
            // True.
            WithPreferences(dialog => Find<Button>(dialog, "cmdRestore").PerformClick(), DialogResult.Yes);
            Assert.Equal("Letter", Setting("PaperSize"));
            Assert.Equal("True", Setting("Tag"));
        }

        private static int Silent(string quote, string home)
        {
            // Both paths are wrapped in quotes so spaces survive, and the trailing 1 is the mode
            // argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new System.Uri(typeof(frmMain).Assembly.CodeBase).LocalPath + "\" \"" + quote + "\" 1");
            start.UseShellExecute = false;
            // HOME points at a fresh folder so the log lands where the test looks for it.
            start.EnvironmentVariables["HOME"] = home;
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void SilentModeLoadsAGoodQuoteAndExitsZero()
        {
            Stand.Master();
            string home = Stand.Folder();
            Assert.Equal(0, Silent(Stand.Quote(), home));
            // A good quote exits 0 and writes no log.
            Assert.False(File.Exists(Path.Combine(home, "LorraRex_SilentMode.log")));
        }

        [Fact]
        public void SilentModeOnABrokenQuoteLogsAndExitsSeven()
        {
            Stand.Master();
            string home = Stand.Folder();
            // Without CO_LINE the process exits 7 and logs the failing method, LoadProjectItems.
            Assert.Equal(7, Silent(Stand.Quote("DROP TABLE CO_LINE;"), home));
            string log = File.ReadAllText(Path.Combine(home, "LorraRex_SilentMode.log"));
            Assert.Contains("Method :- LoadProjectItems", log);
        }
    }
}
