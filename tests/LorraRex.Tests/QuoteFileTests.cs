/*
 * Each test writes a new MNSS database and registry DataPath with Stand.Master before it creates a
 * QSRC, then opens quote files built from the sample script plus the test's own SQL. Message boxes
 * are answered and collected through Stand.Answering, so a failed load can be checked by its text.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace LorraRex.Tests
{
    /// <summary>QSRC over the Jet replacement: MNSS from the registry's DataPath, and opening a quote.</summary>
    public class QuoteFileTests
    {
        [Fact]
        public void NewQsrcOpensMnssAndLoadsTheLanguageControls()
        {
            // Master must run before the QSRC is constructed, because the constructor is expected
            // to have filled the language control map by the next line.
            Stand.Master();
            QSRC q = new QSRC();
            // The map is keyed by the parameter path and holds untyped values, hence the cast to
            // typeLangControl.
            QSRC.typeLangControl lc = (QSRC.typeLangControl)q.m_LangControlMap["Parameters.Body.sBodyMaterial"];
            Assert.Equal("MATERIAL_LNG", lc.EncodedTable);
            Assert.Equal("MATERIAL_ID", lc.EncodedField);
            Assert.True(lc.IsGeneric);
        }

        [Fact]
        public void LoadFileFillsTheHeaderTheCustomerAndTheLinesInInte1Order()
        {
            Stand.Master();
            QSRC q = new QSRC();
            Assert.True(q.LoadFile(Stand.Quote("UPDATE CO SET CONTRACT_LANG_ID = 2; UPDATE CO_LINE SET INTE1 = 5 WHERE LINE_NO = 3;")));
            Assert.Equal("PRG00001", q.m_CO.quoteno);
            Assert.Equal("PO-4711", q.m_CO.custpo);
            Assert.Equal("2", q.m_CO.CONTRACT_LANG_ID);
            Assert.Equal("Acme Chemicals", q.m_CUSTOMER.name);
            Assert.Equal("Leeds", q.m_CUSTOMER.city);
            Assert.Equal(new[] { "3", "1", "2" }, new[] { Line(q, 0).lineno, Line(q, 1).lineno, Line(q, 2).lineno });
            Assert.Equal("10", Line(q, 0).product);
            Assert.Equal(3500.0, Line(q, 1).curpprice);
        }

        [Fact]
        public void AQuoteWithoutLanguageColumnsReadsLanguageZero()
        {
            Stand.Master();
            QSRC q = new QSRC();
            // With the language column dropped, the load still succeeds and the language fields
            // read as "0" instead of failing.
            Assert.True(q.LoadFile(Stand.Quote("ALTER TABLE CO DROP COLUMN CONTRACT_LANG_ID;")));
            Assert.Equal("0", q.m_CO.CONTRACT_LANG_ID);
            Assert.Equal("0", q.m_CO.SERIALPLATE_LANG2_ID);
        }

        /// <summary>
        /// An empty CO table and a missing one must both give the same refusal.
        /// </summary>
        [Theory]
        [InlineData("DELETE FROM CO;")]
        [InlineData("DROP TABLE CO;")]
        public void AQuoteWithoutACoRecordIsRefusedAndThePreviousQuoteOpensAgain(string quoteSql)
        {
            Stand.Master();
            QSRC q = new QSRC();
            string good = Stand.Quote();
            // A good quote is opened first, so the test can show the refused load leaves it
            // usable.
            Assert.True(q.LoadFile(good));
            bool loaded = true;
            // Answering cancels each message box the load shows and returns their texts in order;
            // the refusal is the last one.
            var boxes = Stand.Answering(() => loaded = q.LoadFile(Stand.Quote(quoteSql)));
            Assert.False(loaded);
            Assert.Equal("Master Record not found.", boxes.Last());
            // LoadCO after the refused file reads the header of the previously opened quote again,
            // as the quote number proves.
            q.LoadCO();
            Assert.Equal("PRG00001", q.m_CO.quoteno);
        }

        [Fact]
        public void AMissingFileFailsToOpenAndIsLogged()
        {
            Stand.Master();
            QSRC q = new QSRC();
            string log = Path.Combine(Stand.Home, "VReport.log");
            // Deleting the log first means the Contains check can only match an entry written by
            // this failed load.
            File.Delete(log);
            bool loaded = true;
            var boxes = Stand.Answering(() => loaded = q.LoadFile(Path.Combine(Stand.Folder(), "none.vnx")));
            Assert.False(loaded);
            Assert.Single(boxes);
            Assert.Contains("Method: LoadFile", File.ReadAllText(log));
        }

        private static QSRC.typeCO_LINE Line(QSRC q, int i)
        {
            return (QSRC.typeCO_LINE)q.m_CO_LINES[i];
        }
    }
}
