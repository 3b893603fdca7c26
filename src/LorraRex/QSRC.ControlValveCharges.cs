/*
 * Rebuilds the shared list m_CurrentComponentPrices with one price row per quoted part, reading
 * amounts and labels from named parameters through GetParmValue and GetParmValuef. One
 * typeComponentPrice variable, Rec, is filled field by field and passed to Add for each row, so a
 * field a block leaves unassigned keeps what an earlier block set. Rows carry nSort for the
 * category (0 valve configuration, 3 user accessories, 4 net adders) and nComponentSort and
 * nSubSort for group and position. A "Belnetor" valve group selects alternate row sets for body,
 * trim, actuation and positioner and switches some accessory groups on or off. Any exception stops
 * the build.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LorraRex
{
    public partial class QSRC : System.ComponentModel.Component
    {
        /// <summary>
        /// szline is used only once, near the end, where it is handed with the list to
        /// LoadItemFactoryNotePricesExcel after the last valve-configuration row. Every other value
        /// is looked up by parameter key. Nothing is returned. The result is the content of
        /// m_CurrentComponentPrices when the call ends, so callers read that field afterwards. The
        /// rows are added in the order the blocks appear here, while the sort keys each row carries
        /// are a separate matter.
        /// </summary>
        public void LoadCvComponentCharges (string szline)
        {
            // One try wraps the whole build, so an exception from any lookup or conversion skips
            // every block after it. Rows added before the failure stay in the list, because the
            // catch below does not clear it. In iAppMode 0 the method then returns normally, so a
            // caller can receive a list that stops partway, for example after the trim rows with
            // no packing or accessory rows.
            try
            {
               
                // Rec is the only record variable in the method and is reused for every row. Each
                // block assigns just the fields it cares about before calling Add. No adder block
                // assigns szListPrice or szCNMultiplier, so when an adder row is added those two
                // fields still hold the values from the most recent base-price block that ran, or
                // Rec's starting values if none has run yet.
                typeComponentPrice Rec;																

		        // Rec is created once here, not once per row. Until a base-price block runs, the
		        // fields that adder blocks skip hold whatever new typeComponentPrice() left in
		        // them. An adder that fires before any base row in this call therefore carries
		        // those starting values for list price and multiplier.
		        Rec = new typeComponentPrice();
                // Clear runs before the first Add, so a second call replaces the earlier rows
                // instead of appending to them. If this call then fails early, the list holds only
                // the rows this call managed to add, not the rows from any earlier call.
                m_CurrentComponentPrices.Clear();
		        // nSort 0 and the category text on the next line are not reassigned until after
		        // LoadItemFactoryNotePricesExcel. Every row from the body group through the ITP
		        // row therefore carries nSort 0 and "Valve Configuration", whichever branch or
		        // group produced it.
		        Rec.nSort = 0;
		        Rec.szCateogory = "Valve Configuration";
                
              
                // string.Contains(string) is an ordinal, case-sensitive substring test, so only
                // the exact casing "Belnetor" somewhere in the group text selects this branch. A
                // group text such as "BELNETOR-X" goes to the else branch. The same parameter is
                // read and tested again before trim, actuation, positioner, positioner airset,
                // directional valves and pneumatic accessories. Nothing caches the answer, so each
                // section takes its own reading.
                if (GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup").Contains("Belnetor"))
                {

                    ////  Body Price

                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice") != "") {
                        // This row is reached only when fBODListPrice is neither "0" nor the empty
                        // string. The test compares text, not numbers, so a stored "0.0" or "0.00"
                        // is not equal to "0" and still produces a row. A stored "-1" also passes
                        // and is shown as "CF" below. For example "1250" gives a row with list
                        // price "1250", and "" gives no row.
                        Rec.szComponent = "Body S/A";
                        Rec.szComponent = Rec.szComponent + " - [";
                        // The three-argument GetParmValue receives the sModelNum key, the
                        // svsModelNum key and m_bFactory, and returns the text placed between the
                        // brackets. With model text X the finished label is "Body S/A - [X]". The
                        // body adder rows below use the plain "Body S/A" without this suffix.
                        Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sModelNum", "Parameters.Sizing.ValveActuator.ValveSelection.svsModelNum", m_bFactory);
                        Rec.szComponent = Rec.szComponent + "]";
                        // nComponentSort 0 is the body group's key, the lowest among the
                        // valve-configuration groups. nSubSort 0 marks this as the group's base
                        // row. The body adders that follow use nSubSort 1 upward, so within group
                        // 0 the keys put the base row ahead of every adder.
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 0;
                        // Base rows keep szSubComponent and szSubComponentCharge empty and put
                        // their amounts in szListPrice, szCNPrice, szDiscount and szNet. Adder
                        // rows do the opposite: they fill szSubComponent and szSubComponentCharge
                        // and blank or zero the other amount fields.
                        Rec.szSubComponent = "";
                        // Only the exact text "-1" turns into "CF". Consumer net, discount and
                        // final price are still read from their own keys in that case. A CF body
                        // row can therefore show numbers, or empty text, in the other columns
                        // beside its CF list price.
                        if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice") == "-1"){
                            Rec.szListPrice = "CF";
                        }else {
                            // Any text other than "-1" that passed the test above is copied
                            // exactly as stored. That includes other negative values and
                            // non-numeric text; nothing here checks that the list price is a
                            // number.
                            Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        // Consumer net and final price go through GetParmValuef and ToString, so
                        // their text is the ToString form of the converted value rather than the
                        // stored text. Discount and list price are copied as stored. The same
                        // stored figure can therefore appear in two different text forms on one
                        // row.
                        Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fBODConsumerNet").ToString();
                        // The discount is the raw text from GetParmValue, not converted. Because
                        // the test above looks only at the list price, a row can be written while
                        // its discount key is empty, in which case the discount column stays
                        // empty.
                        Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODDiscount");
                        Rec.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fBODFinalPrice").ToString();
                        // The multiplier key sits under Parameters.Pricing.Base, not under
                        // SubAssemblies with the other four body keys. No adder block sets
                        // szCNMultiplier, so every body adder row that follows carries this body
                        // multiplier.
                        Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fBODMultiplier").ToString();
                        // Add is the last step of each block, and every field the row needs must
                        // be set before it. A field assigned after Add would only take effect on
                        // the next row built from Rec.
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Adder tests have the same shape as base tests: the text must differ from
                    // both "0" and "". No base row is required first. With fBODListPrice at "0"
                    // this adder still appears, and its label carries no model suffix because the
                    // suffix is only built in the base block.
                    if (GetParmValue("Pricing.fBasePriceCharge") != "0" && GetParmValue("Pricing.fBasePriceCharge") != "")  {
                        // Base and adder rows share nComponentSort 0, but their group text
                        // differs: "Body S/A - [model]" on the base row and plain "Body S/A" here.
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Valve Base Charge";
                        // A charge of exactly "-1" shows as "CF" in the charge column. Any other
                        // text that passed the test above is copied unchanged, so "350" shows as
                        // "350".
                        if (GetParmValue("Pricing.fBasePriceCharge") == "-1") {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fBasePriceCharge");
                        }
                        // Adder rows blank consumer net and discount and set szNet to the text
                        // "0", so the amount appears only in szSubComponentCharge. szListPrice is
                        // not assigned. If the base row above ran, this row still carries the body
                        // list price; otherwise it carries Rec's starting value.
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        // szNet is the text "0" on every adder row, not an empty string.
                        Rec.szNet = "0";
                        // When the body base row was skipped and this is the first Add of the
                        // call, the row carries Rec's starting szListPrice and szCNMultiplier,
                        // since no block has assigned either field yet.
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////-----------Oversized Ends ------------
                    if (GetParmValue("Pricing.fOversizeEndCharge") != "0" && GetParmValue("Pricing.fOversizeEndCharge") != "") {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        // The Belnetor body group stops at nSubSort 2. Undersized ends and the
                        // other body adders exist only in the else branch. Their parameters are
                        // never read for a Belnetor group, even when they hold nonzero values.
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Oversized Ends Adder";
                        if (GetParmValue("Pricing.fOversizeEndCharge") == "-1") {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fOversizeEndCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                }
                else
                {
                    ////  Body Price
                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice") != "") {
                        // The non-Belnetor base row is built exactly like the Belnetor one, from
                        // the same keys with the same label. The two branches differ only in the
                        // adders that follow, which here run from nSubSort 1 through 15.
                        Rec.szComponent = "Body S/A";
                        Rec.szComponent = Rec.szComponent + " - [";
                        Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sModelNum", "Parameters.Sizing.ValveActuator.ValveSelection.svsModelNum", m_bFactory);
                        Rec.szComponent = Rec.szComponent + "]";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice") == "-1"){
                            Rec.szListPrice = "CF";
                        }else {
                            Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fBODConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODDiscount");
                        Rec.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fBODFinalPrice").ToString();
                        Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fBODMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Valve base charge and oversized ends keep nSubSort 1 and 2 in both branches
                    // and read the same keys. Their position relative to the base row therefore
                    // does not depend on the valve group.
                    if (GetParmValue("Pricing.fBasePriceCharge") != "0" && GetParmValue("Pricing.fBasePriceCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Valve Base Charge";
                        if (GetParmValue("Pricing.fBasePriceCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fBasePriceCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////-----------Oversized Ends ------------
                    if (GetParmValue("Pricing.fOversizeEndCharge") != "0" && GetParmValue("Pricing.fOversizeEndCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Oversized Ends Adder";
                        if (GetParmValue("Pricing.fOversizeEndCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fOversizeEndCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////-----------Undersized Ends ------------
                    if (GetParmValue("Pricing.fUndersizeEndCharge") != "0" && GetParmValue("Pricing.fUndersizeEndCharge") != "")
                    {
                        // Undersized ends take nSubSort 3. From here each body adder block gets
                        // the next whole number, up to 15, one per block. A block inserted in the
                        // middle needs a number that does not collide with its neighbours, or its
                        // order against them is left to whatever sorts the list.
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Undersized Ends Adder";
                        // Each adder block reads its key up to four times: once in each half of
                        // the test, once for the "-1" check and once for the copy. Each call does
                        // its own lookup, and nothing here keeps the first result.
                        if (GetParmValue("Pricing.fUndersizeEndCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fUndersizeEndCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////-----------Flange Profiles ------------
                    if (GetParmValue("Pricing.fFlangeFinishCharge") != "0" && GetParmValue("Pricing.fFlangeFinishCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        // Flange profile sorts at nSubSort 4 and reads fFlangeFinishCharge. The
                        // key says flange finish while the label shown says flange profile, so a
                        // search for one name will not find the other.
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Flange Profile Adder";
                        if (GetParmValue("Pricing.fFlangeFinishCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            // Prefixing "" leaves the text as it is. In C#, concatenating "" with
                            // null gives "", so this assignment cannot store null. The other adder
                            // blocks assign GetParmValue's result directly.
                            Rec.szSubComponentCharge = "" + GetParmValue("Pricing.fFlangeFinishCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////-----------Bodybolt Material------------
                    if (GetParmValue("Pricing.fBodyBoltingCharge") != "0" && GetParmValue("Pricing.fBodyBoltingCharge") != "")
                    {
                        // Body bolting (nSubSort 5, fBodyBoltingCharge) and line bolting (nSubSort
                        // 6, fLineBoltingKitCharge) are tested separately, so either row can
                        // appear without the other.
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 5;
                        Rec.szSubComponent = "(+) Body Bolting Material Adder";
                        if (GetParmValue("Pricing.fBodyBoltingCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fBodyBoltingCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Line bolting reads fLineBoltingKitCharge. Its key names a kit, while the
                    // label shown calls it a line bolting material adder.
                    if (GetParmValue("Pricing.fLineBoltingKitCharge") != "0" && GetParmValue("Pricing.fLineBoltingKitCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 6;
                        Rec.szSubComponent = "(+) Line Bolting Material Adder";
                        if (GetParmValue("Pricing.fLineBoltingKitCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fLineBoltingKitCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////------------Multi Stage -------------
                    if (GetParmValue("Pricing.fMultistageCharge") != "0" && GetParmValue("Pricing.fMultistageCharge") != "")
                    {
                        // Multi-stage begins a run of body adders: multi-stage, steam jacket, bore
                        // liner, drain plug, special ends, lifting lug, protection, outlet flange
                        // and oversized inlet. They take nSubSort 7 through 15 in that order.
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 7;
                        Rec.szSubComponent = "(+) Multi-Stage Adder";
                        if (GetParmValue("Pricing.fMultistageCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fMultistageCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Steam jacket sorts at nSubSort 8 and reads fSteamJacketCharge. As with every
                    // adder, a key that reads as "" or "0" simply produces no row.
                    if (GetParmValue("Pricing.fSteamJacketCharge") != "0" && GetParmValue("Pricing.fSteamJacketCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 8;
                        Rec.szSubComponent = "(+) Steam Jacket Adder";
                        if (GetParmValue("Pricing.fSteamJacketCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fSteamJacketCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Bore liner (nSubSort 9) reads fBoreLinerCharge. Its label names a material
                    // adder, but the block treats the value like any other charge: it is copied as
                    // text, or shown as "CF" for "-1".
                    if (GetParmValue("Pricing.fBoreLinerCharge") != "0" && GetParmValue("Pricing.fBoreLinerCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 9;
                        Rec.szSubComponent = "(+) Bore Liner Material Adder";
                        if (GetParmValue("Pricing.fBoreLinerCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fBoreLinerCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Drain plug sorts at nSubSort 10 from fDrainPlugCharge. These numbers only
                    // order rows inside the body group; they play no part in any amount.
                    if (GetParmValue("Pricing.fDrainPlugCharge") != "0" && GetParmValue("Pricing.fDrainPlugCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 10;
                        Rec.szSubComponent = "(+) Drain Plug Adder";
                        if (GetParmValue("Pricing.fDrainPlugCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fDrainPlugCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Special ends reads fEndTypeCharge at nSubSort 11. It is a separate key from
                    // fOversizeEndCharge and fUndersizeEndCharge, so a quote can show all three
                    // end adders at once.
                    if (GetParmValue("Pricing.fEndTypeCharge") != "0" && GetParmValue("Pricing.fEndTypeCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 11;
                        Rec.szSubComponent = "(+) Special Ends Adder";
                        if (GetParmValue("Pricing.fEndTypeCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fEndTypeCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Lifting lug sits at nSubSort 12 with key fLiftingLugCharge. As on every
                    // adder row, szDiscount is blanked, so no adder row ever shows a discount of
                    // its own.
                    if (GetParmValue("Pricing.fLiftingLugCharge") != "0" && GetParmValue("Pricing.fLiftingLugCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 12;
                        Rec.szSubComponent = "(+)Lifting Lug Adder";
                        if (GetParmValue("Pricing.fLiftingLugCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fLiftingLugCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Valve protection (nSubSort 13, fProtectionCharge) stays in the body group.
                    // The stem protection row in the trim section uses the separate group text
                    // "Protection".
                    if (GetParmValue("Pricing.fProtectionCharge") != "0" && GetParmValue("Pricing.fProtectionCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 13;
                        Rec.szSubComponent = "(+) Valve Protection Adder";
                        if (GetParmValue("Pricing.fProtectionCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fProtectionCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Outlet flange (nSubSort 14) and oversized inlet (15) close the non-Belnetor
                    // body adders. Both labels say "charge" rather than "adder", but the rows are
                    // built the same way.
                    if (GetParmValue("Pricing.fOutletFlangeCharge") != "0" && GetParmValue("Pricing.fOutletFlangeCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 14;
                        Rec.szSubComponent = "(+) Outlet Flange Charge";
                        if (GetParmValue("Pricing.fOutletFlangeCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fOutletFlangeCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fOversizedInletCharge") != "0" && GetParmValue("Pricing.fOversizedInletCharge") != "")
                    {
                        Rec.szComponent = "Body S/A";
                        Rec.nComponentSort = 0;
                        Rec.nSubSort = 15;
                        Rec.szSubComponent = "(+) Oversized Inlet Charge";
                        if (GetParmValue("Pricing.fOversizedInletCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fOversizedInletCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        // After the last body block, Rec holds the body multiplier and list price,
                        // or older values if the body base row did not run. The bonnet adders
                        // below inherit those values whenever the bonnet base row is skipped.
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }

                ////Bonnet Price*****************************************************
                if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBONListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBONListPrice") != "") {
                    // Bonnet rows are built for every valve group. Only body, trim, actuation and
                    // positioner, plus a few accessory groups, depend on the Belnetor test.
                    Rec.szComponent = "Bonnet";
                    Rec.szComponent = Rec.szComponent + " - [";
                    // The bracket text comes from sBonnetType or svsBonnetType through the same
                    // three-argument lookup with m_bFactory. Bonnet type text T, for example,
                    // gives "Bonnet - [T]".
                    Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sBonnetType", "Parameters.Sizing.ValveActuator.ValveSelection.svsBonnetType", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    // nComponentSort 1 gives the bonnet group the key right after the body group.
                    // Its adders take nSubSort 1 to 4.
                    Rec.nComponentSort = 1;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    // As with the body, only the list price is tested for "-1". The bonnet
                    // consumer net, discount and final price are read from their fBON keys
                    // whatever the list price holds.
                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBONListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBONListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fBONConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBONDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fBONFinalPrice").ToString();
                    // From here, the bonnet adders and every later adder row carry the bonnet
                    // multiplier, until another base row assigns szCNMultiplier again.
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fBONMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Bonnet extension, bellows, bearing and lubricator adders each test their own
                // key. With the bonnet base row skipped they still appear, labelled "Bonnet" and
                // keyed to group 1.
                if (GetParmValue("Pricing.fBonnetCharge") != "0" && GetParmValue("Pricing.fBonnetCharge") != "")
                {
                    Rec.szComponent = "Bonnet";
                    Rec.nComponentSort = 1;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Bonnet Extension Adder";
                    if (GetParmValue("Pricing.fBonnetCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fBonnetCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fBellowsCharge") != "0" && GetParmValue("Pricing.fBellowsCharge") != "")
                {
                    Rec.szComponent = "Bonnet";
                    Rec.nComponentSort = 1;
                    // Bellows uses nSubSort 2 and the key fBellowsCharge. The group text is plain
                    // "Bonnet", which differs from the base row's "Bonnet - [type]".
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Bellows Adder";
                    if (GetParmValue("Pricing.fBellowsCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fBellowsCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                // The guide bushing and bearing material adder is a single key, fBearingCharge,
                // giving a single row at nSubSort 3.
                if (GetParmValue("Pricing.fBearingCharge") != "0" && GetParmValue("Pricing.fBearingCharge") != "")
                {
                    Rec.szComponent = "Bonnet";
                    Rec.nComponentSort = 1;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Guide Bushing / Bearing Material Adder";
                    if (GetParmValue("Pricing.fBearingCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fBearingCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Lubricator closes the bonnet group at nSubSort 4. None of the bonnet adders
                // depends on the valve group.
                if (GetParmValue("Pricing.fLubricatorCharge") != "0" && GetParmValue("Pricing.fLubricatorCharge") != "")
                {
                    Rec.szComponent = "Bonnet";
                    Rec.nComponentSort = 1;
                    Rec.nSubSort = 4;
                    Rec.szSubComponent = "(+) Lubricator Adder";
                    if (GetParmValue("Pricing.fLubricatorCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fLubricatorCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                ///Trim Price******************************************************
                if (GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup").Contains("Belnetor"))
                {
                    // The trim section repeats the Belnetor test. In this branch trim has a base
                    // row and three adders, trim type, trim material and seat ring type, at
                    // nSubSort 1 to 3.
                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice") != "") {
                        Rec.szComponent = "Trim";
                        Rec.szComponent = Rec.szComponent + " - [";
                        // The bracket text comes from sTrimType or svsTrimType via the
                        // three-argument lookup, so trim type T gives "Trim - [T]".
                        Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sTrimType", "Parameters.Sizing.ValveActuator.ValveSelection.svsTrimType", m_bFactory);
                        Rec.szComponent = Rec.szComponent + "]";
                        // nComponentSort 2 gives trim the key after bonnet. Both branches build
                        // the same base row; only the adders differ.
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice") == "-1"){
                            Rec.szListPrice = "CF";
                        }else {
                            Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fTRMConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMDiscount");
                        Rec.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fTRMFinalPrice").ToString();
                        // Trim rows take their multiplier from fTRMMultiplier. Trim adders, and
                        // any later adders, keep that value until the packing base row runs.
                        Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTRMMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fTrimPriceCharge") != "0" && GetParmValue("Pricing.fTrimPriceCharge") != "")
                    {

                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Trim Type Adder";
                        if (GetParmValue("Pricing.fTrimPriceCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fTrimPriceCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // In this branch trim material sits at nSubSort 2. In the other branch the
                    // same key, fTrimMaterialCharge, sorts at 3, because a stroke-dependent trim
                    // type adder comes before it there.
                    if (GetParmValue("Pricing.fTrimMaterialCharge") != "0" && GetParmValue("Pricing.fTrimMaterialCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Trim Material Adder";
                        if (GetParmValue("Pricing.fTrimMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fTrimMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // fSeatRingTypeCharge is read only for a Belnetor group. The other branch has
                    // a seat ring material adder instead and never looks at this key.
                    if (GetParmValue("Pricing.fSeatRingTypeCharge") != "0" && GetParmValue("Pricing.fSeatRingTypeCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Seat Ring Type Adder";
                        if (GetParmValue("Pricing.fSeatRingTypeCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fSeatRingTypeCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                else
                {
                    // Non-Belnetor trim has the same base row, followed by up to sixteen adder
                    // rows in group 2 and one row filed under the separate group text
                    // "Protection".
                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice") != "") {
                        Rec.szComponent = "Trim";
                        Rec.szComponent = Rec.szComponent + " - [";
                        Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sTrimType", "Parameters.Sizing.ValveActuator.ValveSelection.svsTrimType", m_bFactory);
                        Rec.szComponent = Rec.szComponent + "]";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice") == "-1"){
                            Rec.szListPrice = "CF";
                        }else {
                            Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fTRMConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMDiscount");
                        Rec.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fTRMFinalPrice").ToString();
                        Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTRMMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // The trim type adder keeps nSubSort 1 in both branches and reads the same
                    // key, fTrimPriceCharge.
                    if (GetParmValue("Pricing.fTrimPriceCharge") != "0" && GetParmValue("Pricing.fTrimPriceCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Trim Type Adder";
                        if (GetParmValue("Pricing.fTrimPriceCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fTrimPriceCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // The stroke-dependent trim type adder reads fTrimTypeTravelCharge at nSubSort
                    // 2. It is independent of fTrimPriceCharge, so both trim type rows can appear
                    // together.
                    if (GetParmValue("Pricing.fTrimTypeTravelCharge") != "0" && GetParmValue("Pricing.fTrimTypeTravelCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Trim Type Adder (with stroke)";
                        if (GetParmValue("Pricing.fTrimTypeTravelCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fTrimTypeTravelCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // This is the same key as the Belnetor branch's trim material row, one place
                    // later at nSubSort 3.
                    if (GetParmValue("Pricing.fTrimMaterialCharge") != "0" && GetParmValue("Pricing.fTrimMaterialCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Trim Material Adder";
                        if (GetParmValue("Pricing.fTrimMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fTrimMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Plug material (nSubSort 4, fPlugMaterialCharge) and its stroke-dependent
                    // variant (nSubSort 5, fPlugMaterialTravelCharge) are separate rows with
                    // separate tests.
                    if (GetParmValue("Pricing.fPlugMaterialCharge") != "0" && GetParmValue("Pricing.fPlugMaterialCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Plug Material Adder";
                        if (GetParmValue("Pricing.fPlugMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPlugMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fPlugMaterialTravelCharge") != "0" && GetParmValue("Pricing.fPlugMaterialTravelCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 5;
                        Rec.szSubComponent = "(+) Plug Material Adder (with stroke)";
                        if (GetParmValue("Pricing.fPlugMaterialTravelCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPlugMaterialTravelCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Seat ring material sorts at nSubSort 6 from fSeatRingMaterialCharge. A
                    // Belnetor group shows a seat ring type adder instead.
                    if (GetParmValue("Pricing.fSeatRingMaterialCharge") != "0" && GetParmValue("Pricing.fSeatRingMaterialCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 6;
                        Rec.szSubComponent = "(+) Seat Ring Material Adder";
                        if (GetParmValue("Pricing.fSeatRingMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fSeatRingMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // This row reads fStackMaterialCharge but is shown with the label "(+) Cage
                    // Material Adder", so a search by label and a search by key look for different
                    // names.
                    if (GetParmValue("Pricing.fStackMaterialCharge") != "0" && GetParmValue("Pricing.fStackMaterialCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 7;
                        Rec.szSubComponent = "(+) Cage Material Adder";
                        if (GetParmValue("Pricing.fStackMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fStackMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Reduced capacity (nSubSort 8, fReducedCapacityCharge) and leakage class
                    // (nSubSort 9, fClassVLeakageCharge) follow in that order.
                    if (GetParmValue("Pricing.fReducedCapacityCharge") != "0" && GetParmValue("Pricing.fReducedCapacityCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 8;
                        Rec.szSubComponent = "(+) Reduced Capacity Adder";
                        if (GetParmValue("Pricing.fReducedCapacityCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fReducedCapacityCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    if (GetParmValue("Pricing.fClassVLeakageCharge") != "0" && GetParmValue("Pricing.fClassVLeakageCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 9;
                        Rec.szSubComponent = "(+) Leakage Class Adder";
                        if (GetParmValue("Pricing.fClassVLeakageCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fClassVLeakageCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Stem or shaft material sorts at nSubSort 10 and is the last trim adder
                    // before the protection row.
                    if (GetParmValue("Pricing.fStemShaftCharge") != "0" && GetParmValue("Pricing.fStemShaftCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 10;
                        Rec.szSubComponent = "(+) Stem/Shaft Material Adder";
                        if (GetParmValue("Pricing.fStemShaftCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fStemShaftCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fStemProtectionCharge") != "0" && GetParmValue("Pricing.fStemProtectionCharge") != "")
                    {
                        // Although it sits among the trim blocks, this row gets the group text
                        // "Protection" with nComponentSort 15 and nSubSort 2, so its keys place it
                        // away from trim. Group 15 is also the key of the Booster Airset rows. No
                        // "Protection" base row and no nSubSort 1 row are built anywhere in this
                        // method.
                        Rec.szComponent = "Protection";
                        Rec.nComponentSort = 15;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Stem Protection Adder";
                        if (GetParmValue("Pricing.fStemProtectionCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fStemProtectionCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Plug type returns to the trim group, setting the text back to "Trim" and
                    // nComponentSort back to 2, with nSubSort 11 following stem or shaft at 10.
                    if (GetParmValue("Pricing.fPlugCharge") != "0" && GetParmValue("Pricing.fPlugCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 11;
                        Rec.szSubComponent = "(+) Plug Type Adder";
                        if (GetParmValue("Pricing.fPlugCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPlugCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Conical spring material (nSubSort 12) and seal ring set material (nSubSort
                    // 13) are further trim adders, each tested on its own key.
                    if (GetParmValue("Pricing.fConicalSpringCharge") != "0" && GetParmValue("Pricing.fConicalSpringCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 12;
                        Rec.szSubComponent = "(+) Conical Spring Material Adder";
                        if (GetParmValue("Pricing.fConicalSpringCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fConicalSpringCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fSealRingCharge") != "0" && GetParmValue("Pricing.fSealRingCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 13;
                        Rec.szSubComponent = "(+) Seal Ring Set Material Adder";
                        if (GetParmValue("Pricing.fSealRingCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fSealRingCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Liner material, at nSubSort 14, reads fLinerCharge. That is a different key
                    // from the body's fBoreLinerCharge, so both can appear, each in its own group.
                    if (GetParmValue("Pricing.fLinerCharge") != "0" && GetParmValue("Pricing.fLinerCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 14;
                        Rec.szSubComponent = "(+) Liner Material Adder";
                        if (GetParmValue("Pricing.fLinerCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fLinerCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // The last two trim rows, trim type material (15) and plug type material (16),
                    // are labelled as charges rather than adders but are built like every other
                    // adder row.
                    if (GetParmValue("Pricing.fTrimTypeMaterialCharge") != "0" && GetParmValue("Pricing.fTrimTypeMaterialCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 15;
                        Rec.szSubComponent = "(+) TrimType Material Charge";
                        if (GetParmValue("Pricing.fTrimTypeMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fTrimTypeMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fPlugTypeMaterialCharge") != "0" && GetParmValue("Pricing.fPlugTypeMaterialCharge") != "")
                    {
                        Rec.szComponent = "Trim";
                        Rec.nComponentSort = 2;
                        Rec.nSubSort = 16;
                        Rec.szSubComponent = "(+) PlugType Material Charge";
                        if (GetParmValue("Pricing.fPlugTypeMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPlugTypeMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        // After the trim section, Rec's szCNMultiplier and szListPrice are those
                        // of the trim base row if it ran. Otherwise they are older values carried
                        // over from the bonnet or body rows.
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }

               
                ////Packing**********************************************************
                if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fPAKListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fPAKListPrice") != "") {
                    // Packing rows are built for every valve group, with bracket text from
                    // sPacking or svsPacking through the three-argument lookup.
                    Rec.szComponent = "Packing";
                    Rec.szComponent = Rec.szComponent + " - [";
                    Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sPacking", "Parameters.Sizing.ValveActuator.ValveSelection.svsPacking", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    // nComponentSort 3 follows trim. No row in this method uses group 4, so the
                    // next group key is actuation at 5.
                    Rec.nComponentSort = 3;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fPAKListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fPAKListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fPAKConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fPAKDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fPAKFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fPAKMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Packing material (nSubSort 1) and packing box O-ring material (nSubSort 2) are
                // the only packing adders.
                if (GetParmValue("Pricing.fPackingCharge") != "0" && GetParmValue("Pricing.fPackingCharge") != "")
                {
                    Rec.szComponent = "Packing";
                    Rec.nComponentSort = 3;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Packing Material Adder";
                    if (GetParmValue("Pricing.fPackingCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fPackingCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fPackingBoxORingCharge") != "0" && GetParmValue("Pricing.fPackingBoxORingCharge") != "")
                {
                    Rec.szComponent = "Packing";
                    Rec.nComponentSort = 3;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Packing Box O-Ring Material Adder";
                    if (GetParmValue("Pricing.fPackingBoxORingCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fPackingBoxORingCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                ////Actuation********************************************************* (Actuator)
                if (GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup").Contains("Belnetor"))
                {
                    // The Belnetor actuation branch builds a base row and three adders: base
                    // charge, handwheel and limit stops, at nSubSort 1 to 3.
                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") != "") {
                        Rec.szComponent = "Actuation";
                        // The label needs two lookups, model and size, so model M and size S give
                        // "Actuation - [Model:M Size:S]". Both go through the three-argument
                        // lookup with m_bFactory.
                        Rec.szComponent = Rec.szComponent + " - [Model:";
                        Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.Actuator.sModel", "Parameters.Sizing.ValveActuator.Actuator.svsModel", m_bFactory);
                        Rec.szComponent = Rec.szComponent + " Size:";
                        Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.Actuator.sSize", "Parameters.Sizing.ValveActuator.Actuator.svsSize", m_bFactory);
                        Rec.szComponent = Rec.szComponent + "]";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") == "-1"){
                            Rec.szListPrice = "CF";
                        }else {
                            Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fACTConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTDiscount");
                        Rec.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fACTFinalPrice").ToString();
                        Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fACTMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // fActuatorCharge is shown under the bare label "(+) Base Charge". The signal
                    // selector group uses the same label text, so only the group text and key tell
                    // the two rows apart.
                    if (GetParmValue("Pricing.fActuatorCharge") != "0" && GetParmValue("Pricing.fActuatorCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Base Charge";
                        if (GetParmValue("Pricing.fActuatorCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fActuatorCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // In this branch handwheel sorts at nSubSort 2 and limit stops at 3. The else
                    // branch reads the same two keys but sorts them at 5 and 6, after its
                    // mounting, diaphragm and yoke rows.
                    if (GetParmValue("Pricing.fHandWheelCharge") != "0" && GetParmValue("Pricing.fHandWheelCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Handwheel Adder";
                        if (GetParmValue("Pricing.fHandWheelCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fHandWheelCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fLimitStopCharge") != "0" && GetParmValue("Pricing.fLimitStopCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Limit Stops Adder";
                        if (GetParmValue("Pricing.fLimitStopCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fLimitStopCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                else
                {
                    ////  Actuator Price

                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") != "") {
                        // The non-Belnetor actuation base row is identical to the Belnetor one,
                        // and its adders run from nSubSort 1 to 16.
                        Rec.szComponent = "Actuation";
                        Rec.szComponent = Rec.szComponent + " - [Model:";
                        Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.Actuator.sModel", "Parameters.Sizing.ValveActuator.Actuator.svsModel", m_bFactory);
                        Rec.szComponent = Rec.szComponent + " Size:";
                        Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Sizing.ValveActuator.Actuator.sSize", "Parameters.Sizing.ValveActuator.Actuator.svsSize", m_bFactory);
                        Rec.szComponent = Rec.szComponent + "]";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") == "-1"){
                            Rec.szListPrice = "CF";
                        }else {
                            Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fACTConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTDiscount");
                        Rec.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fACTFinalPrice").ToString();
                        Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fACTMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fActuatorCharge") != "0" && GetParmValue("Pricing.fActuatorCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Base Charge";
                        if (GetParmValue("Pricing.fActuatorCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fActuatorCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Mounting charge (nSubSort 2, fActuatorMountCharge) is read only for
                    // non-Belnetor groups.
                    if (GetParmValue("Pricing.fActuatorMountCharge") != "0" && GetParmValue("Pricing.fActuatorMountCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Mounting Charge";
                        if (GetParmValue("Pricing.fActuatorMountCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fActuatorMountCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Diaphragm material (3) and yoke material (4) come next, each with its own
                    // test.
                    if (GetParmValue("Pricing.fDiaphragmMaterialCharge") != "0" && GetParmValue("Pricing.fDiaphragmMaterialCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Diaphragm Material Adder";
                        if (GetParmValue("Pricing.fDiaphragmMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fDiaphragmMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fYokeMaterialCharge") != "0" && GetParmValue("Pricing.fYokeMaterialCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Yoke Material Adder";
                        if (GetParmValue("Pricing.fYokeMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fYokeMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Handwheel and limit stops reuse the keys fHandWheelCharge and
                    // fLimitStopCharge at nSubSort 5 and 6. The same stored charge therefore sorts
                    // differently depending on the valve group.
                    if (GetParmValue("Pricing.fHandWheelCharge") != "0" && GetParmValue("Pricing.fHandWheelCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 5;
                        Rec.szSubComponent = "(+) Handwheel Adder";
                        if (GetParmValue("Pricing.fHandWheelCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fHandWheelCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fLimitStopCharge") != "0" && GetParmValue("Pricing.fLimitStopCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 6;
                        Rec.szSubComponent = "(+) Limit Stops Adder";
                        if (GetParmValue("Pricing.fLimitStopCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fLimitStopCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Adjustment (7), cylinder tube material (8), low temperature (9) and bolting
                    // material (10) follow in that order.
                    if (GetParmValue("Pricing.fActuatorAdjustCharge") != "0" && GetParmValue("Pricing.fActuatorAdjustCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 7;
                        Rec.szSubComponent = "(+) Adjustment Adder";
                        if (GetParmValue("Pricing.fActuatorAdjustCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fActuatorAdjustCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fCylinderMaterialCharge") != "0" && GetParmValue("Pricing.fCylinderMaterialCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 8;
                        Rec.szSubComponent = "(+) Cylinder Tube Material Adder";
                        if (GetParmValue("Pricing.fCylinderMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fCylinderMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fLowTemperatureCharge") != "0" && GetParmValue("Pricing.fLowTemperatureCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 9;
                        Rec.szSubComponent = "(+) Low Temperature Adder";
                        if (GetParmValue("Pricing.fLowTemperatureCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fLowTemperatureCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // fBoltingMaterialCharge here is filed under actuation. The body bolting row
                    // reads a different key, fBodyBoltingCharge.
                    if (GetParmValue("Pricing.fBoltingMaterialCharge") != "0" && GetParmValue("Pricing.fBoltingMaterialCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 10;
                        Rec.szSubComponent = "(+) Bolting Material Adder";
                        if (GetParmValue("Pricing.fBoltingMaterialCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fBoltingMaterialCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // The pneumatic connection adder reads fAirConnectionCharge. The positioner
                    // section has its own key, fPositionerAirConnectionCharge, shown under the
                    // same label text.
                    if (GetParmValue("Pricing.fAirConnectionCharge") != "0" && GetParmValue("Pricing.fAirConnectionCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 11;
                        Rec.szSubComponent = "(+) Pneumatic Connection Adder";
                        if (GetParmValue("Pricing.fAirConnectionCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fAirConnectionCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Protection (12), compliance (13), ITP (14) and painting (15) use actuator
                    // keys. The positioner section repeats these four labels with its own keys.
                    if (GetParmValue("Pricing.fActuatorProtectCharge") != "0" && GetParmValue("Pricing.fActuatorProtectCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 12;
                        Rec.szSubComponent = "(+) Protection Adder";
                        if (GetParmValue("Pricing.fActuatorProtectCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fActuatorProtectCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fActuatorComplianceCharge") != "0" && GetParmValue("Pricing.fActuatorComplianceCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 13;
                        Rec.szSubComponent = "(+) Compliance Adder";
                        if (GetParmValue("Pricing.fActuatorComplianceCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fActuatorComplianceCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fActuatorITPCharge") != "0" && GetParmValue("Pricing.fActuatorITPCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 14;
                        Rec.szSubComponent = "(+) ITP Adder";
                        if (GetParmValue("Pricing.fActuatorITPCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fActuatorITPCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fActuatorPaintCharge") != "0" && GetParmValue("Pricing.fActuatorPaintCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 15;
                        Rec.szSubComponent = "(+) Painting Adder";
                        if (GetParmValue("Pricing.fActuatorPaintCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fActuatorPaintCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Volume chamber, at nSubSort 16, is the last actuation adder. After it, Rec
                    // still carries the actuator multiplier unless a later base row replaces it.
                    if (GetParmValue("Pricing.fVolumeChamberCharge") != "0" && GetParmValue("Pricing.fVolumeChamberCharge") != "")
                    {
                        Rec.szComponent = "Actuation";
                        Rec.nComponentSort = 5;
                        Rec.nSubSort = 16;
                        Rec.szSubComponent = "(+) Volume Chamber Adder";
                        if (GetParmValue("Pricing.fVolumeChamberCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fVolumeChamberCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                ////Volume Tank Base Price

                if (GetParmValue("Pricing.VolumeTank.fListPrice") != "0" && GetParmValue("Pricing.VolumeTank.fListPrice") != "") {
                    // Volume tank rows are built for every valve group.
                    Rec.szComponent = "Volume Tank";
                    Rec.szComponent = Rec.szComponent + " - [";
                    // The bracket text comes from GetPositionerModel, the same call that labels
                    // the positioner base row, rather than from a volume tank key.
                    Rec.szComponent = Rec.szComponent + GetPositionerModel();
                    Rec.szComponent = Rec.szComponent + "]";
                    // nComponentSort 6 places the volume tank between actuation (5) and positioner
                    // (7).
                    Rec.nComponentSort = 6;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.VolumeTank.fListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.VolumeTank.fListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    // The volume tank keys sit under Pricing.VolumeTank without the "Parameters."
                    // prefix, while the multiplier is read from
                    // Parameters.Pricing.Base.fVolumeTankMultiplier.
                    Rec.szCNPrice = GetParmValuef("Pricing.VolumeTank.fConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.VolumeTank.fDiscount");
                    Rec.szNet = GetParmValuef("Pricing.VolumeTank.fFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fVolumeTankMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // fVolumeTankCharge is a single adder at nSubSort 1. Its key sits directly under
                // Pricing, not under Pricing.VolumeTank.
                if (GetParmValue("Pricing.fVolumeTankCharge") != "0" && GetParmValue("Pricing.fVolumeTankCharge") != "")
                {
                    Rec.szComponent = "Volume Tank";
                    Rec.nComponentSort = 6;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Volume Tank Base Charge";
                    if (GetParmValue("Pricing.fVolumeTankCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fVolumeTankCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Positioner Base Price

                if (GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup").Contains("Belnetor"))
                {
                    // The positioner section splits on the valve group again. The Belnetor branch
                    // has a base row and up to five adders at nSubSort 1 to 5.
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice") != "") {
                        Rec.szComponent = "Positioner";
                        Rec.szComponent = Rec.szComponent + " - [";
                        // GetPositionerModel supplies the bracket text here and for the volume
                        // tank, so both labels show the same model text.
                        Rec.szComponent = Rec.szComponent + GetPositionerModel();
                        Rec.szComponent = Rec.szComponent + "]";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice") == "-1") {
                            Rec.szListPrice = "CF";
                        } else {
                            Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fPOSConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fPOSDiscount");
                        Rec.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fPOSFinalPrice").ToString();
                        // The positioner amount keys sit under Accessories rather than
                        // SubAssemblies. The multiplier is still read from
                        // Parameters.Pricing.Base.fPOSMultiplier, like the subassembly groups.
                        Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fPOSMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////        '-----------  Positioner Base Charge ------------
                    if (GetParmValue("Pricing.fPositionerCharge") != "0" && GetParmValue("Pricing.fPositionerCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Positioner Base Charge";
                        if (GetParmValue("Pricing.fPositionerCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // The option board charge appears as "(+) Transmit/Switches Adder", at
                    // nSubSort 2 here and at 6 in the other branch.
                    if (GetParmValue("Pricing.fPositionerOptionBoardCharge") != "0" && GetParmValue("Pricing.fPositionerOptionBoardCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Transmit/Switches Adder";
                        if (GetParmValue("Pricing.fPositionerOptionBoardCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerOptionBoardCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////        '-----------  Power Supply Charge ------------
                    if (GetParmValue("Pricing.fPositionerPowerSupplyCharge") != "0" && GetParmValue("Pricing.fPositionerPowerSupplyCharge") != "")
                    {
                        // Power supply (3) and solenoid (4) adders exist only in the Belnetor
                        // branch.
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Positioner Power Supply Charge";
                        if (GetParmValue("Pricing.fPositionerPowerSupplyCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerPowerSupplyCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    if (GetParmValue("Pricing.fPositionerSolenoidCharge") != "0" && GetParmValue("Pricing.fPositionerSolenoidCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Positioner Solenoid Charge";
                        if (GetParmValue("Pricing.fPositionerSolenoidCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerSolenoidCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Here the mount kit row reads fPositionerMountKitCharge at nSubSort 5. The
                    // other branch reads the same key at 15.
                    if (GetParmValue("Pricing.fPositionerMountKitCharge") != "0" && GetParmValue("Pricing.fPositionerMountKitCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 5;
                        Rec.szSubComponent = "(+)Positioner Mount Kit Charge";
                        if (GetParmValue("Pricing.fPositionerMountKitCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerMountKitCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                else
                {
                    // The non-Belnetor positioner base row matches the Belnetor one. Its adder
                    // list runs to nSubSort 21 and skips 14.
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice") != "") {
                        Rec.szComponent = "Positioner";
                        Rec.szComponent = Rec.szComponent + " - [";
                        Rec.szComponent = Rec.szComponent + GetPositionerModel();
                        Rec.szComponent = Rec.szComponent + "]";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice") == "-1") {
                            Rec.szListPrice = "CF";
                        } else {
                            Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fPOSConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fPOSDiscount");
                        Rec.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fPOSFinalPrice").ToString();
                        Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fPOSMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////        '-----------  Positioner Base Charge ------------
                    if (GetParmValue("Pricing.fPositionerCharge") != "0" && GetParmValue("Pricing.fPositionerCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Positioner Base Charge";
                        if (GetParmValue("Pricing.fPositionerCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Remote mount (2), diagnostic level (3) and pneumatic train (4) adders are
                    // read only for non-Belnetor groups.
                    if (GetParmValue("Pricing.fPositionerRemoteMountCharge") != "0" && GetParmValue("Pricing.fPositionerRemoteMountCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Positioner Remote Mount Charge";
                        if (GetParmValue("Pricing.fPositionerRemoteMountCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerRemoteMountCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    if (GetParmValue("Pricing.fPositionerDiagnosticLevelCharge") != "0" && GetParmValue("Pricing.fPositionerDiagnosticLevelCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Diagnostic Level Adder";
                        if (GetParmValue("Pricing.fPositionerDiagnosticLevelCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerDiagnosticLevelCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    if (GetParmValue("Pricing.fPositionerPneumaticTrainCharge") != "0" && GetParmValue("Pricing.fPositionerPneumaticTrainCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Pneumatic Train Adder";
                        if (GetParmValue("Pricing.fPositionerPneumaticTrainCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerPneumaticTrainCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////        '-----------  Display Charge ------------
                    if (GetParmValue("Pricing.fPositionerDisplayCharge") != "0" && GetParmValue("Pricing.fPositionerDisplayCharge") != "")
                    {
                        // Display sorts at 5. Option board follows at 6, under the same label text
                        // the Belnetor branch uses at 2.
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 5;
                        Rec.szSubComponent = "(+) Positioner Display Adder";
                        if (GetParmValue("Pricing.fPositionerDisplayCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerDisplayCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    if (GetParmValue("Pricing.fPositionerOptionBoardCharge") != "0" && GetParmValue("Pricing.fPositionerOptionBoardCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 6;
                        Rec.szSubComponent = "(+) Transmit/Switches Adder";
                        if (GetParmValue("Pricing.fPositionerOptionBoardCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerOptionBoardCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Firmware download (7), electrical connection (8), pneumatic connection (9)
                    // and pneumatic capacity (10) follow in order.
                    if (GetParmValue("Pricing.fPositionerFirmwareDownloadCharge") != "0" && GetParmValue("Pricing.fPositionerFirmwareDownloadCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 7;
                        Rec.szSubComponent = "(+) Firmware Download Adder";
                        if (GetParmValue("Pricing.fPositionerFirmwareDownloadCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerFirmwareDownloadCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    if (GetParmValue("Pricing.fPositionerElectConnectionCharge") != "0" && GetParmValue("Pricing.fPositionerElectConnectionCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 8;
                        Rec.szSubComponent = "(+) Electrical Connection Adder";
                        if (GetParmValue("Pricing.fPositionerElectConnectionCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerElectConnectionCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    if (GetParmValue("Pricing.fPositionerAirConnectionCharge") != "0" && GetParmValue("Pricing.fPositionerAirConnectionCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 9;
                        Rec.szSubComponent = "(+) Pneumatic Connection Adder";
                        if (GetParmValue("Pricing.fPositionerAirConnectionCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerAirConnectionCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // fPneumaticCapacityCharge sits directly under Pricing with no positioner
                    // prefix in its name, yet this row is filed in the positioner group.
                    if (GetParmValue("Pricing.fPneumaticCapacityCharge") != "0" && GetParmValue("Pricing.fPneumaticCapacityCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 10;
                        Rec.szSubComponent = "(+) Pneumatic Capacity Adder";
                        if (GetParmValue("Pricing.fPneumaticCapacityCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPneumaticCapacityCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Modular bypass (11), cam characteristic (12) and gauges (13) come next.
                    // Gauges reads fGaugesCharge, a different key from the airset gauge charges.
                    if (GetParmValue("Pricing.fPositionerModularBypassCharge") != "0" && GetParmValue("Pricing.fPositionerModularBypassCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 11;
                        Rec.szSubComponent = "(+) Modular Bypass Adder";
                        if (GetParmValue("Pricing.fPositionerModularBypassCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerModularBypassCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    if (GetParmValue("Pricing.fPositionerCamCharacterCharge") != "0" && GetParmValue("Pricing.fPositionerCamCharacterCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 12;
                        Rec.szSubComponent = "(+) Cam Characteristic Adder";
                        if (GetParmValue("Pricing.fPositionerCamCharacterCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerCamCharacterCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    if (GetParmValue("Pricing.fGaugesCharge") != "0" && GetParmValue("Pricing.fGaugesCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 13;
                        Rec.szSubComponent = "(+) Gauges Adder";
                        if (GetParmValue("Pricing.fGaugesCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fGaugesCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Mount kit uses nSubSort 15. No row in this branch uses 14, and the gap has
                    // no effect on which rows are written.
                    if (GetParmValue("Pricing.fPositionerMountKitCharge") != "0" && GetParmValue("Pricing.fPositionerMountKitCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 15;
                        Rec.szSubComponent = "(+)Positioner Mount Kit Charge";
                        if (GetParmValue("Pricing.fPositionerMountKitCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerMountKitCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    // Integrated magnet sorts at 16 and positioner mount at 17. Mount and mount
                    // kit are separate keys, so both rows can appear.
                    if (GetParmValue("Pricing.fIntegratedMagnetCharge") != "0" && GetParmValue("Pricing.fIntegratedMagnetCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 16;
                        Rec.szSubComponent = "(+) Integrated Magnet Adder";
                        if (GetParmValue("Pricing.fIntegratedMagnetCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fIntegratedMagnetCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    ////        '-----------  Positioner Mount Charge ------------
                    if (GetParmValue("Pricing.fPositionerMountCharge") != "0" && GetParmValue("Pricing.fPositionerMountCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 17;
                        Rec.szSubComponent = "(+) Positioner Mount Charge";
                        if (GetParmValue("Pricing.fPositionerMountCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerMountCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    ////        '-----------  Positioner Protection Charge ------------
                    if (GetParmValue("Pricing.fPositionerProtectionCharge") != "0" && GetParmValue("Pricing.fPositionerProtectionCharge") != "")
                    {
                        // Protection (18) and compliance (19) read positioner keys and share their
                        // labels with the actuator rows; only the group text differs.
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 18;
                        Rec.szSubComponent = "(+) Protection Adder";
                        if (GetParmValue("Pricing.fPositionerProtectionCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerProtectionCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////        '-----------  Positioner Compliance Charge ------------
                    if (GetParmValue("Pricing.fPositionerComplianceCharge") != "0" && GetParmValue("Pricing.fPositionerComplianceCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 19;
                        Rec.szSubComponent = "(+) Compliance Adder";
                        if (GetParmValue("Pricing.fPositionerComplianceCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerComplianceCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////        '-----------  Positioner ITP Charge ------------
                    if (GetParmValue("Pricing.fPositionerITPCharge") != "0" && GetParmValue("Pricing.fPositionerITPCharge") != "")
                    {
                        // The ITP and painting adders for the positioner keep nComponentSort 7, so
                        // they sort inside the positioner block.
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 20;
                        Rec.szSubComponent = "(+) ITP Adder";
                        if (GetParmValue("Pricing.fPositionerITPCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerITPCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                    ////        '-----------  Positioner Paint Charge ------------
                    if (GetParmValue("Pricing.fPositionerPaintCharge") != "0" && GetParmValue("Pricing.fPositionerPaintCharge") != "")
                    {
                        Rec.szComponent = "Positioner";
                        Rec.nComponentSort = 7;
                        Rec.nSubSort = 21;
                        Rec.szSubComponent = "(+) Painting Adder";
                        if (GetParmValue("Pricing.fPositionerPaintCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerPaintCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        // After the positioner section, the carried szCNMultiplier is the
                        // positioner multiplier if the positioner base row ran.
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                ////Positioner Airset Base Price

                if (!GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup").Contains("Belnetor"))
                {
                    // The negated test builds the positioner airset only when the group text does
                    // not contain "Belnetor". Directional valves and pneumatic accessories,
                    // further down, are the reverse.
                    if (GetParmValue("Pricing.Base.Accessories.fPOSAirsetListPrice") != "0" && GetParmValue("Pricing.Base.Accessories.fPOSAirsetListPrice") != "")
                    {
                        // Airset base rows carry no bracketed model text, unlike most other base
                        // rows.
                        Rec.szComponent = "Positioner Airset";
                        // nComponentSort 8 follows the positioner. For a Belnetor group, no row
                        // uses key 8.
                        Rec.nComponentSort = 8;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        // The airset amount keys start with Pricing.Base.Accessories, without
                        // "Parameters.", while the multiplier key keeps the
                        // Parameters.Pricing.Base prefix.
                        if (GetParmValue("Pricing.Base.Accessories.fPOSAirsetListPrice") == "-1") {
                            Rec.szListPrice = "CF";
                        } else {
                            Rec.szListPrice = GetParmValue("Pricing.Base.Accessories.fPOSAirsetListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Pricing.Base.Accessories.fPOSAirsetConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Pricing.Base.Accessories.fPOSAirsetDiscount");
                        Rec.szNet = GetParmValuef("Pricing.Base.Accessories.fPOSAirsetFinalPrice").ToString();
                        Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fPOSAirsetMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Airset base, gauge and mounting charges at nSubSort 1 to 3 form a three-row
                    // pattern that is repeated for the transducer, solenoid, booster, additional
                    // and transfer airsets.
                    if (GetParmValue("Pricing.fPositionerAirsetCharge") != "0" && GetParmValue("Pricing.fPositionerAirsetCharge") != "")
                    {
                        Rec.szComponent = "Positioner Airset";
                        Rec.nComponentSort = 8;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Airset Base Charge";
                        if (GetParmValue("Pricing.fPositionerAirsetCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerAirsetCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fPositionerAirsetGaugeCharge") != "0" && GetParmValue("Pricing.fPositionerAirsetGaugeCharge") != "")
                    {
                        Rec.szComponent = "Positioner Airset";
                        Rec.nComponentSort = 8;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Airset Gauge Adder";
                        if (GetParmValue("Pricing.fPositionerAirsetGaugeCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerAirsetGaugeCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fPositionerAirsetMountCharge") != "0" && GetParmValue("Pricing.fPositionerAirsetMountCharge") != "")
                    {
                        Rec.szComponent = "Positioner Airset";
                        Rec.nComponentSort = 8;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Airset Mounting Charge";
                        if (GetParmValue("Pricing.fPositionerAirsetMountCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fPositionerAirsetMountCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                ////Transducer Base Price

                if (GetParmValue("Parameters.Pricing.Base.Accessories.fTRNListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fTRNListPrice") != "") {
                    // Transducer rows are built for every valve group. The model lookup passes
                    // "Transducer.svsModel" as its second key, a shorter path than the first.
                    Rec.szComponent = "Transducer";
                    Rec.szComponent = Rec.szComponent + " - [";
                    Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Configuration.Accessories.Transducer.sModel", "Transducer.svsModel", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    // nComponentSort 9. Its adders are base charge (1), mounting (2) and remote
                    // mount (3).
                    Rec.nComponentSort = 9;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fTRNListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fTRNListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fTRNConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fTRNDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fTRNFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTRNMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fTransducerCharge") != "0" && GetParmValue("Pricing.fTransducerCharge") != "")
                {
                    Rec.szComponent = "Transducer";
                    Rec.nComponentSort = 9;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Transducer Base Charge";
                    if (GetParmValue("Pricing.fTransducerCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransducerCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Mounting (fTransducerMountCharge) and remote mount (fTransducerRemMountCharge)
                // are separate keys, so a quote can show both rows.
                if (GetParmValue("Pricing.fTransducerMountCharge") != "0" && GetParmValue("Pricing.fTransducerMountCharge") != "")
                {
                    Rec.szComponent = "Transducer";
                    Rec.nComponentSort = 9;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Transducer Mounting Charge";

                    if (GetParmValue("Pricing.fTransducerMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransducerMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fTransducerRemMountCharge") != "0" && GetParmValue("Pricing.fTransducerRemMountCharge") != "")
                {
                    Rec.szComponent = "Transducer";
                    Rec.nComponentSort = 9;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Transducer Remote Mount Charge";
                    if (GetParmValue("Pricing.fTransducerRemMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransducerRemMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }


                ////        '-----------  Transducer Airset Base Charge ------------
                if (GetParmValue("Pricing.Base.Accessories.fTRNAirsetListPrice") != "0" && GetParmValue("Pricing.Base.Accessories.fTRNAirsetListPrice") != "")
                {
                    // The transducer airset is a separate group at nComponentSort 10, not part of
                    // group 9, and its label has no model text.
                    Rec.szComponent = "Transducer Airset";
                    Rec.nComponentSort = 10;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.Base.Accessories.fTRNAirsetListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.Base.Accessories.fTRNAirsetListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.Base.Accessories.fTRNAirsetConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.Base.Accessories.fTRNAirsetDiscount");
                    Rec.szNet = GetParmValuef("Pricing.Base.Accessories.fTRNAirsetFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTRNAirsetMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }
                // Its three adders mirror the positioner airset's, reading keys that begin with
                // fTransducerAirset.
                if (GetParmValue("Pricing.fTransducerAirsetCharge") != "0" && GetParmValue("Pricing.fTransducerAirsetCharge") != "")
                {
                    Rec.szComponent = "Transducer Airset";
                    Rec.nComponentSort = 10;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Airset Base Charge";
                    if (GetParmValue("Pricing.fTransducerAirsetCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransducerAirsetCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////         '-----------  Transducer Airset Gauge Charge ------------
                if (GetParmValue("Pricing.fTransducerAirsetGaugeCharge") != "0" && GetParmValue("Pricing.fTransducerAirsetGaugeCharge") != "")
                {
                    Rec.szComponent = "Transducer Airset";
                    Rec.nComponentSort = 10;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Airset Gauge Adder";
                    if (GetParmValue("Pricing.fTransducerAirsetGaugeCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransducerAirsetGaugeCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////        '-----------  Transducer Airset Mounting Charge ------------
                if (GetParmValue("Pricing.fTransducerAirsetMountCharge") != "0" && GetParmValue("Pricing.fTransducerAirsetMountCharge") != "")
                {
                    Rec.szComponent = "Transducer Airset";
                    Rec.nComponentSort = 10;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Airset Mounting Charge";
                    if (GetParmValue("Pricing.fTransducerAirsetMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransducerAirsetMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Switches Base Price

                if (GetParmValue("Parameters.Pricing.Base.Accessories.fSWTListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fSWTListPrice") != "") {
                    // Switch rows use group 11 and take their bracket text from the switch model
                    // keys.
                    Rec.szComponent = "Switch";
                    Rec.szComponent = Rec.szComponent + " - [";
                    Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Configuration.Accessories.Switch.sModel", "Switch.svsModel", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    Rec.nComponentSort = 11;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fSWTListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fSWTListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fSWTConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fSWTDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fSWTFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fSWTMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Switch adders are base (1), reverse action (2), additional switch (3), mounting
                // (4) and mounting kit (5), each with its own key.
                if (GetParmValue("Pricing.fSwitchCharge") != "0" && GetParmValue("Pricing.fSwitchCharge") != "")
                {
                    Rec.szComponent = "Switch";
                    Rec.nComponentSort = 11;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Position Switch Base Charge";
                    if (GetParmValue("Pricing.fSwitchCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSwitchCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fSwitchReverseActionCharge") != "0" && GetParmValue("Pricing.fSwitchReverseActionCharge") != "")
                {
                    Rec.szComponent = "Switch";
                    Rec.nComponentSort = 11;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Position Switch Reverse Action Adder";
                    if (GetParmValue("Pricing.fSwitchReverseActionCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSwitchReverseActionCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fSwitchAdditionalSwitchCharge") != "0" && GetParmValue("Pricing.fSwitchAdditionalSwitchCharge") != "")
                {
                    Rec.szComponent = "Switch";
                    Rec.nComponentSort = 11;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Position Switch Additional Switch Adder";
                    if (GetParmValue("Pricing.fSwitchAdditionalSwitchCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSwitchAdditionalSwitchCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fSwitchMountCharge") != "0" && GetParmValue("Pricing.fSwitchMountCharge") != "")
                {
                    Rec.szComponent = "Switch";
                    Rec.nComponentSort = 11;
                    Rec.nSubSort = 4;
                    Rec.szSubComponent = "(+) Position Switch Mounting Charge";
                    if (GetParmValue("Pricing.fSwitchMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSwitchMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fSwitchMountKitCharge") != "0" && GetParmValue("Pricing.fSwitchMountKitCharge") != "")
                {
                    Rec.szComponent = "Switch";
                    Rec.nComponentSort = 11;
                    Rec.nSubSort = 5;
                    Rec.szSubComponent = "(+) Position Switch Mounting Kit Charge";
                    if (GetParmValue("Pricing.fSwitchMountKitCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSwitchMountKitCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Solenoids Base Price

                if (GetParmValue("Parameters.Pricing.Base.Accessories.fSOLListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fSOLListPrice") != "") {
                    // Solenoid rows use group 12, take model text from the solenoid keys, and have
                    // adders for base, mounting and mounting kit at nSubSort 1 to 3.
                    Rec.szComponent = "Solenoid";
                    Rec.szComponent = Rec.szComponent + " - [";
                    Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Configuration.Accessories.Solenoid.sModel", "Solenoid.svsModel", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    Rec.nComponentSort = 12;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fSOLListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fSOLListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fSOLConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fSOLDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fSOLFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fSOLMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fSolenoidCharge") != "0" && GetParmValue("Pricing.fSolenoidCharge") != "")
                {
                    Rec.szComponent = "Solenoid";
                    Rec.nComponentSort = 12;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Solenoid Base Charge";
                    if (GetParmValue("Pricing.fSolenoidCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSolenoidCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fSolenoidMountCharge") != "0" && GetParmValue("Pricing.fSolenoidMountCharge") != "")
                {
                    Rec.szComponent = "Solenoid";
                    Rec.nComponentSort = 12;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Solenoid Mounting Charge";
                    if (GetParmValue("Pricing.fSolenoidMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSolenoidMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fSolenoidMountKitCharge") != "0" && GetParmValue("Pricing.fSolenoidMountKitCharge") != "")
                {
                    Rec.szComponent = "Solenoid";
                    Rec.nComponentSort = 12;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Solenoid Mounting Kit Charge";
                    if (GetParmValue("Pricing.fSolenoidMountKitCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSolenoidMountKitCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////        '-----------  Solenoid Airset Base Charge ------------
                if (GetParmValue("Pricing.Base.Accessories.fSOLAirsetListPrice") != "0" && GetParmValue("Pricing.Base.Accessories.fSOLAirsetListPrice") != "")
                {
                    // The solenoid airset is group 13, with the usual three airset adders.
                    Rec.szComponent = "Solenoid Airset";

                    Rec.nComponentSort = 13;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.Base.Accessories.fSOLAirsetListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.Base.Accessories.fSOLAirsetListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.Base.Accessories.fSOLAirsetConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.Base.Accessories.fSOLAirsetDiscount");
                    Rec.szNet = GetParmValuef("Pricing.Base.Accessories.fSOLAirsetFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fSOLAirsetMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fSolenoidAirsetCharge") != "0" && GetParmValue("Pricing.fSolenoidAirsetCharge") != "")
                {
                    Rec.szComponent = "Solenoid Airset";
                    Rec.nComponentSort = 13;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Airset Base Charge";
                    if (GetParmValue("Pricing.fSolenoidAirsetCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSolenoidAirsetCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fSolenoidAirsetGaugeCharge") != "0" && GetParmValue("Pricing.fSolenoidAirsetGaugeCharge") != "")
                {
                    Rec.szComponent = "Solenoid Airset";
                    Rec.nComponentSort = 13;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Airset Gauge Adder";
                    if (GetParmValue("Pricing.fSolenoidAirsetGaugeCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSolenoidAirsetGaugeCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fSolenoidAirsetMountCharge") != "0" && GetParmValue("Pricing.fSolenoidAirsetMountCharge") != "")
                {
                    Rec.szComponent = "Solenoid Airset";
                    Rec.nComponentSort = 13;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Airset Mounting Charge";
                    if (GetParmValue("Pricing.fSolenoidAirsetMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSolenoidAirsetMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Booster Base Price

                if (GetParmValue("Parameters.Pricing.Base.Accessories.fBOSListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fBOSListPrice") != "")
                {
                    // Booster rows use group 14.
                    Rec.szComponent = "Booster";
                    Rec.szComponent = Rec.szComponent + " - [";
                    Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Configuration.Accessories.Booster.sModel", "Booster.svsModel", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    Rec.nComponentSort = 14;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fBOSListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fBOSListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fBOSConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fBOSDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fBOSFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.BOSMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Booster base (1) and mounting (2) charges are the only booster adders.
                if (GetParmValue("Pricing.fBoosterCharge") != "0" && GetParmValue("Pricing.fBoosterCharge") != "")
                {
                    Rec.szComponent = "Booster";
                    Rec.nComponentSort = 14;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Booster Base Charge";
                    if (GetParmValue("Pricing.fBoosterCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fBoosterCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fBoosterMountCharge") != "0" && GetParmValue("Pricing.fBoosterMountCharge") != "")
                {
                    Rec.szComponent = "Booster";
                    Rec.nComponentSort = 14;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Booster Mounting Charge";
                    if (GetParmValue("Pricing.fBoosterMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fBoosterMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////        '-----------  Booster Airset Base Charge ------------
                if (GetParmValue("Pricing.Base.Accessories.fBOSAirsetListPrice") != "0" && GetParmValue("Pricing.Base.Accessories.fBOSAirsetListPrice") != "")
                {
                    // The booster airset is group 15, the same nComponentSort the stem protection
                    // row uses under the group text "Protection".
                    Rec.szComponent = "Booster Airset";
                    Rec.nComponentSort = 15;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.Base.Accessories.fBOSAirsetListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.Base.Accessories.fBOSAirsetListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.Base.Accessories.fBOSAirsetConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.Base.Accessories.fBOSAirsetDiscount");
                    Rec.szNet = GetParmValuef("Pricing.Base.Accessories.fBOSAirsetFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fBOSAirsetMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fBoosterAirsetCharge") != "0" && GetParmValue("Pricing.fBoosterAirsetCharge") != "")
                {
                    Rec.szComponent = "Booster Airset";
                    Rec.nComponentSort = 15;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Airset Base Charge";
                    if (GetParmValue("Pricing.fBoosterAirsetCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fBoosterAirsetCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fBoosterAirsetGaugeCharge") != "0" && GetParmValue("Pricing.fBoosterAirsetGaugeCharge") != "")
                {
                    Rec.szComponent = "Booster Airset";
                    Rec.nComponentSort = 15;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Airset Gauge Adder";
                    if (GetParmValue("Pricing.fBoosterAirsetGaugeCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fBoosterAirsetGaugeCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fBoosterAirsetMountCharge") != "0" && GetParmValue("Pricing.fBoosterAirsetMountCharge") != "")
                {
                    Rec.szComponent = "Booster Airset";
                    Rec.nComponentSort = 15;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Airset Mounting Charge";
                    if (GetParmValue("Pricing.fBoosterAirsetMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fBoosterAirsetMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                // The additional airset, group 16, is built for every valve group. It takes its
                // bracket text from sAirset, which is passed as both keys of the three-argument
                // lookup.
                if (GetParmValue("Parameters.Pricing.Base.Accessories.fAIRListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fAIRListPrice") != "") {
                    Rec.szComponent = "Additional Airset";
                    Rec.szComponent = Rec.szComponent + " - [";
                    Rec.szComponent = Rec.szComponent + GetParmValue("Parameters.Configuration.Accessories.Airset.sAirset", "Parameters.Configuration.Accessories.Airset.sAirset", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    Rec.nComponentSort = 16;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fAIRListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fAIRListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fAIRConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fAIRDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fAIRFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fAIRMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }
                // Its adders follow the airset pattern, with keys beginning fAdditionalAirset.
                if (GetParmValue("Pricing.fAdditionalAirsetCharge") != "0" && GetParmValue("Pricing.fAdditionalAirsetCharge") != "")
                {
                    Rec.szComponent = "Additional Airset";
                    Rec.nComponentSort = 16;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Airset Base Charge";
                    if (GetParmValue("Pricing.fAdditionalAirsetCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fAdditionalAirsetCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fAdditionalAirsetGaugeCharge") != "0" && GetParmValue("Pricing.fAdditionalAirsetGaugeCharge") != "")
                {
                    Rec.szComponent = "Additional Airset";
                    Rec.nComponentSort = 16;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Airset Gauge Adder";
                    if (GetParmValue("Pricing.fAdditionalAirsetGaugeCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fAdditionalAirsetGaugeCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fAdditionalAirsetMountCharge") != "0" && GetParmValue("Pricing.fAdditionalAirsetMountCharge") != "")
                {
                    Rec.szComponent = "Additional Airset";
                    Rec.nComponentSort = 16;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Airset Mounting Charge";
                    if (GetParmValue("Pricing.fAdditionalAirsetMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fAdditionalAirsetMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Transfer Base Price

                if (GetParmValue("Pricing.TransferValves.fListPrice") != "0" && GetParmValue("Pricing.TransferValves.fListPrice") != "") {
                    // The first transfer/lockup base row is labelled "Transfer / Lockups 1" at
                    // group 17. Its charge row below uses "Transfer / Lockups" without the number,
                    // so the two rows share nComponentSort 17 but not their group text.
                    Rec.szComponent = "Transfer / Lockups 1";
                    Rec.nComponentSort = 17;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.TransferValves.fListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.TransferValves.fListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.TransferValves.fConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.TransferValves.fDiscount");
                    Rec.szNet = GetParmValuef("Pricing.TransferValves.fFinalPrice").ToString();
                    // Each transfer set reads its multiplier from its own key under
                    // Parameters.Pricing.Base, numbered the same way as its TransferValves keys.
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTransferValvesMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);


                }
                if (GetParmValue("Pricing.fTransferLockup1Charge") != "0" && GetParmValue("Pricing.fTransferLockup1Charge") != "")
                {
                    Rec.szComponent = "Transfer / Lockups";
                    Rec.nComponentSort = 17;
                    Rec.nSubSort = 1;
                    // Each set has a single adder, labelled as an air pressure regulator base
                    // charge and numbered to match its set: 1 here, 2 and 3 below.
                    Rec.szSubComponent = "(+) Air Pressure Regulator Base Charge 1";
                    if (GetParmValue("Pricing.fTransferLockup1Charge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransferLockup1Charge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Transfer Base Price

                if (GetParmValue("Pricing.TransferValves2.fListPrice") != "0" && GetParmValue("Pricing.TransferValves2.fListPrice") != "") {
                    // Set 2 uses group 18 and set 3 uses group 19. Each has one base row and one
                    // charge row, built the same way as set 1.
                    Rec.szComponent = "Transfer / Lockups 2";
                    Rec.nComponentSort = 18;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.TransferValves2.fListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.TransferValves2.fListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.TransferValves2.fConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.TransferValves2.fDiscount");
                    Rec.szNet = GetParmValuef("Pricing.TransferValves2.fFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTransferValves2Multiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fTransferLockup2Charge") != "0" && GetParmValue("Pricing.fTransferLockup2Charge") != "")
                {
                    Rec.szComponent = "Transfer / Lockups";
                    Rec.nComponentSort = 18;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Air Pressure Regulator Base Charge 2";
                    if (GetParmValue("Pricing.fTransferLockup2Charge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransferLockup2Charge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                //Transfer Base Price

                if (GetParmValue("Pricing.TransferValves3.fListPrice") != "0" && GetParmValue("Pricing.TransferValves3.fListPrice") != "") {
                    Rec.szComponent = "Transfer / Lockups 3";
                    Rec.nComponentSort = 19;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";

                    if (GetParmValue("Pricing.TransferValves3.fListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.TransferValves3.fListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.TransferValves3.fConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.TransferValves3.fDiscount");
                    Rec.szNet = GetParmValuef("Pricing.TransferValves3.fFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTransferValves3Multiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fTransferLockup3Charge") != "0" && GetParmValue("Pricing.fTransferLockup3Charge") != "")
                {
                    Rec.szComponent = "Transfer / Lockups";
                    Rec.nComponentSort = 19;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Air Pressure Regulator Base Charge 3";
                    if (GetParmValue("Pricing.fTransferLockup3Charge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransferLockup3Charge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Transfer Airset Base Price

                if (GetParmValue("Pricing.TransferValves.Airset.fListPrice") != "0" && GetParmValue("Pricing.TransferValves.Airset.fListPrice") != "") {
                    // One airset serves the transfer/lockup sets. It is group 20, with the usual
                    // three airset adders.
                    Rec.szComponent = "Transfer / Lockups Airset";
                    Rec.nComponentSort = 20;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.TransferValves.Airset.fListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.TransferValves.Airset.fListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.TransferValves.Airset.fConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.TransferValves.Airset.fDiscount");
                    Rec.szNet = GetParmValuef("Pricing.TransferValves.Airset.fFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTransferValvesAirsetMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fTransferLockupAirsetCharge") != "0" && GetParmValue("Pricing.fTransferLockupAirsetCharge") != "")
                {
                    Rec.szComponent = "Transfer / Lockups Airset";
                    Rec.nComponentSort = 20;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Airset Base Charge";
                    if (GetParmValue("Pricing.fTransferLockupAirsetCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransferLockupAirsetCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fTransferLockupAirsetGaugeCharge") != "0" && GetParmValue("Pricing.fTransferLockupAirsetGaugeCharge") != "")
                {
                    Rec.szComponent = "Transfer / Lockups Airset";
                    Rec.nComponentSort = 20;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Airset Gauge Adder";
                    if (GetParmValue("Pricing.fTransferLockupAirsetGaugeCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransferLockupAirsetGaugeCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fTransferLockupAirsetMountCharge") != "0" && GetParmValue("Pricing.fTransferLockupAirsetMountCharge") != "")
                {
                    Rec.szComponent = "Transfer / Lockups Airset";
                    Rec.nComponentSort = 20;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Airset Mounting Charge";
                    if (GetParmValue("Pricing.fTransferLockupAirsetMountCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fTransferLockupAirsetMountCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Inlet Reducer Base Price

                if (GetParmValue("Parameters.Pricing.Base.Accessories.fREDListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fREDListPrice") != "") {
                    // Inlet reducer rows, group 21, have no model suffix and take their amounts
                    // from the fRED keys.
                    Rec.szComponent = "Inlet Reducer / Nipple";
                    Rec.nComponentSort = 21;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fREDListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fREDListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fREDConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fREDDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fREDFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fREDMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // The weld charge appears as "(+) Reducer Nipple Charge" at nSubSort 1, and the
                // PWHT charge as "(+) Pre-Weld Heat Treatment" at nSubSort 2.
                if (GetParmValue("Pricing.fInletPipeWeldCharge") != "0" && GetParmValue("Pricing.fInletPipeWeldCharge") != "")
                {
                    Rec.szComponent = "Inlet Reducer / Nipple";
                    Rec.nComponentSort = 21;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Reducer Nipple Charge";
                    if (GetParmValue("Pricing.fInletPipeWeldCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fInletPipeWeldCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fInletPipePWHTCharge") != "0" && GetParmValue("Pricing.fInletPipePWHTCharge") != "")
                {
                    Rec.szComponent = "Inlet Reducer / Nipple";
                    Rec.nComponentSort = 21;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Pre-Weld Heat Treatment";
                    if (GetParmValue("Pricing.fInletPipePWHTCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fInletPipePWHTCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                //Outlet Reducer Base Price
                if (GetParmValue("Parameters.Pricing.Base.Accessories.fOutletREDListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fOutletREDListPrice") != "") {
                    // Outlet reducer rows mirror the inlet ones at group 22, reading the
                    // fOutletRED and fOutletPipe keys.
                    Rec.szComponent = "Oulet Reducer / Nipple";
                    Rec.nComponentSort = 22;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fOutletREDListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fOutletREDListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fOutletREDConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fOutletREDDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fOutletREDFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fOutletREDMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fOutletPipeWeldCharge") != "0" && GetParmValue("Pricing.fOutletPipeWeldCharge") != "")
                {
                    Rec.szComponent = "Oulet Reducer / Nipple";
                    Rec.nComponentSort = 22;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Reducer Nipple Charge";
                    if (GetParmValue("Pricing.fOutletPipeWeldCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fOutletPipeWeldCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fOutletPipePWHTCharge") != "0" && GetParmValue("Pricing.fOutletPipePWHTCharge") != "")
                {
                    Rec.szComponent = "Oulet Reducer / Nipple";
                    Rec.nComponentSort = 22;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Pre-Weld Heat Treatment";
                    if (GetParmValue("Pricing.fOutletPipePWHTCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fOutletPipePWHTCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);

                }

                // Restrictor rows, group 23, read their amounts from keys directly under Pricing
                // and their multiplier from Parameters.Pricing.Base.fRestrictorsMultiplier.
                if (GetParmValue("Pricing.fRestrictorsListPrice") != "0" && GetParmValue("Pricing.fRestrictorsListPrice") != "")
                {
                    Rec.szComponent = "LODB Restrictors and Plates";
                    Rec.nComponentSort = 23;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.fRestrictorsListPrice") == "-1")
                    {
                        Rec.szListPrice = "CF";
                    }
                    else
                    {
                        Rec.szListPrice = GetParmValue("Pricing.fRestrictorsListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.fRestrictorsConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.fRestrictorsDiscount");
                    Rec.szNet = GetParmValuef("Pricing.fRestrictorsFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fRestrictorsMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Three restrictor charges follow at nSubSort 1 to 3, one per numbered key.
                if (GetParmValue("Pricing.fLODBRestrictor1Charge") != "0" && GetParmValue("Pricing.fLODBRestrictor1Charge") != "")
                {
                    Rec.szComponent = "LODB Restrictors and Plates";
                    Rec.nComponentSort = 23;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Restrictor Base Charge 1";
                    if (GetParmValue("Pricing.fLODBRestrictor1Charge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fLODBRestrictor1Charge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                if (GetParmValue("Pricing.fLODBRestrictor2Charge") != "0" && GetParmValue("Pricing.fLODBRestrictor2Charge") != "")
                {
                    Rec.szComponent = "LODB Restrictors and Plates";
                    Rec.nComponentSort = 23;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Restrictor Base Charge 2";
                    if (GetParmValue("Pricing.fLODBRestrictor2Charge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fLODBRestrictor2Charge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fLODBRestrictor3Charge") != "0" && GetParmValue("Pricing.fLODBRestrictor3Charge") != "")
                {
                    Rec.szComponent = "LODB Restrictors and Plates";
                    Rec.nComponentSort = 23;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Restrictor Base Charge 3";
                    if (GetParmValue("Pricing.fLODBRestrictor3Charge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fLODBRestrictor3Charge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////DSH Base Price

                if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fDSHListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fDSHListPrice") != "") {
                    // The desuperheater group uses nComponentSort 29, although it is built before
                    // wireless adaptor (24) through signal selector (28). Key 29 is also used by
                    // the Belnetor-only directional valve group.
                    Rec.szComponent = "Desuperheater";
                    Rec.nComponentSort = 29;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fDSHListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fDSHListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fDSHConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fDSHDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fDSHFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fDSHMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Desuperheater base (1), expander (2) and nozzle (3) charges are its adders.
                if (GetParmValue("Pricing.fDesuperheaterBaseCharge") != "0" && GetParmValue("Pricing.fDesuperheaterBaseCharge") != "")
                {
                    Rec.szComponent = "Desuperheater";
                    Rec.nComponentSort = 29;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Desuperheater Base Charge";
                    if (GetParmValue("Pricing.fDesuperheaterBaseCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fDesuperheaterBaseCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fDesuperheaterExpanderCharge") != "0" && GetParmValue("Pricing.fDesuperheaterExpanderCharge") != "")
                {
                    Rec.szComponent = "Desuperheater";
                    Rec.nComponentSort = 29;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Desuperheater Expander Charge";
                    if (GetParmValue("Pricing.fDesuperheaterExpanderCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fDesuperheaterExpanderCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fDesuperheaterNozzleCharge") != "0" && GetParmValue("Pricing.fDesuperheaterNozzleCharge") != "")
                {
                    Rec.szComponent = "Desuperheater";
                    Rec.nComponentSort = 29;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Desuperheater Nozzle Charge";
                    if (GetParmValue("Pricing.fDesuperheaterNozzleCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fDesuperheaterNozzleCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Wireless Adapter Base Price

                if (GetParmValue("Pricing.WirelessAdaptor.fListPrice") != "0" && GetParmValue("Pricing.WirelessAdaptor.fListPrice") != "")
                {
                    // The wireless adaptor keys, including its multiplier, sit under
                    // Pricing.WirelessAdaptor. The model lookup uses WirelessAdaptor.sModel and
                    // WirelessAdaptor.svsModel.
                    Rec.szComponent = "Wireless Adaptor";
                    Rec.szComponent = Rec.szComponent + " - [";
                    Rec.szComponent = Rec.szComponent + GetParmValue("WirelessAdaptor.sModel", "WirelessAdaptor.svsModel", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    Rec.nComponentSort = 24;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.WirelessAdaptor.fListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.WirelessAdaptor.fListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.WirelessAdaptor.fConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.WirelessAdaptor.fDiscount");
                    Rec.szNet = GetParmValuef("Pricing.WirelessAdaptor.fFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Pricing.WirelessAdaptor.fMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Base charge (1) and accessory charge (2) are read from keys under
                // Pricing.WirelessAdaptor, not directly under Pricing like most adders.
                if (GetParmValue("Pricing.WirelessAdaptor.fBaseCharge") != "0" && GetParmValue("Pricing.WirelessAdaptor.fBaseCharge") != "")
                {
                    Rec.szComponent = "Wireless Adaptor";
                    Rec.nComponentSort = 24;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Wireless Adaptor Base Charge";
                    if (GetParmValue("Pricing.WirelessAdaptor.fBaseCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.WirelessAdaptor.fBaseCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.WirelessAdaptor.fAccyCharge") != "0" && GetParmValue("Pricing.WirelessAdaptor.fAccyCharge") != "")
                {
                    Rec.szComponent = "Wireless Adaptor";
                    Rec.nComponentSort = 24;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Wireless Adaptor Accessory Charge";
                    if (GetParmValue("Pricing.WirelessAdaptor.fAccyCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.WirelessAdaptor.fAccyCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Main Pilot Base Price

                if (GetParmValue("Pricing.fPilotListPrice") != "0" && GetParmValue("Pricing.fPilotListPrice") != "") {
                    // The main pilot base row, group 25, is labelled "Main Pilot - [model]", while
                    // its three adders use the plain group text "Pilot".
                    Rec.szComponent = "Main Pilot";
                    Rec.szComponent = Rec.szComponent + " - [";
                    Rec.szComponent = Rec.szComponent + GetParmValue("MainPilot.sModelNumber", "MainPilot.svsModelNumber", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    Rec.nComponentSort = 25;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.fPilotListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.fPilotListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.fPilotConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.fPilotDiscount");
                    Rec.szNet = GetParmValuef("Pricing.fPilotFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Pricing.fPilotMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Base, spring range and no-bleed device adders sit at nSubSort 1 to 3.
                if (GetParmValue("Pricing.fPilotBaseCharge") != "0" && GetParmValue("Pricing.fPilotBaseCharge") != "")
                {
                    Rec.szComponent = "Pilot";
                    Rec.nComponentSort = 25;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Main Pilot Base Charge";
                    if (GetParmValue("Pricing.fPilotBaseCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fPilotBaseCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fPilotSpringRangeCharge") != "0" && GetParmValue("Pricing.fPilotSpringRangeCharge") != "")
                {
                    Rec.szComponent = "Pilot";
                    Rec.nComponentSort = 25;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Main Pilot Spring Range Adder";
                    if (GetParmValue("Pricing.fPilotSpringRangeCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fPilotSpringRangeCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fPilotNoBleedDeviceCharge") != "0" && GetParmValue("Pricing.fPilotNoBleedDeviceCharge") != "")
                {
                    Rec.szComponent = "Pilot";
                    Rec.nComponentSort = 25;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Main Pilot No Bleed Device Adder";
                    if (GetParmValue("Pricing.fPilotNoBleedDeviceCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fPilotNoBleedDeviceCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Override Pilot Base Price

                if (GetParmValue("Pricing.fOverridePilotListPrice") != "0" && GetParmValue("Pricing.fOverridePilotListPrice") != "")
                {
                    // The override pilot, group 26, repeats the main pilot's layout with keys
                    // starting fOverridePilot. Here the base and adder rows both use the text
                    // "Override Pilot".
                    Rec.szComponent = "Override Pilot";
                    Rec.szComponent = Rec.szComponent + " - [";
                    Rec.szComponent = Rec.szComponent + GetParmValue("OverridePilot.sModelNumber", "OverridePilot.svsModelNumber", m_bFactory);
                    Rec.szComponent = Rec.szComponent + "]";
                    Rec.nComponentSort = 26;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.fOverridePilotListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.fOverridePilotListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.fOverridePilotConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.fOverridePilotDiscount");
                    Rec.szNet = GetParmValuef("Pricing.fOverridePilotFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Pricing.fOverridePilotMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fOverridePilotBaseCharge") != "0" && GetParmValue("Pricing.fOverridePilotBaseCharge") != "")
                {
                    Rec.szComponent = "Override Pilot";
                    Rec.nComponentSort = 26;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Override Pilot Base Charge";
                    if (GetParmValue("Pricing.fOverridePilotBaseCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fOverridePilotBaseCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fOverridePilotSpringRangeCharge") != "0" && GetParmValue("Pricing.fOverridePilotSpringRangeCharge") != "")
                {
                    Rec.szComponent = "Override Pilot";
                    Rec.nComponentSort = 26;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Override Pilot Spring Range Adder";
                    if (GetParmValue("Pricing.fOverridePilotSpringRangeCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fOverridePilotSpringRangeCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fOverridePilotNoBleedDeviceCharge") != "0" && GetParmValue("Pricing.fOverridePilotNoBleedDeviceCharge") != "")
                {
                    Rec.szComponent = "Override Pilot";
                    Rec.nComponentSort = 26;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Override Pilot No Bleed Device Adder";
                    if (GetParmValue("Pricing.fOverridePilotNoBleedDeviceCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fOverridePilotNoBleedDeviceCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Gas Supply Base Price

                if (GetParmValue("Pricing.fGasSupplySystemListPrice") != "0" && GetParmValue("Pricing.fGasSupplySystemListPrice") != "") {
                    // The gas supply system, group 27, has a base row and up to ten adders.
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.fGasSupplySystemListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.fGasSupplySystemListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.fGasSupplySystemConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.fGasSupplySystemDiscount");
                    Rec.szNet = GetParmValuef("Pricing.fGasSupplySystemFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Pricing.fGasSupplySystemMultipler").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fGasSupplySystemBaseCharge") != "0" && GetParmValue("Pricing.fGasSupplySystemBaseCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Gas Supply System Base Charge";
                    if (GetParmValue("Pricing.fGasSupplySystemBaseCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystemBaseCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                // Stage 1 filter, regulator and relief take nSubSort 2 to 4, and stage 2 takes 5
                // to 7. Only a regulator and a relief are read for stage 3, at 8 and 9.
                if (GetParmValue("Pricing.fGasSupplySystem1stStageFilterCharge") != "0" && GetParmValue("Pricing.fGasSupplySystem1stStageFilterCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 2;
                    Rec.szSubComponent = "(+) Gas Supply System Filter 1 Adder";
                    if (GetParmValue("Pricing.fGasSupplySystem1stStageFilterCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystem1stStageFilterCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fGasSupplySystem1stStageRegulatorCharge") != "0" && GetParmValue("Pricing.fGasSupplySystem1stStageRegulatorCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 3;
                    Rec.szSubComponent = "(+) Gas Supply System Regulator 1 Adder";
                    if (GetParmValue("Pricing.fGasSupplySystem1stStageRegulatorCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystem1stStageRegulatorCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fGasSupplySystem1stStageReliefCharge") != "0" && GetParmValue("Pricing.fGasSupplySystem1stStageReliefCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 4;
                    Rec.szSubComponent = "(+) Gas Supply System Relief 1 Adder";
                    if (GetParmValue("Pricing.fGasSupplySystem1stStageReliefCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystem1stStageReliefCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fGasSupplySystem2ndStageFilterCharge") != "0" && GetParmValue("Pricing.fGasSupplySystem2ndStageFilterCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 5;
                    Rec.szSubComponent = "(+) Gas Supply System Filter 2 Adder";
                    if (GetParmValue("Pricing.fGasSupplySystem2ndStageFilterCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystem2ndStageFilterCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fGasSupplySystem2ndStageRegulatorCharge") != "0" && GetParmValue("Pricing.fGasSupplySystem2ndStageRegulatorCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 6;
                    Rec.szSubComponent = "(+) Gas Supply System Regulator 2 Adder";
                    if (GetParmValue("Pricing.fGasSupplySystem2ndStageRegulatorCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystem2ndStageRegulatorCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fGasSupplySystem2ndStageReliefCharge") != "0" && GetParmValue("Pricing.fGasSupplySystem2ndStageReliefCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 7;
                    Rec.szSubComponent = "(+) Gas Supply System Relief 2 Adder";
                    if (GetParmValue("Pricing.fGasSupplySystem2ndStageReliefCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystem2ndStageReliefCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fGasSupplySystem3rdStageRegulatorCharge") != "0" && GetParmValue("Pricing.fGasSupplySystem3rdStageRegulatorCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 8;
                    Rec.szSubComponent = "(+) Gas Supply System Regulator 3 Adder";
                    if (GetParmValue("Pricing.fGasSupplySystem3rdStageRegulatorCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystem3rdStageRegulatorCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fGasSupplySystem3rdStageReliefCharge") != "0" && GetParmValue("Pricing.fGasSupplySystem3rdStageReliefCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 9;
                    Rec.szSubComponent = "(+) Gas Supply System Relief 3 Adder";
                    if (GetParmValue("Pricing.fGasSupplySystem3rdStageReliefCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystem3rdStageReliefCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }

                // The heater adder closes the gas supply group at nSubSort 10.
                if (GetParmValue("Pricing.fGasSupplySystemHeaterCharge") != "0" && GetParmValue("Pricing.fGasSupplySystemHeaterCharge") != "")
                {
                    Rec.szComponent = "Gas Supply System";
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 10;
                    Rec.szSubComponent = "(+) Gas Supply System Heater Adder";
                    if (GetParmValue("Pricing.fGasSupplySystemHeaterCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplySystemHeaterCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                /////Signal Selector Base Price

                if (GetParmValue("Pricing.fSignalSelectorListPrice") != "0" && GetParmValue("Pricing.fSignalSelectorListPrice") != "")
                {
                    // The signal selector, group 28, has a base row and one base-charge adder.
                    Rec.szComponent = "Signal selector";
                    Rec.nComponentSort = 28;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Pricing.fSignalSelectorListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Pricing.fSignalSelectorListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Pricing.fSignalSelectorConsumerNet").ToString();
                    Rec.szDiscount = GetParmValue("Pricing.fSignalSelectorDiscount");
                    Rec.szNet = GetParmValuef("Pricing.fSignalSelectorFinalPrice").ToString();
                    Rec.szCNMultiplier = GetParmValuef("Pricing.fSignalSelectorMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Pricing.fSignalSelectorBaseCharge") != "0" && GetParmValue("Pricing.fSignalSelectorBaseCharge") != "")
                {
                    Rec.szComponent = "Signal selector";
                    Rec.nComponentSort = 28;
                    Rec.nSubSort = 1;
                    Rec.szSubComponent = "(+) Base Charge";
                    if (GetParmValue("Pricing.fSignalSelectorBaseCharge") == "-1")
                    {
                        Rec.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        Rec.szSubComponentCharge = GetParmValue("Pricing.fSignalSelectorBaseCharge");
                    }
                    Rec.szCNPrice = "";
                    Rec.szDiscount = "";
                    Rec.szNet = "0";
                    m_CurrentComponentPrices.Add(Rec);
                }
                ////Directional Valves Base Price
                if (GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup").Contains("Belnetor"))
                {
                    // Directional valves are built only for a Belnetor group, the reverse of the
                    // positioner airset.
                    if (GetParmValue("Pricing.fDirectionalValvesListPrice") != "0" && GetParmValue("Pricing.fDirectionalValvesListPrice") != "")
                    {
                        Rec.szComponent = "Directional Valves";
                        // nComponentSort 29 is shared with the desuperheater group built earlier.
                        Rec.nComponentSort = 29;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (GetParmValue("Pricing.fDirectionalValvesListPrice") == "-1")
                        {
                            Rec.szListPrice = "CF";
                        }
                        else
                        {
                            Rec.szListPrice = GetParmValue("Pricing.fDirectionalValvesListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Pricing.fDirectionalValvesConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Pricing.fDirectionalValvesDiscount");
                        Rec.szNet = GetParmValuef("Pricing.fDirectionalValvesFinalPrice").ToString();
                        Rec.szCNMultiplier = GetParmValuef("Pricing.fDirectionalValvesMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Two override pilot and two solenoid directional valve base charges follow at
                    // nSubSort 1 to 4. They are filed under this group rather than under the pilot
                    // or solenoid groups.
                    if (GetParmValue("Pricing.fOverridePilotDirectionalValve1BaseCharge") != "0" && GetParmValue("Pricing.fOverridePilotDirectionalValve1BaseCharge") != "")
                    {
                        Rec.szComponent = "Directional Valves";
                        Rec.nComponentSort = 29;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Override Pilot Directional Valve 1 Base Charge";
                        if (GetParmValue("Pricing.fOverridePilotDirectionalValve1BaseCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fOverridePilotDirectionalValve1BaseCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fOverridePilotDirectionalValve2BaseCharge") != "0" && GetParmValue("Pricing.fOverridePilotDirectionalValve2BaseCharge") != "")
                    {
                        Rec.szComponent = "Directional Valves";
                        Rec.nComponentSort = 29;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Override Pilot Directional Valve 2 Base Charge";
                        if (GetParmValue("Pricing.fOverridePilotDirectionalValve2BaseCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fOverridePilotDirectionalValve2BaseCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fSolenoidDirectionalValve1BaseCharge") != "0" && GetParmValue("Pricing.fSolenoidDirectionalValve1BaseCharge") != "")
                    {
                        Rec.szComponent = "Directional Valves";
                        Rec.nComponentSort = 29;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Solenoid Directional Valve 1 Base Charge";
                        if (GetParmValue("Pricing.fSolenoidDirectionalValve1BaseCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fSolenoidDirectionalValve1BaseCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fSolenoidDirectionalValve2BaseCharge") != "0" && GetParmValue("Pricing.fSolenoidDirectionalValve2BaseCharge") != "")
                    {
                        Rec.szComponent = "Directional Valves";
                        Rec.nComponentSort = 29;
                        Rec.nSubSort = 4;
                        Rec.szSubComponent = "(+) Solenoid Directional Valve 2 Base Charge";
                        if (GetParmValue("Pricing.fSolenoidDirectionalValve2BaseCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fSolenoidDirectionalValve2BaseCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                ////Pneumatic Accessories Base Price
                if (GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup").Contains("Belnetor"))
                {
                    // Pneumatic accessories, group 30, are also Belnetor-only. Speed control
                    // valve, manual control valve and gas supply deodorizer charges follow at
                    // nSubSort 1 to 3.
                    if (GetParmValue("Pricing.fPneumaticAccessoriesListPrice") != "0" && GetParmValue("Pricing.fPneumaticAccessoriesListPrice") != "")
                    {
                        Rec.szComponent = "Pneumatic Accessories";
                        Rec.nComponentSort = 30;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "";
                        if (GetParmValue("Pricing.fPneumaticAccessoriesListPrice") == "-1")
                        {
                            Rec.szListPrice = "CF";
                        }
                        else
                        {
                            Rec.szListPrice = GetParmValue("Pricing.fPneumaticAccessoriesListPrice");
                        }
                        Rec.szSubComponentCharge = "";
                        Rec.szCNPrice = GetParmValuef("Pricing.fPneumaticAccessoriesConsumerNet").ToString();
                        Rec.szDiscount = GetParmValue("Pricing.fPneumaticAccessoriesDiscount");
                        Rec.szNet = GetParmValuef("Pricing.fPneumaticAccessoriesFinalPrice").ToString();
                        Rec.szCNMultiplier = GetParmValuef("Pricing.fPneumaticAccessoriesMultiplier").ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fSpeedControlValveBaseCharge") != "0" && GetParmValue("Pricing.fSpeedControlValveBaseCharge") != "")
                    {
                        Rec.szComponent = "Pneumatic Accessories";
                        Rec.nComponentSort = 30;
                        Rec.nSubSort = 1;
                        Rec.szSubComponent = "(+) Speed Control Valve Base Charge";
                        if (GetParmValue("Pricing.fSpeedControlValveBaseCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fSpeedControlValveBaseCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fManualControlValveBaseCharge") != "0" && GetParmValue("Pricing.fManualControlValveBaseCharge") != "")
                    {
                        Rec.szComponent = "Pneumatic Accessories";
                        Rec.nComponentSort = 30;
                        Rec.nSubSort = 2;
                        Rec.szSubComponent = "(+) Manual Control Valve Base Charge";
                        if (GetParmValue("Pricing.fManualControlValveBaseCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fManualControlValveBaseCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Pricing.fGasSupplyDeodorizerBaseCharge") != "0" && GetParmValue("Pricing.fGasSupplyDeodorizerBaseCharge") != "")
                    {
                        Rec.szComponent = "Pneumatic Accessories";
                        Rec.nComponentSort = 30;
                        Rec.nSubSort = 3;
                        Rec.szSubComponent = "(+) Gas Supply Deodorizer Base Charge";
                        if (GetParmValue("Pricing.fGasSupplyDeodorizerBaseCharge") == "-1")
                        {
                            Rec.szSubComponentCharge = "CF";
                        }
                        else
                        {
                            Rec.szSubComponentCharge = GetParmValue("Pricing.fGasSupplyDeodorizerBaseCharge");
                        }
                        Rec.szCNPrice = "";
                        Rec.szDiscount = "";
                        Rec.szNet = "0";
                        m_CurrentComponentPrices.Add(Rec);
                    }
                }
                ////QS/ITP Base Price
                if (GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalFinalPrice") != "0" && GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalFinalPrice") != "")
                {
                    // The ITP row is tested on fQPTotalFinalPrice, not on its list price, so it
                    // can appear with a list price of "0" or "". The "-1" check below applies to
                    // fQPTotalListPrice, not to the key tested here.
                    Rec.szComponent = "ITP";
                    // Group 33 is the highest nComponentSort in the valve configuration; no row
                    // here uses 31 or 32.
                    Rec.nComponentSort = 33;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalListPrice") == "-1") {
                        Rec.szListPrice = "CF";
                    } else {
                        Rec.szListPrice = GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalListPrice");
                    }
                    Rec.szSubComponentCharge = "";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.QualityPlans.fQPTotalConsumerNet").ToString();
                    // The discount key is fQPDiscount, while the other ITP amounts use fQPTotal
                    // keys.
                    Rec.szDiscount = GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPDiscount");
                    Rec.szNet = GetParmValuef("Parameters.Pricing.Base.QualityPlans.fQPTotalFinalPrice").ToString();
                    // The ITP multiplier comes from fITPMultiplier. If this row runs, that value
                    // stays on Rec for the user accessory rows, which never set szCNMultiplier.
                    Rec.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fITPMultiplier").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }
                // LoadItemFactoryNotePricesExcel receives szline and the list after the last
                // valve-configuration row and before nSort changes. Rec itself is not passed.
                LoadItemFactoryNotePricesExcel(szline, m_CurrentComponentPrices);
                ////User Accessories
                Rec.nSort = 3;
                // The category switches to "User Accessories" with nSort 3. szCNMultiplier is not
                // assigned in this section, so each accessory row carries the multiplier of the
                // last base row built above.
                Rec.szCateogory = "User Accessories";
                // Only a total of exactly "-1" takes the else branch, which writes one CF summary
                // row. Any other total, including "" or "0", goes on to the six per-accessory
                // tests.
                if (GetParmValue("Pricing.fUserAccyTotalFinalListPrice") != "-1") {
                    // Each accessory is tested on its iNetPrice text, which must be neither "0"
                    // nor "". Accessories 1 to 6 take nComponentSort 20 to 25, one group each, all
                    // with nSubSort 0.
                    if (GetParmValue("Accessory1.iNetPrice") != "0" && GetParmValue("Accessory1.iNetPrice") != "") {
                        // The group text is the accessory's sModel text, so an accessory with no
                        // model text gets an empty group label.
                        Rec.szComponent = GetParmValue("Accessory1.sModel");
                        Rec.nComponentSort = 20;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "(+) Accessory 1";
                        Rec.szSubComponentCharge = "";
                        // A single space, not an empty string, goes in the list price column for
                        // user accessory and net adder rows.
                        Rec.szListPrice = " ";
                        Rec.szCNPrice = GetParmValuef("Accessory1.iNetPrice").ToString();
                        // Every accessory uses the same fuserAccyDiscount. It is converted with
                        // GetParmValuef and ToString, unlike the raw discount text on valve rows.
                        Rec.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        // getNetPrice receives the consumer net and discount as the text just
                        // stored on Rec. Its input is therefore the ToString form of the converted
                        // values, not the parameters' stored text.
                        Rec.szNet = getNetPrice(Rec.szCNPrice, Rec.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    // Accessory 2 repeats the block with nComponentSort 21; accessories 3 to 6
                    // follow with 22 to 25.
                    if (GetParmValue("Accessory2.iNetPrice") != "0" && GetParmValue("Accessory2.iNetPrice") != "") {
                        Rec.szComponent = GetParmValue("Accessory2.sModel");
                        Rec.nComponentSort = 21;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "(+) Accessory 2";
                        Rec.szSubComponentCharge = "";
                        Rec.szListPrice = " ";
                        Rec.szCNPrice = GetParmValuef("Accessory2.iNetPrice").ToString();
                        Rec.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        Rec.szNet = getNetPrice(Rec.szCNPrice, Rec.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Accessory3.iNetPrice") != "0" && GetParmValue("Accessory3.iNetPrice") != "") {
                        Rec.szComponent = GetParmValue("Accessory3.sModel");
                        Rec.nComponentSort = 22;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "(+) Accessory 3";
                        Rec.szSubComponentCharge = "";
                        Rec.szListPrice = " ";
                        Rec.szCNPrice = GetParmValuef("Accessory3.iNetPrice").ToString();
                        Rec.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        Rec.szNet = getNetPrice(Rec.szCNPrice, Rec.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Accessory4.iNetPrice") != "0" && GetParmValue("Accessory4.iNetPrice") != "") {
                        Rec.szComponent = GetParmValue("Accessory4.sModel");
                        Rec.nComponentSort = 23;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "(+) Accessory 4";
                        Rec.szSubComponentCharge = "";
                        Rec.szListPrice = " ";
                        Rec.szCNPrice = GetParmValuef("Accessory4.iNetPrice").ToString();
                        Rec.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        Rec.szNet = getNetPrice(Rec.szCNPrice, Rec.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Accessory5.iNetPrice") != "0" && GetParmValue("Accessory5.iNetPrice") != "") {
                        Rec.szComponent = GetParmValue("Accessory5.sModel");
                        Rec.nComponentSort = 24;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "(+) Accessory 5";
                        Rec.szSubComponentCharge = "";
                        Rec.szListPrice = " ";
                        Rec.szCNPrice = GetParmValuef("Accessory5.iNetPrice").ToString();
                        Rec.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        Rec.szNet = getNetPrice(Rec.szCNPrice, Rec.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }

                    if (GetParmValue("Accessory6.iNetPrice") != "0" && GetParmValue("Accessory6.iNetPrice") != "") {
                        Rec.szComponent = GetParmValue("Accessory6.sModel");
                        Rec.nComponentSort = 25;
                        Rec.nSubSort = 0;
                        Rec.szSubComponent = "(+) Accessory 6";
                        Rec.szSubComponentCharge = "";
                        Rec.szListPrice = " ";
                        Rec.szCNPrice = GetParmValuef("Accessory6.iNetPrice").ToString();
                        Rec.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        Rec.szNet = getNetPrice(Rec.szCNPrice, Rec.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(Rec);
                    }
                } else {
                    // With the total at "-1", only this summary row is written: group 26, list
                    // price "CF", consumer net from fUserAccyTotalConsumerNet, and net from
                    // getNetPrice applied to that consumer net and the shared discount.
                    Rec.szComponent = "User Accessories";
                    Rec.nComponentSort = 26;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    Rec.szSubComponentCharge = "";
                    Rec.szListPrice = "CF";
                    Rec.szCNPrice = GetParmValuef("Pricing.fUserAccyTotalConsumerNet").ToString();
                    Rec.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                    Rec.szNet = getNetPrice(Rec.szCNPrice, Rec.szDiscount).ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                //Net Adders
                Rec.nSort = 4;
                // Net Adders use nSort 4. Each row is guarded by its consumer net and takes its
                // net from the separate "Pricing.fAdderNFinalPrice" parameter, so the net is not
                // recalculated here, and they carry no multiplier.
                Rec.szCateogory = "Net Adders";
                Rec.szCNMultiplier = "";
                // Adders 1 to 5 take nComponentSort 27 to 31 with nSubSort 0. Unlike user
                // accessories, no total value switches them into a single CF summary row.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet") != "") {
                    // The group text is the sAdderN label text, so an adder with a consumer net
                    // but no label appears with empty group text.
                    Rec.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder1");
                    Rec.nComponentSort = 27;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    Rec.szSubComponentCharge = "";
                    Rec.szListPrice = " ";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet").ToString();
                    // The discount key sits beside the consumer net under
                    // Parameters.Pricing.Base.Adders, while the net key sits directly under
                    // Pricing.
                    Rec.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder1Discount").ToString();
                    Rec.szNet = GetParmValuef("Pricing.fAdder1FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                // The blocks for adders 2 to 5 repeat the pattern with their numbered keys and
                // groups 28 to 31.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet") != "") {
                    Rec.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder2");
                    Rec.nComponentSort = 28;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    Rec.szSubComponentCharge = "";
                    Rec.szListPrice = " ";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet").ToString();
                    Rec.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder2Discount").ToString();
                    Rec.szNet = GetParmValuef("Pricing.fAdder2FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet") != "") {
                    Rec.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder3");
                    Rec.nComponentSort = 29;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    Rec.szSubComponentCharge = "";
                    Rec.szListPrice = " ";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet").ToString();
                    Rec.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder3Discount").ToString();
                    Rec.szNet = GetParmValuef("Pricing.fAdder3FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet") != "") {
                    Rec.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder4");
                    Rec.nComponentSort = 30;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    Rec.szSubComponentCharge = "";
                    Rec.szListPrice = " ";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet").ToString();
                    Rec.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder4Discount").ToString();
                    Rec.szNet = GetParmValuef("Pricing.fAdder4FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet") != "") {
                    Rec.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder5");
                    Rec.nComponentSort = 31;
                    Rec.nSubSort = 0;
                    Rec.szSubComponent = "";
                    Rec.szSubComponentCharge = "";
                    Rec.szListPrice = " ";
                    Rec.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet").ToString();
                    Rec.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder5Discount").ToString();
                    Rec.szNet = GetParmValuef("Pricing.fAdder5FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(Rec);
                }

            }
            catch (Exception ErrExpt)
            {
                // In iAppMode 0 the exception, the mode and the method and class names go to
                // ExceptionHandler.HandleException. The method then returns normally, and the list
                // keeps whatever rows were added before the failure.
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ErrExpt, "LoadCvComponentCharges", "QSRC");
                }
                else
                {
                    // In any other mode the message is written to the log through
                    // ExceptionHandler.WriteLog, with notifyIcon1 passed by reference together
                    // with sVNXFile and sPrintStartTime.
                    ExceptionHandler.WriteLog(ErrExpt.Message, "LoadCvComponentCharges", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    // Environment.Exit ends the process with exit code 7. In this mode the caller
                    // never regains control, so the partial list is never read.
                    System.Environment.Exit(7);
                }
            }
        }
    }
}
