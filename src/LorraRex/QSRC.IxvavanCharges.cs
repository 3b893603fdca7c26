/*
 * Loads the priced charges of one order line from the database and turns them into ordered display
 * rows for three units. One query joins each charge group with its charges for the line, and each
 * row becomes a typeCOLineCharge in mooneypricing; that list and m_CurrentComponentPrices are both
 * cleared first. The method then looks up fixed charge descriptions for unit_no 1, 2 and 3 in
 * turn. For a group total and for each found charge with a price, it appends a typeComponentPrice
 * to m_CurrentComponentPrices, tagged with sort keys for category, component and sub-row. Callers
 * read the results from those two shared fields. Any exception goes to ExceptionHandler, and when
 * iAppMode is not 0 the process exits.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data;
using System.Linq.Expressions;

namespace LorraRex
{
    public partial class QSRC : System.ComponentModel.Component
    {
        /// <summary>
        /// Returns nothing, so its results reach callers only through mooneypricing and
        /// m_CurrentComponentPrices. m_vnxconn has to be open: ExecuteReader fails on a closed
        /// connection, and that failure lands in the catch below like any other error. Every unit
        /// follows one pattern: a group row with nSubSort 0 when the group list price is set, then
        /// up to four charge rows with nSubSort 1 to 4, first for the body and then for the
        /// accessories. The list therefore comes out ordered unit 1, 2, 3, with body before
        /// accessories within each unit.
        /// </summary>
        private void LoadIxvavanComponentCharges(string szline)
        {
            // Declared outside the try so that the finally block can still close the reader when
            // an exception is thrown while rows are being read.
            OleDbDataReader reader = null;
            try
            {
                // One record is filled and added over and over. A field that a branch does not set
                // keeps what the last branch wrote. Charge rows never set szListPrice or
                // szCNMultiplier, so they carry the values of the last group row filled before
                // them. nSort and szCateogory are set once per unit and stay on all of that unit's
                // rows.
                typeComponentPrice Rec = new typeComponentPrice();

                // The join pairs each charge group with its charges on the same line and unit.
                // Charges with list price 0 are dropped in SQL, so a group reached only through
                // such a charge never appears below. DISTINCT removes repeated joined rows.
                // Ordering by UNIT_NO then CHARGE_ID decides which row Find returns first when a
                // unit has two charges with the same description: the one with the lower
                // CHARGE_ID.
                string szSQL = "select DISTINCT CG.LINE_NO,  CG.UNIT_NO, CG.CHARGE_GROUP_ID, CG.CHARGE_GROUP_SEQ, CG.CHARGE_GROUP_DESC, CG.LIST_PRICE, CG.CN_FACTOR,";
                szSQL += "CG.GUIDELINE_PRICE, CG.DISCOUNT_PCT, CG.NET_PRICE, C.CHARGE_DESC,C.CHARGE_ID, C.LIST_PRICE FROM CO_LINE_CHARGE_GROUP AS CG ,CO_LINE_CHARGE AS C ";
                szSQL += "where CG.LINE_NO = ? AND CG.LINE_NO = C.LINE_NO AND  CG.UNIT_NO = C.UNIT_NO AND C.LIST_PRICE <> 0 AND CG.CHARGE_GROUP_ID = C.CHARGE_GROUP_ID Order by CG.UNIT_NO, C.CHARGE_ID";

                // OleDb binds "?" markers by position, not by name, so the single parameter added
                // below fills the one LINE_NO comparison in the WHERE clause.
                OleDbCommand command = new OleDbCommand(szSQL, m_vnxconn);
                int nLine;
                // A line such as "42" is bound as the integer 42 so it compares as a number. Text
                // that does not parse, such as "42A", is passed as the string itself and left to
                // the provider to compare against LINE_NO.
                if (int.TryParse(szline, out nLine))
                {
                    command.Parameters.AddWithValue("?", nLine);
                }
                else
                {
                    command.Parameters.AddWithValue("?", szline);
                }

                // Cleared before reading, so no rows or prices from a previously loaded line are
                // left when the query or a row fails.
                mooneypricing.Clear();
                m_CurrentComponentPrices.Clear();

                // Rows are read only after both lists are cleared, so if ExecuteReader throws, the
                // caller sees two empty lists rather than data from an earlier line.
                reader = command.ExecuteReader();

                typeCOLineCharge mrescgroup;
                while (reader.Read())
                {
                    // A fresh entry per row, so every item in mooneypricing holds its own column
                    // values.
                    mrescgroup = new typeCOLineCharge();
                    // Key columns go through text before parsing. A null database value turns into
                    // an empty string, and Convert.ToInt32 throws FormatException on it. That ends
                    // the whole load through the catch, leaving mooneypricing with only the rows
                    // read so far.
                    mrescgroup.line_no = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("LINE_NO")).ToString());
                    mrescgroup.unit_no = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("UNIT_NO")).ToString());
                    mrescgroup.charge_group_id = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("CHARGE_GROUP_ID")).ToString());
                    // Price and factor columns are kept as their text form. All later tests
                    // compare strings such as "0", "-1" and "0.0000", not numbers, and a null
                    // column becomes an empty string.
                    mrescgroup.charge_group_description = reader.GetValue(reader.GetOrdinal("CHARGE_GROUP_DESC")).ToString();
                    // The select list has two LIST_PRICE columns, so the group's and the charge's
                    // prices are fetched by their qualified names. The group price feeds the group
                    // rows below, and the charge price feeds the charge rows.
                    mrescgroup.charge_group_list_price = reader.GetValue(reader.GetOrdinal("CG.LIST_PRICE")).ToString();
                    mrescgroup.cn_factor = reader.GetValue(reader.GetOrdinal("CN_FACTOR")).ToString();
                    mrescgroup.guideline_price = reader.GetValue(reader.GetOrdinal("GUIDELINE_PRICE")).ToString();
                    mrescgroup.discount = reader.GetValue(reader.GetOrdinal("DISCOUNT_PCT")).ToString();
                    mrescgroup.charge_group_netprice = reader.GetValue(reader.GetOrdinal("NET_PRICE")).ToString();
                    mrescgroup.charge_description = reader.GetValue(reader.GetOrdinal("CHARGE_DESC")).ToString();
                    mrescgroup.charge_id = Convert.ToInt32(reader.GetValue(reader.GetOrdinal("CHARGE_ID")).ToString());
                    mrescgroup.charge_list_price = reader.GetValue(reader.GetOrdinal("C.LIST_PRICE")).ToString();

                    // mooneypricing keeps every row of the line for the Find lookups that follow,
                    // and it stays filled after the method returns.
                    mooneypricing.Add(mrescgroup);
                }
                // The reader is closed here, before the lookups, because everything below works
                // from mooneypricing alone.
                if (!reader.IsClosed)
                {
                    reader.Close();
                }
                command.Dispose();

                // commercial pricing items 0 = upstream valve, 1 = downstream valve, 2 = relief valve
                // upstream valve charges
                Rec.nSort = 0;
                // Unit 1 rows get category sort 0. Units 2 and 3 get 1 and 2 further down, which
                // keeps the three valves in that order when rows are sorted by nSort.
                Rec.szCateogory = "Upstream Valve";
                // The body group is reached only through unit 1's "Regulator Base Charge" row. If
                // that row is absent, for example because the query filtered out its zero price,
                // no Regulator Body rows are added, even when throttle, diaphragm or mounting
                // charges exist.
                typeCOLineCharge myunit = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Regulator Base Charge" && pr.unit_no == 1); });
                if (myunit.charge_group_description == "Regulator Body")
                {
                    // A group list price of "0" or empty leaves out the group total row, while the
                    // charge rows below can still be added under the same component.
                    if ((myunit.charge_group_list_price != "0") && (myunit.charge_group_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        // The price "-1" is shown as the text "CF". Any other value, such as
                        // "1250.0000", is copied unchanged.
                        if (myunit.charge_group_list_price == "-1")
                        {
                            Rec.szListPrice = "CF";
                        }
                        else
                        {
                            Rec.szListPrice = myunit.charge_group_list_price;
                        }
                        Rec.szSubComponentCharge = "";
                        // Only the exact text "0.0000" is shortened to "0". Values written
                        // differently, such as "0" or "0.00", pass through as they are, as does a
                        // real price such as "875.5000".
                        if (myunit.guideline_price == "0.0000")
                        {
                            Rec.szCNPrice = "0";
                        }
                        else
                        {
                            Rec.szCNPrice = myunit.guideline_price;
                        }
                        Rec.szDiscount = myunit.discount;
                        // The same exact-text rule applies to the net price. Here the text is kept
                        // as stored, without the two-place rounding used for unit 1's accessories.
                        if (myunit.charge_group_netprice == "0.0000")
                        {
                            Rec.szNet = "0";
                        }
                        else
                        {
                            Rec.szNet = myunit.charge_group_netprice;
                        }
                        Rec.szCNMultiplier = myunit.cn_factor;
                        // The group total row goes in with nSubSort 0, so it sorts ahead of the
                        // charge rows that share its component.
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // This entry is the same one found above, so it tests the charge price, not
                    // the group price. Charge rows leave szCNPrice and szDiscount empty and set
                    // szNet to "0", so only the group row carries those figures.
                    if ((myunit.charge_description == "Regulator Base Charge") && (myunit.charge_list_price != "0") && (myunit.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Regulator Base Charge";
                        if (myunit.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Each adder is looked up on its own. A missing or zero-priced one only skips
                    // its own row, and the next adders keep their fixed nSubSort values, so the
                    // gap stays.
                    myunit = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Throttle Plate Style Adder" && pr.unit_no == 1); });
                    if ((myunit.charge_description == "Throttle Plate Style Adder") && (myunit.charge_list_price != "0") && (myunit.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 2;
                        // The shown label is fixed text. It is not taken from charge_description,
                        // so changing one does not change the other.
                        Rec.szSubComponent = "(+) Throttle Plate Style Header";
                        if (myunit.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Diaphragm adder for unit 1, placed third among the body charges with
                    // nSubSort 3.
                    myunit = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Diaphragm Material Adder" && pr.unit_no == 1); });
                    if ((myunit.charge_description == "Diaphragm Material Adder") && (myunit.charge_list_price != "0") && (myunit.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Diaphragm Material Adder";
                        if (myunit.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Mounting charge for unit 1, the last body row with nSubSort 4. The same
                    // four-charge layout repeats for units 2 and 3.
                    myunit = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Mounting Charge" && pr.unit_no == 1); });
                    if ((myunit.charge_description == "Mounting Charge") && (myunit.charge_list_price != "0") && (myunit.charge_list_price != ""))
                    {
                       Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Mounting Charge";
                        if (myunit.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                }
                // Unit 1's accessories group is reached through its "Pilot Charge" row. This
                // lookup sits outside the body block, so accessories are added whether or not a
                // body group was found.
                myunit = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Pilot Charge" && pr.unit_no == 1); });
                if (myunit.charge_group_description == "Regulator Accessories")
                {
                    // The accessories group total takes component sort 1 so it follows all
                    // Regulator Body rows of the same unit.
                    if ((myunit.charge_group_list_price != "0") && (myunit.charge_group_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (myunit.charge_group_list_price == "-1")
                        {
                            Rec.szListPrice = "CF";
                        }
                        else
                        {
                            Rec.szListPrice = myunit.charge_group_list_price;
                        }
                        Rec.szSubComponentCharge = "";
                        if (myunit.guideline_price == "0.0000")
                        {
                            Rec.szCNPrice = "0";
                        }
                        else
                        {
                            Rec.szCNPrice = myunit.guideline_price;
                        }
                        Rec.szDiscount = myunit.discount;
                        if (myunit.charge_group_netprice == "0.0000")
                        {
                            Rec.szNet = "0";
                        }
                        else
                        {
                            // Only here is the net price rounded. The text is parsed as a double
                            // in the current culture, rounded to two places and written back, so
                            // "312.4567" becomes 312.46. A value that does not parse throws, which
                            // ends the load through the catch.
                            Rec.szNet = Math.Round(Convert.ToDouble(myunit.charge_group_netprice), 2).ToString();
                        }
                        Rec.szCNMultiplier = myunit.cn_factor;
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Unlike the other charge rows, this one does not test charge_description. The
                    // entry was found by "Pilot Charge", and its group description already matched
                    // above.
                    if ((myunit.charge_list_price != "0") && (myunit.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Pilot Charge";
                        if (myunit.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Pilot mounting for unit 1 is searched separately and takes nSubSort 2 among
                    // the accessory rows.
                    myunit = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Pilot Mounting Charge" && pr.unit_no == 1); });
                    if ((myunit.charge_description == "Pilot Mounting Charge") && (myunit.charge_list_price != "0") && (myunit.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Pilot Mounting Charge";
                        if (myunit.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // The description is matched in full, including the slash and spaces, so a
                    // stored text with different spacing is not found and its row is skipped.
                    myunit = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Restrictor / Inspirator Charge" && pr.unit_no == 1); });
                    if ((myunit.charge_description == "Restrictor / Inspirator Charge") && (myunit.charge_list_price != "0") && (myunit.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Restrictor / Inspirator Charge";
                        if (myunit.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Filter charge for unit 1, the last accessory row with nSubSort 4. After it,
                    // the record is switched to unit 2.
                    myunit = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Filter Charge" && pr.unit_no == 1); });
                    if ((myunit.charge_description == "Filter Charge") && (myunit.charge_list_price != "0") && (myunit.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Filter Charge";
                        if (myunit.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                // downstream valve charges
                Rec.nSort = 1;
                // Downstream rows repeat the unit 1 steps against unit_no 2 with category sort 1.
                // Because the same record is reused, the new category applies to every row added
                // from here on.
                Rec.szCateogory = "Downstream Valve";
                // If unit 2 has no "Regulator Base Charge" row, the whole downstream body block is
                // skipped, just as for unit 1.
                typeCOLineCharge myunit1 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Regulator Base Charge" && pr.unit_no == 2); });
                if (myunit1.charge_group_description == "Regulator Body")
                {
                    if ((myunit1.charge_group_list_price != "0") && (myunit1.charge_group_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (myunit1.charge_group_list_price == "-1")
                        {
                            Rec.szListPrice = "CF";
                        }
                        else
                        {
                            Rec.szListPrice = myunit1.charge_group_list_price;
                        }
                        Rec.szSubComponentCharge = "";
                        // A guideline price of exactly "0.0000" is shown as "0". Anything else,
                        // such as "640.0000", is kept as read.
                        if (myunit1.guideline_price == "0.0000")
                        {
                            Rec.szCNPrice = "0";
                        }
                        else
                        {
                            Rec.szCNPrice = myunit1.guideline_price;
                        }
                        Rec.szDiscount = myunit1.discount;
                        if (myunit1.charge_group_netprice == "0.0000")
                        {
                            Rec.szNet = "0";
                        }
                        else
                        {
                            // Unit 2's body net price is copied as text, without rounding.
                            Rec.szNet = myunit1.charge_group_netprice;
                        }
                        Rec.szCNMultiplier = myunit1.cn_factor;
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // The base charge row for unit 2 uses the charge's own list price, and "-1"
                    // turns into "CF" as before.
                    if ((myunit1.charge_description == "Regulator Base Charge") && (myunit1.charge_list_price != "0") && (myunit1.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Regulator Base Charge";
                        if (myunit1.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit1.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Adder lookups for unit 2 use the same descriptions and nSubSort values as
                    // unit 1, so rows of different units line up by sub-row when displayed.
                    myunit1 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Throttle Plate Style Adder" && pr.unit_no == 2); });
                    if ((myunit1.charge_description == "Throttle Plate Style Adder") && (myunit1.charge_list_price != "0") && (myunit1.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Throttle Plate Style Header";
                        if (myunit1.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit1.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Diaphragm adder for unit 2, nSubSort 3. A zero or empty price skips it.
                    myunit1 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Diaphragm Material Adder" && pr.unit_no == 2); });
                    if ((myunit1.charge_description == "Diaphragm Material Adder") && (myunit1.charge_list_price != "0") && (myunit1.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Diaphragm Material Adder";
                        if (myunit1.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit1.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Mounting charge for unit 2, the last body row.
                    myunit1 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Mounting Charge" && pr.unit_no == 2); });
                    if ((myunit1.charge_description == "Mounting Charge") && (myunit1.charge_list_price != "0") && (myunit1.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Mounting Charge";
                        if (myunit1.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit1.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                // Downstream accessories are found through unit 2's "Pilot Charge", outside the
                // body block, so they do not depend on a body group being present.
                myunit1 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Pilot Charge" && pr.unit_no == 2); });
                if (myunit1.charge_group_description == "Regulator Accessories")
                {
                    if ((myunit1.charge_group_list_price != "0") && (myunit1.charge_group_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (myunit1.charge_group_list_price == "-1")
                        {
                            Rec.szListPrice = "CF";
                        }
                        else
                        {
                            Rec.szListPrice = myunit1.charge_group_list_price;
                        }
                        Rec.szSubComponentCharge = "";
                        // Same exact "0.0000" test as the other group rows.
                        if (myunit1.guideline_price == "0.0000")
                        {
                            Rec.szCNPrice = "0";
                        }
                        else
                        {
                            Rec.szCNPrice = myunit1.guideline_price;
                        }
                        Rec.szDiscount = myunit1.discount;
                        if (myunit1.charge_group_netprice == "0.0000")
                        {
                            Rec.szNet = "0";
                        }
                        else
                        {
                            // Unit 2's accessory net price is copied as text, without the
                            // two-place rounding applied to unit 1.
                            Rec.szNet = myunit1.charge_group_netprice;
                        }
                        Rec.szCNMultiplier = myunit1.cn_factor;
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // The pilot charge row relies on the group match above instead of testing its
                    // description again.
                    if ((myunit1.charge_list_price != "0") && (myunit1.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Pilot Charge";
                        if (myunit1.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit1.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Pilot mounting for unit 2, nSubSort 2.
                    myunit1 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Pilot Mounting Charge" && pr.unit_no == 2); });
                    if ((myunit1.charge_description == "Pilot Mounting Charge") && (myunit1.charge_list_price != "0") && (myunit1.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Pilot Mounting Charge";
                        if (myunit1.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit1.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Restrictor / inspirator charge for unit 2, nSubSort 3.
                    myunit1 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Restrictor / Inspirator Charge" && pr.unit_no == 2); });
                    if ((myunit1.charge_description == "Restrictor / Inspirator Charge") && (myunit1.charge_list_price != "0") && (myunit1.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Restrictor / Inspirator Charge";
                        if (myunit1.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit1.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Filter charge for unit 2, the last downstream row.
                    myunit1 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Filter Charge" && pr.unit_no == 2); });
                    if ((myunit1.charge_description == "Filter Charge") && (myunit1.charge_list_price != "0") && (myunit1.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Filter Charge";
                        if (myunit1.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit1.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                // relief valve charges
                Rec.nSort = 2;
                // Relief valve rows come from unit_no 3 with category sort 2 and follow the same
                // steps as the two units before.
                Rec.szCateogory = "Relief Valve";
                // Unit 3's body group is again reached through its "Regulator Base Charge" row.
                // Without one, no relief body rows appear.
                typeCOLineCharge myunit2 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Regulator Base Charge" && pr.unit_no == 3); });
                if (myunit2.charge_group_description == "Regulator Body")
                {
                    // A group list price of "0" or empty omits only the group total row, not the
                    // charge rows that follow.
                    if ((myunit2.charge_group_list_price != "0") && (myunit2.charge_group_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (myunit2.charge_group_list_price == "-1")
                        {
                            Rec.szListPrice = "CF";
                        }
                        else
                        {
                            Rec.szListPrice = myunit2.charge_group_list_price;
                        }
                        Rec.szSubComponentCharge = "";
                        // Guideline "0.0000" becomes "0". Other text is copied unchanged.
                        if (myunit2.guideline_price == "0.0000")
                        {
                            Rec.szCNPrice = "0";
                        }
                        else
                        {
                            Rec.szCNPrice = myunit2.guideline_price;
                        }
                        Rec.szDiscount = myunit2.discount;
                        if (myunit2.charge_group_netprice == "0.0000")
                        {
                            Rec.szNet = "0";
                        }
                        else
                        {
                            // Net price copied as read, without rounding.
                            Rec.szNet = myunit2.charge_group_netprice;
                        }
                        Rec.szCNMultiplier = myunit2.cn_factor;
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Charge rows carry their figure in szSubComponentCharge and leave the price
                    // columns blank, with szNet set to "0".
                    if ((myunit2.charge_description == "Regulator Base Charge") && (myunit2.charge_list_price != "0") && (myunit2.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Regulator Base Charge";
                        if (myunit2.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit2.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Throttle adder for unit 3, nSubSort 2.
                    myunit2 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Throttle Plate Style Adder" && pr.unit_no == 3); });
                    if ((myunit2.charge_description == "Throttle Plate Style Adder") && (myunit2.charge_list_price != "0") && (myunit2.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Throttle Plate Style Header";
                        if (myunit2.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit2.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Diaphragm adder for unit 3, nSubSort 3.
                    myunit2 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Diaphragm Material Adder" && pr.unit_no == 3); });
                    if ((myunit2.charge_description == "Diaphragm Material Adder") && (myunit2.charge_list_price != "0") && (myunit2.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Diaphragm Material Adder";
                        if (myunit2.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit2.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Mounting charge for unit 3, nSubSort 4.
                    myunit2 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Mounting Charge" && pr.unit_no == 3); });
                    if ((myunit2.charge_description == "Mounting Charge") && (myunit2.charge_list_price != "0") && (myunit2.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Body";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Mounting Charge";
                        if (myunit2.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit2.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                // Relief accessories come through unit 3's "Pilot Charge", independent of the body
                // block above.
                myunit2 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Pilot Charge" && pr.unit_no == 3); });
                if (myunit2.charge_group_description == "Regulator Accessories")
                {
                    if ((myunit2.charge_group_list_price != "0") && (myunit2.charge_group_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (myunit2.charge_group_list_price == "-1")
                        {
                            Rec.szListPrice = "CF";
                        }
                        else
                        {
                            Rec.szListPrice = myunit2.charge_group_list_price;
                        }
                        Rec.szSubComponentCharge = "";
                        if (myunit2.guideline_price == "0.0000")
                        {
                            Rec.szCNPrice = "0";
                        }
                        else
                        {
                            Rec.szCNPrice = myunit2.guideline_price;
                        }
                        Rec.szDiscount = myunit2.discount;
                        if (myunit2.charge_group_netprice == "0.0000")
                        {
                            Rec.szNet = "0";
                        }
                        else
                        {
                            // Unit 3's accessory net price is kept as text, not rounded.
                            Rec.szNet = myunit2.charge_group_netprice;
                        }
                        Rec.szCNMultiplier = myunit2.cn_factor;
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Pilot charge row for unit 3. Its description is not tested again, since the
                    // group match above already used this entry.
                    if ((myunit2.charge_list_price != "0") && (myunit2.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Pilot Charge";
                        if (myunit2.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit2.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Pilot mounting for unit 3, nSubSort 2.
                    myunit2 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Pilot Mounting Charge" && pr.unit_no == 3); });
                    if ((myunit2.charge_description == "Pilot Mounting Charge") && (myunit2.charge_list_price != "0") && (myunit2.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Pilot Mounting Charge";
                        if (myunit2.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit2.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Restrictor / inspirator charge for unit 3, nSubSort 3.
                    myunit2 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Restrictor / Inspirator Charge" && pr.unit_no == 3); });
                    if ((myunit2.charge_description == "Restrictor / Inspirator Charge") && (myunit2.charge_list_price != "0") && (myunit2.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Restrictor / Inspirator Charge";
                        if (myunit2.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit2.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Last lookup. Each unit can give at most 5 body rows and 5 accessory rows, so
                    // m_CurrentComponentPrices holds at most 30 entries after a full run.
                    myunit2 = mooneypricing.Find(delegate(typeCOLineCharge pr) { return (pr.charge_description == "Filter Charge" && pr.unit_no == 3); });
                    if ((myunit2.charge_description == "Filter Charge") && (myunit2.charge_list_price != "0") && (myunit2.charge_list_price != ""))
                    {
                        Rec.szComponent = "Regulator Accessories";
                        Rec.nComponentSort = 1;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Filter Charge";
                        if (myunit2.charge_list_price == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = myunit2.charge_list_price;
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }

            }
            catch (Exception ex)
            {
                // Both lists were cleared at the start, so after a failure they may hold only part
                // of the line's rows.
                if (iAppMode == 0) // If running local
                {
                    // In iAppMode 0 the exception is passed to ExceptionHandler.HandleException,
                    // and the method then returns normally.
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadIxvavanComponentCharges", "QSRC");
                }
                else // Running in web mode
                {
                    // In any other mode, the message is logged with sVNXFile and sPrintStartTime,
                    // and the process ends with exit code 7. Environment.Exit called from a catch
                    // block does not run the finally block below.
                    ExceptionHandler.WriteLog(ex.Message, "LoadIxvavanComponentCharges", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            finally
            {
                // Closes the reader when an exception left it open. On the normal path it was
                // already closed before the lookups.
                if (reader != null) reader.Close();
            }
        }
    }
}
