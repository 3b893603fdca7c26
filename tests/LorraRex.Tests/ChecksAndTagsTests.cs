/*
 * Drives frmMain through the pre-print checks menu and the tags view, and calls QSRC lookups
 * directly, comparing what ends up in the lvData list. Checks sets up the master for the chosen
 * edition and the preferences, then opens the quote with the test's SQL applied. It ticks quote
 * lines, clicks mnuChecks and returns each lvData row as name=value, along with the texts
 * Stand.Answering gathers during the click. Rows come per checked line first, then the quote-wide
 * checks.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorraRex.Tests
{
    /// <summary>The checks before printing, a line's tags and SAP numbers, and the lookups.</summary>
    public class ChecksAndTagsTests
    {
        /// <summary>
        /// checkedLines are 1-based quote line numbers, each shifted down by one to index
        /// lvLines.Items, so 0 or a number past the line count throws.
        /// </summary>
        private static string[] Checks(string quoteSql, string edition, int[] checkedLines, out string[] boxes)
        {
            // Master and Preferences are set up before frmMain is built, so the window opens
            // against them with the edition given here.
            Stand.Master("", edition);
            Stand.Preferences();
            using (frmMain form = new frmMain(new[] { Stand.Quote(quoteSql) }))
            {
                form.Show();
                ListView lines = (ListView)form.Controls.Find("lvLines", true)[0];
                foreach (int line in checkedLines)
                    lines.Items[line - 1].Checked = true;
                // boxes holds the texts gathered while the click runs; the passing tests expect
                // none.
                boxes = Stand.Answering(() => Stand.Menu(form, "mnuChecks").PerformClick()).ToArray();
                ListView data = (ListView)form.Controls.Find("lvData", true)[0];
                // Only the first sub-item is read as the value, so a row with an empty value still
                // yields "name=".
                return data.Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
            }
        }

        [Fact]
        public void ChecksOfGoodLinesPass()
        {
            string[] boxes;
            Assert.Equal(new[]
            {
                "Line 1: all options selected=True", "Line 1: frozen=True", "Line 1: ITP valid=True", "Line 1: accessory item=False",
                "Line 1: guided sell=False", "Line 1: validation status=Complete",
                "Line 4: all options selected=True", "Line 4: frozen=True", "Line 4: ITP valid=True", "Line 4: accessory item=True",
                "Line 4: guided sell=False", "Line 4: validation status=",
                "ITP assignment=True", "Service=True", "Contact information=True",
            }, Checks("", "Professional", new[] { 1, 4 }, out boxes));
            Assert.Empty(boxes);
        }

        [Fact]
        public void ChecksOfFaultyLinesFail()
        {
            string[] boxes;
            string[] rows = Checks("UPDATE CO_LINE SET CHAR4 = '11111011111111111111', LINE_STATUS = 0 WHERE LINE_NO = 2;"
                + "UPDATE CONFIG SET PARAMVALUE = '' WHERE LINE = 2 AND PARAMNAME IN ('Parameters.ItemData.sService', 'Parameters.HiddenParms.UserPhone');"
                + "UPDATE QUOTE_ITP_HEADER SET IS_RAWPARTVALID = 0 WHERE ITP_ID = 1;",
                "Professional", new[] { 2, 3 }, out boxes);
            Assert.Contains("Line 2: all options selected=False", rows);
            Assert.Contains("Line 2: frozen=False", rows);
            Assert.Contains("Line 2: guided sell=True", rows);
            Assert.Contains("Line 2: ITP valid=False", rows);
            Assert.Contains("Line 3: ITP valid=True", rows);
            Assert.Contains("ITP assignment=False", rows);
            Assert.Contains("Service=False", rows);
            Assert.Contains("Contact information=False", rows);
            Assert.Contains("[2]", Assert.Single(boxes));
        }

        [Fact]
        public void ChecksWithNoLineCheckedShowNothing()
        {
            string[] boxes;
            Assert.Empty(Checks("", "Professional", new int[0], out boxes));
            Assert.Empty(boxes);
        }

        /// <summary>
        /// The same CHAR4 value fails in Professional and passes in standard, and a value only six
        /// characters long still passes in standard.
        /// </summary>
        [Theory]
        [InlineData("standard", "11110111111111110111", "True")]
        [InlineData("Professional", "11110111111111110111", "False")]
        [InlineData("standard", "111101", "True")]
        public void TheStandardEditionIgnoresTheMaterialOptions(string edition, string char4, string valid)
        {
            string[] boxes;
            string[] rows = Checks("UPDATE CO_LINE SET CHAR4 = '" + char4 + "' WHERE LINE_NO = 1;", edition, new[] { 1 }, out boxes);
            Assert.Contains("Line 1: all options selected=" + valid, rows);
        }

        [Fact]
        public void AQuoteWithoutValidationDetailsHasNoValidationStatus()
        {
            string[] boxes;
            // Dropping CO_LINE_VALIDATION_DETAIL leaves the validation-status row in place with an
            // empty value.
            Assert.Contains("Line 1: validation status=", Checks("DROP TABLE CO_LINE_VALIDATION_DETAIL;", "Professional", new[] { 1 }, out boxes));
        }

        [Fact]
        public void ALinesTagsSerialAndSapNumbersAreShownWithItsData()
        {
            Stand.Master();
            Stand.Preferences();
            using (frmMain form = new frmMain(new[] { Stand.Quote() }))
            {
                form.Show();
                ((ComboBox)form.Controls.Find("cboView", true)[0]).SelectedItem = "Tags and SAP numbers";
                ((ListView)form.Controls.Find("lvLines", true)[0]).Items[0].Selected = true;
                string[] rows = ((ListView)form.Controls.Find("lvData", true)[0]).Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
                Assert.Equal(new[]
                {
                    "Tags=FV-101A,FV-101B", "Serial numbers=S-1001,S-1002", "SAP line numbers=20,10", "All tags=FV-101B,FV-101A",
                    "Tag FV-101B, serial S-1002=20", "Tag FV-101A, serial S-1001=10",
                }, rows);
            }
        }

        [Fact]
        public void LookupsReadFluidsCurvesSprayWaterValvesAndFlags()
        {
            QSRC q = LineDataTests.Load("3", 2);
            Assert.Equal("Eau", q.GetFulidName(3, 1, 2));
            Assert.Equal("Gaz naturel", q.GetFulidName(4, 2, 2));
            Assert.Equal(10, q.CalcPctCv(1, 20), 6);
            Assert.Equal(40, q.CalcPctCv(1, 60), 6);
            // Curve 1 gives 10 for 20 and 40 for 60, while curve 9 gives 0.
            Assert.Equal(0, q.CalcPctCv(9, 60));
            Assert.Equal("", q.GetNaceCompliance());
            Assert.False(q.IsPostionerCustom());

            // The extra CO_LINE row 6 has REF_LINE 1 and carries the two SprayWater parameters, so
            // GetSprayWaterValveID(1) finds it.
            q = LineDataTests.Load("1", 2, "INSERT INTO CO_LINE (LINE_NO, PRODUCT, DESCRIPTION, QTY, INTE1, REF_LINE) VALUES (6, 1, 'Spray water valve', 1, 60, 1);"
                + "INSERT INTO CONFIG (LINE, PARAMTAG, PARAMNAME, PARAMVALUE, DECI1, INTE2) VALUES (6, 0, 'SprayWater.sModel', 'SW-1', 0, 0), (6, 0, 'SprayWater.svsModel', 'SW-2', 0, 0);");
            Assert.Equal("Brine", q.GetFulidName(8, 1, 2));
            Assert.Equal("Vapeur", q.GetFulidName(7, 3, 2));
            Assert.Equal(6, q.GetSprayWaterValveID(1));
            Assert.Equal("SW-1", q.GetSprayWaterValveData(1, "SprayWater.sModel"));
            // Given two names that both have values, the first name's value comes back.
            Assert.Equal("SW-1", q.GetSprayWaterValveData(1, "SprayWater.sModel", "SprayWater.svsModel"));
            // A line with no spray water valve gives 0.
            Assert.Equal(0, q.GetSprayWaterValveID(2));
            Assert.Equal("NACE MR0175 / ISO 15156", q.GetNaceCompliance());
            Assert.True(q.IsPostionerCustom());
            Assert.True(q.IsNumeric("12"));
            Assert.False(q.IsNumeric("1.5"));
        }
    }
}
