/*
 * Builds frmMain on the sample quote with some lines ticked, runs a quote-level menu and reads
 * lvData back, each row being its sub-items joined by pipes. Window sets up the master and
 * preferences, opens the quote with the test's SQL and ticks the lines; the caller owns the form
 * and disposes it. Rows fails the test if any message is gathered during the click. Clicking
 * mnuFactory before a document changes what that document lists.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorraRex.Tests
{
    /// <summary>The quote-level documents frmMain prepares for the checked lines.</summary>
    public class QuoteDocumentsTests
    {
        /// <summary>The main window on the sample quote (with the test's SQL), the given lines checked.</summary>
        private static frmMain Window(string quoteSql, params int[] checkedLines)
        {
            Stand.Master();
            Stand.Preferences();
            frmMain form = new frmMain(new[] { Stand.Quote(quoteSql) });
            form.Show();
            ListView lines = (ListView)form.Controls.Find("lvLines", true)[0];
            foreach (int line in checkedLines)
                lines.Items[line - 1].Checked = true;
            return form;
        }

        /// <summary>Runs a menu action and returns the rows it shows, as "key|field|field...".</summary>
        private static string[] Rows(frmMain form, string menu)
        {
            // A document that gathers any message fails here, before its rows are read.
            Assert.Empty(Stand.Answering(() => Stand.Menu(form, menu).PerformClick()));
            ListView data = (ListView)form.Controls.Find("lvData", true)[0];
            return data.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void QuoteNotesListPaintQualityAndUserNotesWithTheItemsTheyApplyTo()
        {
            using (frmMain form = Window("INSERT INTO CONFIG (LINE, PARAMTAG, PARAMNAME, PARAMVALUE, DECI1, INTE2) VALUES (1, 0, 'QualityPlans.sCustomPaintNoteRef', 'AB12', 0, 0);", 1, 3))
            {
                string[] rows = Rows(form, "mnuQuoteNotes");
                Assert.Contains(rows, r => r.StartsWith("FV-101|A - Paint Procedure|Custom Paint Procedure (See Note Reference)|6(AB12)|"));
                Assert.Contains(rows, r => r.StartsWith("|B - Quality Plans|Painting|QP-6|Special painting|"));
                Assert.Contains(rows, r => r.StartsWith("|B - Quality Plans|Painting|QP-7|Cleaning|"));
                // The user note row names the tags FV-101A and FV-101B, joined by a comma.
                Assert.Contains(rows, r => r.StartsWith("FV-101A,FV-101B|C - User Note|User Note|UN-1|Customer tagging|"));
            }
        }

        [Fact]
        public void AFactoryCopyLeavesTheStandardQualityPlansOut()
        {
            using (frmMain form = Window("", 1))
            {
                // After the factory switch, QP-6 stays and QP-7 is gone.
                Stand.Menu(form, "mnuFactory").PerformClick();
                string[] rows = Rows(form, "mnuQuoteNotes");
                Assert.Contains(rows, r => r.Contains("|QP-6|"));
                Assert.DoesNotContain(rows, r => r.Contains("|QP-7|"));
            }
        }

        [Fact]
        public void InspectionAndTestPlansListEachPlansOptionsForTheItemsItIsValidFor()
        {
            using (frmMain form = Window("", 1, 2, 3))
            {
                string[] rows = Rows(form, "mnuITP");
                // Rows are grouped under a label naming the plan and the tags it is valid for, and
                // the second field holds the option id, in the order shown.
                string planA = "ITP-A Standard - Valve ITP, valid for FV-101A,FV-101B , LC-201 ";
                Assert.Equal(new[] { "5", "20", "1001", "21", "28" }, rows.Where(r => r.StartsWith(planA + "|")).Select(r => r.Split('|')[1]));
                Assert.Equal(new[] { "1002", "20", "21", "28" }, rows.Where(r => r.StartsWith("ITP-B Special - Regulator ITP, valid for PCV-301 |")).Select(r => r.Split('|')[1]));
                // The first ITP option is the custom one, with its own requirement, category and
                // criteria.
                QSRC.typeITPOptions custom = form.m_qsrc.m_ITPOptions.Cast<QSRC.typeITPOptions>().First();
                Assert.Equal("Extra final check", custom.sRequirment);
                Assert.Equal("Inspection", custom.sCategory);
                Assert.Equal("Per spec", custom.sCritria);
            }
        }

        [Fact]
        public void AFactoryCopyOfAnItpInFrenchMarksNonStandardOptionsAndShowsProcedures()
        {
            using (frmMain form = Window("UPDATE CO SET CONTRACT_LANG_ID = 2;", 1))
            {
                Stand.Menu(form, "mnuFactory").PerformClick();
                // In the factory copy the first row carries a French text.
                Assert.Contains("|Chaque coulee|", Rows(form, "mnuITP")[0]);
                QSRC.typeITPOptions[] options = form.m_qsrc.m_ITPOptions.Cast<QSRC.typeITPOptions>().ToArray();
                Assert.Equal("Epreuve hydrostatique du corps", options[1].sRequirment);
                Assert.Equal("PR-HT[No visible leakage]", options[1].sCritria);
                // Non-standard options get a ** prefix whether translated or not, and the criteria
                // put the procedure code before the bracketed text.
                Assert.Equal("** Essai d'etancheite du siege", options[3].sRequirment);
                Assert.Equal("** Customer witness of shell test", options[2].sRequirment);
            }
        }

        [Fact]
        public void ItpSummaryGivesCommentsCriteriaOptionListsAndTheGaugeUnit()
        {
            using (frmMain form = Window("UPDATE CO SET CONTRACT_LANG_ID = 2;", 1))
            {
                ((ListView)form.Controls.Find("lvLines", true)[0]).Items[0].Selected = true;
                // A line is selected before the click; the first row holds plan A's comments and
                // the last the gauge pressure unit.
                string[] rows = Rows(form, "mnuITPSummary");
                Assert.StartsWith("ITP-A comments|Solreria réalise toutes ses épreuves hydrostatiques", rows[0]);
                Assert.EndsWith("œWitness notice 5 days", rows[0]);
                Assert.Equal(new[] { "EN 10204 3.1", "No visible leakage", "Class IV", "Per customer" },
                    rows.Where(r => r.StartsWith("ITP-A acceptance criteria|")).Select(r => r.Split('|')[1]));
                // Option 21 is listed as non-standard, and options 5 and 20 as standard with
                // inspection points.
                Assert.Contains("ITP-A non-standard options|21", rows);
                Assert.Contains("ITP-A standard options with inspection points|5,20", rows);
                Assert.Equal("Gauge pressure unit|bar g", rows.Last());
            }
        }

        [Theory]
        [InlineData(1, "Standard", false, 0)]
        [InlineData(3, "Special", true, 2)]
        public void SelectingALineLoadsItsFactoryQualityPlan(int line, string type, bool special, int specials)
        {
            using (frmMain form = Window("", line))
            {
                ((ListView)form.Controls.Find("lvLines", true)[0]).Items[line - 1].Selected = true;
                QSRC.FactoryQPlan plan = (QSRC.FactoryQPlan)Assert.Single(form.m_qsrc.m_FactoryQPlan);
                Assert.Equal(type, plan.sITP_Type);
                Assert.True(plan.bHydroTest);
                Assert.Equal("H", plan.sHydroTest_ORG1);
                Assert.True(plan.bPlugTest);
                Assert.Equal(special, plan.bSpecialFQP);
                Assert.Equal(specials, form.m_qsrc.m_fqp_special.Count);
                Assert.Contains(form.m_qsrc.m_QPImpact.Cast<QSRC.typeQPImpact>(), i => i.sQRequirment == "Hydrostatic shell test" && i.sGrp == "A");
            }
        }

        [Fact]
        public void QualityPlanTextsFallBackToEnglishWithoutATranslation()
        {
            QSRC q = LineDataTests.Load("1", 2);
            Assert.Equal("Peinture selon specification client", q.GetQPDesc(6));
            Assert.Equal("Peinture", q.GetQPCategory(6));
            // A French row exists for plan 6 but not for 7, so plan 7's description falls back to
            // English and its procedure is empty.
            Assert.True(q.CheckTranslation("QPLANS_LNG", "QUALITY_PLAN_ID", "6", "2"));
            Assert.False(q.CheckTranslation("QPLANS_LNG", "QUALITY_PLAN_ID", "7", "2"));
            Assert.Equal("Cleaning to customer standard", q.GetQPDesc(7));
            Assert.Equal("", q.GetQPFactoryProcedure(7));
        }
    }
}
