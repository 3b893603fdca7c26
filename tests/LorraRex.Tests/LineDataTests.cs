/*
 * Loads one line of the sample quote through QSRC as frmMain does on selection, then checks what
 * LoadLine fills: translated configuration, parameter values, revisions, notes, factory-note
 * prices, deviations and TRS data. Load is the shared entry point, also used by other test
 * classes. It sets up the master with optional SQL, opens the quote with the test's SQL, sets the
 * language and only then loads the line. It asserts that no message is gathered on the way.
 */
using System.Collections;
using System.Linq;
using Xunit;

namespace LorraRex.Tests
{
    /// <summary>QSRC.LoadLine on the sample quote, as frmMain runs it when a line is selected.</summary>
    public class LineDataTests
    {
        /// <summary>Opens the sample quote (with the test's SQL) in the language and loads a line.</summary>
        public static QSRC Load(string line, long language = 1, string quoteSql = "", string mnssSql = "")
        {
            Stand.Master(mnssSql);
            QSRC q = new QSRC();
            Assert.True(q.LoadFile(Stand.Quote(quoteSql)));
            // LoadLine runs after SetLanguageID; with language 2 the tests then find French texts.
            q.SetLanguageID(language);
            // Any message gathered while the line loads fails the test, so every caller of Load
            // also asserts a quiet load.
            Assert.Empty(Stand.Answering(() => q.LoadLine(line)));
            return q;
        }

        private static QSRC.typeCONFIG Config(QSRC q, string name)
        {
            // m_CONFIG is keyed by the full parameter name.
            return (QSRC.typeCONFIG)q.m_CONFIG[name];
        }

        /// <summary>
        /// Four cases: the stock data gives the French material text, deleting language 2 from
        /// MATERIAL_LNG gives the English one, the special-material flag set to -1 gives plain WCB,
        /// and the generic-material flag gives the generic French name.
        /// </summary>
        [Theory]
        [InlineData("", "", "ASTM A216 WCB acier moule")]
        [InlineData("DELETE FROM MATERIAL_LNG WHERE LANGUAGE_ID = 2;", "", "ASTM A216 WCB")]
        [InlineData("", "UPDATE CONFIG SET PARAMVALUE = '-1' WHERE PARAMNAME = 'Parameters.Specials.bBodyMaterial';", "WCB")]
        [InlineData("", "UPDATE CONFIG SET PARAMVALUE = '-1' WHERE PARAMNAME = 'Parameters.Body.bGenericMaterial';", "Acier au carbone")]
        public void ConfigurationIsTranslatedIntoTheQuoteLanguage(string mnssSql, string quoteSql, string material)
        {
            QSRC q = Load("1", 2, quoteSql, mnssSql);
            Assert.Equal(material, Config(q, "Parameters.Body.sBodyMaterial").paramvalue);
            // The tag reads the same in every case.
            Assert.Equal("FV-101", q.GetParmValue("Parameters.ItemData.sValveTag"));
        }

        [Fact]
        public void ParameterGettersReadTextAndNumericValues()
        {
            QSRC q = Load("1");
            Assert.Equal("46.5", q.GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.fRatedCv"));
            Assert.Equal(46.5, q.GetParmValuef("Parameters.Sizing.ValveActuator.ValveSelection.fRatedCv"));
            Assert.Equal(2.5, q.GetParmValuef("Parameters.Sizing.fTravel"));
            Assert.Equal(1L, q.GetParmValueL("Parameters.Pricing.iFactory"));
            Assert.Equal(1, q.GetParmValueI("Parameters.Pricing.iFactory"));
            // A text value read as an integer gives 0, and a missing name gives an empty string.
            Assert.Equal(0, q.GetParmValueI("Parameters.ItemData.sValveTag"));
            Assert.Equal("", q.GetParmValue("Parameters.Missing"));
        }

        [Fact]
        public void RevisionsAreLoadedAndAttachedToTheirParameters()
        {
            QSRC q = Load("1");
            // Revisions keep their load order, and m_Last5Revs starts with revision 2, whose user
            // revision is 3.
            Assert.Equal(new[] { "Body material", "Rated Cv", "Body material code" }, q.m_Revisions.Cast<QSRC.typeRevision>().Select(r => r.szPropertyName));
            QSRC.typeRevision last = (QSRC.typeRevision)q.m_Last5Revs[0];
            Assert.Equal(2, last.nRevision);
            Assert.Equal("3", last.szUserRevision);
            Assert.DoesNotContain(" ", last.szUserRevisionDate);
            Assert.Equal("1", q.GetParmRev("Parameters.Body.sBodyMaterial"));
            // Over the three names, the highest revision found is 3.
            Assert.Equal("3", q.GetParmRevHigh(new ArrayList { "Parameters.Body.sBodyMaterial", "Parameters.Sizing.ValveActuator.ValveSelection.fRatedCv", "Parameters.ItemData.sItem" }));
            Assert.Equal("WCB", q.GetParmRevValue("Parameters.Body.sBodyMaterial", 1));
            // GetParmRev gives 1 for body material, and its value asked for at revision 2 comes
            // back empty.
            Assert.Equal("", q.GetParmRevValue("Parameters.Body.sBodyMaterial", 2));
            Assert.Equal(46.5, q.GetParmRevValuef("Parameters.Sizing.ValveActuator.ValveSelection.fRatedCv", 2));
            Assert.Equal(12L, q.GetParmRevValueL("Parameters.Body.iBodyMaterial", 2));
            Assert.Equal(0, q.GetParmRevValueI("Parameters.Body.sBodyMaterial", 1));
            q.LoadCOREV("1");
            // LoadCOREV fills m_CO_REV keyed by parameter name, in the order shown.
            Assert.Equal(new[] { "Parameters.Body.iBodyMaterial", "Parameters.Body.sBodyMaterial", "Parameters.Sizing.ValveActuator.ValveSelection.fRatedCv" }, q.m_CO_REV.Keys.Cast<string>());
        }
    
        [Fact]
        public void AParameterChangedInTwoRevisionsKeepsItsLatestValue()
        {
            // The extra CO_LINE_REV_DETAIL row changes body material again, from WCB to CF8M, so
            // the same parameter appears twice; LoadCOREV keeps the later value and gathers no
            // message.
            QSRC q = Load("1", 1, "INSERT INTO CO_LINE_REV_DETAIL VALUES (1, 'A', 2, 3, 110, 'Body material', 'WCB', 'CF8M');");
            Assert.Empty(Stand.Answering(() => q.LoadCOREV("1")));
            Assert.Equal("CF8M", ((QSRC.typeCOREV)q.m_CO_REV["Parameters.Body.sBodyMaterial"]).paramvalue);
        }

        [Theory]
        [InlineData(1, "C - User Notes", "Seat leakage", "Seat leakage class IV", "A - Paint Procedure")]
        [InlineData(2, "C - Commentaires techniques", "Etancheite du siege", "Classe de fuite IV selon CEI 60534-4", "A - Procedure de peinture")]
        public void ALinesNotesCarryItsPaintUserAndTechnicalNotes(long language, string userType, string techSubject, string techText, string paintType)
        {
            QSRC q = Load("1", language);
            QSRC.typeNote[] notes = q.m_ItemNotes.Cast<QSRC.typeNote>().ToArray();
            // Notes come in the order paint, technical, user, with references 6, SYS01 and UN-1.
            Assert.Equal(new[] { "6", "SYS01", "UN-1" }, notes.Select(n => n.szNoteReference));
            Assert.Equal(paintType, notes[0].szNoteType);
            Assert.Contains("Epoxy two coats", notes[0].szNoteText);
            Assert.Equal(techSubject, notes[1].szNoteSubject);
            Assert.Equal(techText, notes[1].szNoteText);
            Assert.Equal(userType, notes[2].szNoteType);
            // The paint note map is looked up by the key -12-34 and points to quality plan 6.
            QSRC.typePaintNote paint = (QSRC.typePaintNote)q.m_PaintNoteMap["-12-34"];
            Assert.Equal("Epoxy grey", paint.szPaint);
            Assert.Equal(6, paint.lQPlanID);
            // The user note UN-1 also shows up as a Factory Notes price row, its component being
            // reference and text joined by a hyphen.
            QSRC.typeComponentPrice price = q.m_CurrentComponentPrices.Cast<QSRC.typeComponentPrice>().Single(p => p.szCateogory == "Factory Notes");
            Assert.Equal("UN-1-Customer tagging", price.szComponent);
            Assert.Equal("125.5", price.szNet);
        }

        [Theory]
        [InlineData("1", "Fluid Medium", "Fluid Name", "Brine", "Pipe Inlet Size")]
        [InlineData("1", "Solenoid", "Max Shutoff", "150 psi", "Pipe Inlet Size")]
        [InlineData("2", "Mechanism and Displacer Chamber", "Construction", "Welded cage", "Mounting")]
        [InlineData("4", "Actuator", "Actuator Type", "Double acting piston", "Model")]
        public void AFlaggedCustomValueIsADeviationAndAnUnflaggedOneIsNot(string line, string component, string option, string value, string unflagged)
        {
            // Each case takes the one deviation for its flagged option and checks that an
            // unflagged option of the same line yields none.
            QSRC.typeException[] deviations = Load(line).m_ExceptionArray.Cast<QSRC.typeException>().ToArray();
            QSRC.typeException deviation = deviations.Single(d => d.szOption == option);
            Assert.Equal(component, deviation.szComponent);
            Assert.Equal(value, deviation.szException);
            Assert.DoesNotContain(deviations, d => d.szOption == unflagged);
        }

        [Fact]
        public void TrsDataCountryAndErrorTextAreRead()
        {
            QSRC q = Load("1", 2);
            QSRC.typeTRS trs = (QSRC.typeTRS)Assert.Single(q.m_TRS_Data);
            Assert.Equal("MODEL-42", trs.Model_Ref);
            Assert.True(trs.TRS_ok);
            Assert.Equal("PTB", trs.AGENCY_Ref);
            Assert.Equal("United Kingdom", q.country);
            Assert.Equal("Bruit au-dessus de 85 dBA", q.Load_HPGSA_error_mesg(101, 2));
        }

        /// <summary>
        /// Dropping the detail table alone, or both tables, leaves m_TRS_Data empty, and Load still
        /// sees no message.
        /// </summary>
        [Theory]
        [InlineData("DROP TABLE QUOTE_TRS_DETAIL;")]
        [InlineData("DROP TABLE QUOTE_TRS_DETAIL; DROP TABLE QUOTE_TRS_HEADER;")]
        public void AQuoteWithoutBothTrsTablesHasNoTrsData(string quoteSql)
        {
            Assert.Empty(Load("1", 1, quoteSql).m_TRS_Data);
        }
    }
}
