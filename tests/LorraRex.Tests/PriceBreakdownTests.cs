/*
 * Loads single quote lines through LineDataTests.Load and compares the price rows LoadLine builds,
 * each flattened by Rows into eight pipe-joined fields. Head rows carry the CN price, discount
 * percent and net. Rows marked (+) repeat the list price of their head and add a charge, which may
 * be the text CF, with an empty discount and net 0. The discount templates are also opened from
 * the main window.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorraRex.Tests
{
    /// <summary>The price breakdown LoadLine builds for each product, and the discount templates.</summary>
    public class PriceBreakdownTests
    {
        /// <summary>A factory note without a list price on lines 1 and 3: it is left out of the breakdown.</summary>
        private const string UnpricedNote = "INSERT INTO FACTORY_NOTES VALUES (3, 2, 'UN-2', 'Site handover', 'By the site team', NULL);"
            + "INSERT INTO CO_LINE_FN VALUES (1, 3, 'UN-2'), (3, 3, 'UN-2');";

        /// <summary>Each row as "category|component|subcomponent|list|charge|CN|discount|net".</summary>
        private static string[] Rows(QSRC q)
        {
            // The field order here matches the pipe layout of every expected row.
            return q.m_CurrentComponentPrices.Cast<QSRC.typeComponentPrice>().Select(p => string.Join("|", p.szCateogory,
                p.szComponent, p.szSubComponent, p.szListPrice, p.szSubComponentCharge, p.szCNPrice, p.szDiscount, p.szNet)).ToArray();
        }

        [Fact]
        public void ControlValve()
        {
            // The head's 1400 less 10 percent gives 1260; UN-2 has no list price and is left out,
            // UN-1 is priced at 125.5 with no discount, and the accessory's 500 less 20 percent
            // gives 400.
            Assert.Equal(new[]
            {
                "Valve Configuration|Body S/A - [GX-21]||2000||1400|10|1260",
                "Valve Configuration|Body S/A|(+) Valve Base Charge|2000|150|||0",
                "Valve Configuration|Body S/A|(+) Undersized Ends Adder|2000|CF|||0",
                "Factory Notes|UN-1-Customer tagging||||125.5|0|125.5",
                "User Accessories|Filter regulator|(+) Accessory 1| ||500|20|400",
                "Net Adders|Tagging|| ||75|0|75",
            }, Rows(LineDataTests.Load("1", 1, UnpricedNote)));
        }

        [Fact]
        public void ControlValveOfTheBelnetorGroupListsOnlyItsBodyCharges()
        {
            QSRC q = LineDataTests.Load("1", 1, "UPDATE CONFIG SET PARAMVALUE = 'Belnetor 5000' WHERE PARAMNAME = 'Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup';");
            // Under this group only two rows have nSort 0, both for the body.
            Assert.Equal(new[] { "Body S/A - [GX-21]", "Body S/A" }, q.m_CurrentComponentPrices.Cast<QSRC.typeComponentPrice>().Where(p => p.nSort == 0).Select(p => p.szComponent));
        }

        [Fact]
        public void Level()
        {
            // Each component is discounted on its own: 720 less 10 percent is 648, and
            // Compliance's 80 less 5 percent is 76.
            Assert.Equal(new[]
            {
                "Level Configuration|Base S/A - [LV-300]||900||720|10|648",
                "Level Configuration|Instrument||400||320|10|288",
                "Level Configuration|Protection||300||240|10|216",
                "Level Configuration|Compliance||100||80|5|76",
                "Level Configuration|Compliance|(+)Compliance Adder|100|CF|||0",
            }, Rows(LineDataTests.Load("2")));
        }

        [Fact]
        public void RegulatorWithADiscountedFactoryNote()
        {
            // A 10 percent factory-note discount turns UN-1's 125.5 into 112.95, UN-2 stays out,
            // and SYS01 adds no row.
            QSRC q = LineDataTests.Load("3", 1, UnpricedNote + "INSERT INTO CO_LINE_FN VALUES (3, 2, 'UN-1'), (3, 1, 'SYS01');"
                + "INSERT INTO CONFIG (LINE, PARAMTAG, PARAMNAME, PARAMVALUE, DECI1, INTE2) VALUES (3, 0, 'Pricing.fFNDiscount', '10', 0, 0);");
            Assert.Equal(new[]
            {
                "Valve Configuration|Body S/A - [RG-10]||1200||960|15|816",
                "Valve Configuration|Positioner|(+) Compliance Adder|1200|CF|||0",
                "Factory Notes|UN-1-Customer tagging||||125.5|10|112.95",
            }, Rows(q));
        }

        [Fact]
        public void AccessoryItem()
        {
            // An accessory item has no category, so each row starts with an empty field.
            Assert.Equal(new[]
            {
                "|Actuation - [Model:DA-200 Size:2]||700||560|10|504",
                "|Actuation|(+) Base Charge|700|120|||0",
            }, Rows(LineDataTests.Load("4")));
        }

        [Fact]
        public void RegulatorStationFromItsChargeGroups()
        {
            QSRC q = LineDataTests.Load("5");
            // Categories come from the charge groups, and list prices such as 0.0000 or CF are
            // kept as text.
            Assert.Equal(new[]
            {
                "Upstream Valve|Regulator Body||1500||1200|10|1080",
                "Upstream Valve|Regulator Body|(+) Regulator Base Charge|1500|1500|||0",
                "Upstream Valve|Regulator Body|(+) Throttle Plate Style Header|1500|CF|||0",
                "Upstream Valve|Regulator Accessories||0.0000||0|0|0",
                "Upstream Valve|Regulator Accessories|(+) Pilot Charge|0.0000|250|||0",
                "Downstream Valve|Regulator Body||CF||0|0|0",
                "Downstream Valve|Regulator Body|(+) Regulator Base Charge|CF|900|||0",
            }, Rows(q));
            // mooneypricing keeps the group and charge ids behind each charge.
            QSRC.typeCOLineCharge pilot = q.mooneypricing.Single(c => c.charge_description == "Pilot Charge");
            Assert.Equal(2, pilot.charge_group_id);
            Assert.Equal(21, pilot.charge_id);
        }

        [Fact]
        public void DiscountTemplatesListTheActiveTemplatesDetails()
        {
            Stand.Master();
            Stand.Preferences();
            using (frmMain form = new frmMain(new[] { Stand.Quote() }))
            {
                form.Show();
                Stand.Menu(form, "mnuDiscounts").PerformClick();
                // Two template details are listed, Globe then Piston, and lvData shows one row for
                // each.
                QSRC.typeDiscountComponent[] discounts = form.m_qsrc.m_DiscountComponents.Cast<QSRC.typeDiscountComponent>().ToArray();
                Assert.Equal(new[] { "Globe", "Piston" }, discounts.Select(d => d.szTFilterValue));
                Assert.Equal(12.5, discounts[0].fTDiscountPercent);
                Assert.Equal(2, ((ListView)form.Controls.Find("lvData", true)[0]).Items.Count);
            }
        }
    }
}
