/*
 * Drives VSAPEdit's frmMain and QuoteVnx against a fresh copy of the sample quote for each test. A
 * test opens the form, shows it so the grid is filled, edits cells or the order box, and presses
 * buttons inside Stand.Answering to collect any message boxes. After the form is disposed, it
 * reads the file back with plain SQL through Read. The read-back queries show where the values are
 * stored: SAP line numbers in TAG.CHAR2 and the SAP order number in CO.INTE2.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorraRex.Tests;
using Mono.Data.Sqlite;
using Xunit;

namespace VSAPEdit.Tests
{
    /// <summary>VSAPEdit's window on a quote file, as Program.cs opens it.</summary>
    public class SapNumberTests
    {
        /// <summary>
        /// Searches nested controls too; indexing [0] throws if no control has that name.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Returns the first column of every row as text. A DBNull becomes "", which is why an
        /// unset tag reads as an empty string. Tests also use it to run an UPDATE, which returns an
        /// empty array.
        /// </summary>
        private static string[] Read(string quote, string sql)
        {
            using (SqliteConnection c = new SqliteConnection("Data Source=" + quote))
            {
                c.Open();
                using (SqliteDataReader rd = new SqliteCommand(sql, c).ExecuteReader())
                {
                    System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                    while (rd.Read())
                        values.Add(rd.GetValue(0).ToString());
                    return values.ToArray();
                }
            }
        }

        private static DataGridView Grid(frmMain form)
        {
            // The form is shown before the grid is read, so that its rows and columns exist when
            // the tests check them.
            form.Show();
            return Find<DataGridView>(form, "gridLines");
        }

        [Fact]
        public void OpeningAQuoteReadsItsSapLineAndOrderNumbers()
        {
            using (frmMain form = new frmMain(Stand.Quote()))
            {
                DataGridView grid = Grid(form);
                Assert.Equal(7, grid.Rows.Count);
                Assert.Equal(new object[] { 20, 10, null, null, null, null, null }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SAP_LINE_NUMBER"].Value as int?).Cast<object>());
                Assert.Equal("4500123", Find<TextBox>(form, "txtSAPOrder").Text);
                Assert.Equal("Customer PO: PO-4711", Find<Label>(form, "lblCustomerPO").Text);
                // Only the SAP number column can be edited; the line number is fixed.
                Assert.True(grid.Columns["LINE_NO"].ReadOnly);
                Assert.False(grid.Columns["SAP_LINE_NUMBER"].ReadOnly);
            }
        }

        [Fact]
        public void EditedNumbersAreSavedToTheFile()
        {
            string quote = Stand.Quote();
            using (frmMain form = new frmMain(quote))
            {
                DataGridView grid = Grid(form);
                grid.Rows[2].Cells["SAP_LINE_NUMBER"].Value = 30;
                Find<TextBox>(form, "txtSAPOrder").Text = "4500999";
                // A grid edit and an order-number edit both mark the quote dirty until a save
                // succeeds.
                Assert.True(form.m_quote.HasUnsavedChanges);
                // An empty list means the save showed no message box at all.
                Assert.Empty(Stand.Answering(() => Find<Button>(form, "cmdSave").PerformClick()));
                Assert.False(form.m_quote.HasUnsavedChanges);
            }
            Assert.Equal(new[] { "30" }, Read(quote, "SELECT CHAR2 FROM TAG WHERE LINE_NO = 2"));
            Assert.Equal(new[] { "4500999" }, Read(quote, "SELECT INTE2 FROM CO"));
        }

        [Fact]
        public void AutoFillNumbersTheSelectedLinesTagsAndSavesThem()
        {
            string quote = Stand.Quote();
            using (frmMain form = new frmMain(quote))
            {
                DataGridView grid = Grid(form);
                grid.ClearSelection();
                grid.Rows[0].Cells["LINE_NO"].Selected = true;
                grid.Rows[3].Cells["LINE_NO"].Selected = true;
                Assert.Empty(Stand.Answering(() => Find<Button>(form, "cmdAutoFill").PerformClick()));
                // Auto-fill leaves the grid at seven rows, neither adding nor dropping any.
                Assert.Equal(7, Grid(form).Rows.Count);
            }
            Assert.Equal(new[] { "1000", "2000", "3000" }, Read(quote, "SELECT CHAR2 FROM TAG WHERE LINE_NO IN (1, 3) ORDER BY LINE_NO, TAG_NUM"));
            Assert.Equal(new[] { "" }, Read(quote, "SELECT CHAR2 FROM TAG WHERE LINE_NO = 2"));
        }

        [Fact]
        public void ADuplicateSapLineNumberIsRefused()
        {
            string quote = Stand.Quote();
            using (frmMain form = new frmMain(quote))
            {
                DataGridView grid = Grid(form);
                // Row 1 already holds 10, so this value duplicates it.
                grid.Rows[2].Cells["SAP_LINE_NUMBER"].Value = 10;
                Assert.Equal(new[] { "SAP line number must be unique" }, Stand.Answering(() => Find<Button>(form, "cmdSave").PerformClick()));
                Assert.True(form.m_quote.HasUnsavedChanges);
                // Closing with unsaved edits shows a prompt; answering No closes without writing,
                // as the read-back of "" shows.
                Stand.Answering(() => form.Close(), DialogResult.No);
            }
            Assert.Equal(new[] { "" }, Read(quote, "SELECT CHAR2 FROM TAG WHERE LINE_NO = 2"));
        }

        [Fact]
        public void AFailedSaveKeepsTheEditsUnsaved()
        {
            string quote = Stand.Quote();
            using (frmMain form = new frmMain(quote))
            {
                DataGridView grid = Grid(form);
                grid.Rows[2].Cells["SAP_LINE_NUMBER"].Value = 30;
                // Removing the file under the open form makes the save fail with one message box
                // while the edits stay marked unsaved.
                File.Delete(quote);
                Assert.Single(Stand.Answering(() => Find<Button>(form, "cmdSave").PerformClick()));
                Assert.True(form.m_quote.HasUnsavedChanges);
                Stand.Answering(() => form.Close(), DialogResult.No);
            }
        }

        [Fact]
        public void AutoFillOfALineThatNoLongerMatchesItsQuantityWritesNothing()
        {
            string quote = Stand.Quote();
            using (frmMain form = new frmMain(quote))
            {
                DataGridView grid = Grid(form);
                Read(quote, "UPDATE CO_LINE SET QTY = 3 WHERE LINE_NO = 1");
                grid.ClearSelection();
                grid.Rows[0].Cells["LINE_NO"].Selected = true;
                Stand.Answering(() => Find<Button>(form, "cmdAutoFill").PerformClick());
            }
            Assert.Equal(new[] { "20", "10" }, Read(quote, "SELECT CHAR2 FROM TAG WHERE LINE_NO = 1 ORDER BY TAG_NUM"));
        }

        [Fact]
        public void AQuoteReadAgainWithoutLinesHoldsEveryLineAndSavingItKeepsTheOrderNumberItDidNotRead()
        {
            string quote = Stand.Quote();
            QuoteVnx vnx = new QuoteVnx(quote);
            vnx.ReadSAPLineNumbers(1);
            vnx.ReadSAPLineNumbers();
            Assert.Equal(7, vnx.SAPLineNumbers.Rows.Count);
            vnx.SAPLineNumbers.Rows[2]["SAP_LINE_NUMBER"] = 30;
            vnx.Save();
            Assert.Equal(new[] { "30" }, Read(quote, "SELECT CHAR2 FROM TAG WHERE LINE_NO = 2"));
            // Saving after these reads changes only the edited tag; CO.INTE2 keeps 4500123 even
            // though the order number was not read.
            Assert.Equal(new[] { "4500123" }, Read(quote, "SELECT INTE2 FROM CO"));
        }

        [Fact]
        public void AQuoteWhoseTagsDoNotMatchALinesQuantityIsNotValidated()
        {
            using (frmMain form = new frmMain(Stand.Quote("UPDATE CO_LINE SET QTY = 3 WHERE LINE_NO = 1;")))
            {
                DataGridView grid = Grid(form);
                Assert.Equal(0, grid.Rows.Count);
                Assert.False(grid.Enabled);
                Assert.False(Find<Button>(form, "cmdSave").Enabled);
                Assert.Contains("could not be validated", Find<Label>(form, "lblStatus").Text);
            }
        }
    }
}
