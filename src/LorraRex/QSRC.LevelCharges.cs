/*
 * Builds an itemised price breakdown for a level configuration by reading named pricing
 * parameters. For each charge that is not zero, it appends one typeComponentPrice row to
 * m_CurrentComponentPrices. LoadLvComponentCharges clears that list and then walks a fixed
 * sequence of components. Each main row carries list price, consumer net, discount, net and
 * multiplier, and each adder row beneath it carries only a sub-component charge. Midway it passes
 * sitem to LoadItemFactoryNotePrices, then appends user accessory rows and up to five net adder
 * rows. Rows are tagged with nSort, nComponentSort and nSubSort, and any exception is routed by
 * iAppMode either to ExceptionHandler.HandleException or to a log write followed by process exit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace LorraRex
{
    public partial class QSRC : Component
    {
        /// <summary>
        /// Rebuilds m_CurrentComponentPrices for the current parameter set. GetParmValue supplies
        /// raw strings, which are compared against "0", "" and "-1". GetParmValuef supplies values
        /// that are formatted with ToString for display. The only other input, sitem, goes straight
        /// to LoadItemFactoryNotePrices. The blocks below append rows in nComponentSort order 0
        /// through 24, and that call sits between the rows for 11 and 13.
        /// </summary>
        private void LoadLvComponentCharges(string sitem)
        {
            // The Clear and every lookup share this one try. A failure in any block stops all
            // later blocks, and rows appended before the failure stay in m_CurrentComponentPrices.
            try
            {
                // One typeComponentPrice variable is reused for every row. Each block overwrites
                // only the fields it names before calling Add, so any field a block leaves alone
                // still holds its last assigned value. That is why blocks reset
                // szSubComponentCharge, szCNPrice or szDiscount explicitly instead of relying on
                // fresh defaults.
                typeComponentPrice oComponent = new typeComponentPrice();
                // Clearing first makes each call replace the breakdown instead of adding to rows
                // from an earlier call.
                m_CurrentComponentPrices.Clear();

                // Component Level 
                oComponent.nSort = 0;
                // nSort and szCateogory are set once here. They stay at 0 and "Level
                // Configuration" for every row up to the LoadItemFactoryNotePrices call; only the
                // accessory and net adder sections change them later.
                oComponent.szCateogory = "Level Configuration";
                // This is the inclusion rule used by every level charge: a row is added only when
                // the parameter string is neither "0" nor empty. It is a plain string comparison,
                // so a stored "0.00" or "0.0" is not equal to "0" and still produces a row.
                if (GetParmValue("Pricing.Levels.fBaseListPrice") != "0" && GetParmValue("Pricing.Levels.fBaseListPrice") != "")
                {
                    // The label is built as "Base S/A - [" + model + "]". A ServiceLevel.sModel of
                    // "ABC" gives "Base S/A - [ABC]", and an empty model gives "Base S/A - []".
                    oComponent.szComponent = "Base S/A";
                    oComponent.szComponent += " - [";
                    oComponent.szComponent += GetParmValue("ServiceLevel.sModel");
                    oComponent.szComponent += "]";
                    // Main rows use nSubSort 0; the adder rows that share their nComponentSort
                    // count up from 1.
                    oComponent.nComponentSort = 0;
                    oComponent.nSubSort = 0;
                    // The sub-component label is cleared because the variable is shared, so a main
                    // row must not carry a label left over from an earlier adder row.
                    oComponent.szSubComponent = "";
                    // A stored "-1" is shown as the text "CF" instead of a price; any other
                    // non-zero, non-empty value is copied unchanged. For example "1250" becomes
                    // szListPrice "1250" and "-1" becomes "CF". A "0" never reaches this point
                    // because the outer check already skipped the row.
                    if (GetParmValue("Pricing.Levels.fBaseListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.Levels.fBaseListPrice");
                    }
                    // Main rows carry no sub-component charge. Resetting it here keeps an adder
                    // charge from a previous row out of this row.
                    oComponent.szSubComponentCharge = "";
                    // Consumer net, net and multiplier are read through GetParmValuef and
                    // formatted with ToString. The discount is copied as the raw GetParmValue
                    // string, so it keeps the exact text stored in the parameter.
                    oComponent.szCNPrice = GetParmValuef("Pricing.Levels.fBaseConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.Levels.fBaseDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.Levels.fBaseFinalPrice").ToString();
                    // This multiplier is read from the Parameters.Pricing.Base branch, not from
                    // Pricing.Levels like the other values in this row.
                    oComponent.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fBaseMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // Adder rows are tested independently of the main row. A non-zero
                // Pricing.fBasePriceCharge adds its row even when the Base S/A row above was
                // skipped.
                if (GetParmValue("Pricing.fBasePriceCharge") != "0" && GetParmValue("Pricing.fBasePriceCharge") != "")
                {
                    // Adder rows under nComponentSort 0 are labelled "Body S/A" while the main row
                    // uses "Base S/A". They share nComponentSort 0 and are told apart by nSubSort
                    // 1 to 3.
                    oComponent.szComponent = "Body S/A";
                    oComponent.nComponentSort = 0;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+) Base Charge";
                    // The same "-1" to "CF" rule applies here, but to szSubComponentCharge instead
                    // of szListPrice. A stored value such as "75" is kept as the string "75".
                    if (GetParmValue("Pricing.fBasePriceCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fBasePriceCharge");
                    }
                    // Adder rows blank consumer net and discount and set net to the string "0", so
                    // the amount appears only in szSubComponentCharge. szListPrice and
                    // szCNMultiplier are not assigned in adder blocks and keep whatever the last
                    // main row left in oComponent.
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The flange profile adder follows the same inclusion and "CF" rules as the base
                // charge, at nSubSort 2.
                if (GetParmValue("Pricing.fFlangeFinishCharge") != "0" && GetParmValue("Pricing.fFlangeFinishCharge") != "")
                {
                    oComponent.szComponent = "Body S/A";
                    oComponent.nComponentSort = 0;
                    oComponent.nSubSort = 2;
                    oComponent.szSubComponent = "(+) Flange Profile Adder";
                    if (GetParmValue("Pricing.fFlangeFinishCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fFlangeFinishCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The special range adder at nSubSort 3 is the last row for nComponentSort 0.
                if (GetParmValue("Pricing.fRangeCharge") != "0" && GetParmValue("Pricing.fRangeCharge") != "")
                {
                    oComponent.szComponent = "Body S/A";
                    oComponent.nComponentSort = 0;
                    oComponent.nSubSort = 3;
                    oComponent.szSubComponent = "(+) Special Range Adder";
                    if (GetParmValue("Pricing.fRangeCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fRangeCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // Instrument
                if (GetParmValue("Pricing.Levels.fPirmeInstrumentListPrice") != "0" && GetParmValue("Pricing.Levels.fPirmeInstrumentListPrice") != "")
                {
                    // The Instrument main row uses nComponentSort 1. It has the same field layout
                    // as Base S/A, but its label is plain text with no model suffix.
                    oComponent.szComponent = "Instrument";
                    oComponent.nComponentSort = 1;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    // The list price key tested here is the same one used by the inclusion check
                    // just above, so "CF" appears only when that parameter is exactly "-1".
                    if (GetParmValue("Pricing.Levels.fPirmeInstrumentListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.Levels.fPirmeInstrumentListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    // The consumer net, discount, net and multiplier keys for this row are read
                    // exactly as written. Each lookup is separate, so any one of them can be empty
                    // while the row is still added.
                    oComponent.szCNPrice = GetParmValuef("Pricing.Levels.fPrimeInstrumentConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.Levels.fPrimeInstrumentDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.Levels.fPrimeInstrumentFinalPrice").ToString();
                    oComponent.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fPirmeInstrumentMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The instrument charge adder uses nSubSort 1. It is added whenever its own
                // parameter is non-zero and non-empty, whether or not the Instrument main row
                // exists.
                if (GetParmValue("Pricing.fInstrumentCharge") != "0" && GetParmValue("Pricing.fInstrumentCharge") != "")
                {
                    oComponent.szComponent = "Instrument";
                    oComponent.nComponentSort = 1;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+) Instrument Charge";
                    if (GetParmValue("Pricing.fInstrumentCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fInstrumentCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The output connection adder at nSubSort 2 is the last instrument row.
                if (GetParmValue("Pricing.fOutputConnectionCharge") != "0" && GetParmValue("Pricing.fOutputConnectionCharge") != "")
                {
                    oComponent.szComponent = "Instrument";
                    oComponent.nComponentSort = 1;
                    oComponent.nSubSort = 2;
                    oComponent.szSubComponent = "(+) Output Connection Adder";
                    if (GetParmValue("Pricing.fOutputConnectionCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fOutputConnectionCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // Instrument Airset
                if (GetParmValue("Pricing.Levels.fInstrumentAirsetListPrice") != "0" && GetParmValue("Pricing.Levels.fInstrumentAirsetListPrice") != "")
                {
                    // The Instrument Airset main row uses nComponentSort 2 and has a plain label.
                    oComponent.szComponent = "Instrument Airset";
                    oComponent.nComponentSort = 2;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    if (GetParmValue("Pricing.Levels.fInstrumentAirsetListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.Levels.fInstrumentAirsetListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Pricing.Levels.fInstrumentAirsetConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.Levels.fInstrumentAirsetDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.Levels.fInstrumentAirsetFinalPrice").ToString();
                    // Unlike the other main rows, the Airset multiplier is read from the
                    // Pricing.Levels branch instead of Parameters.Pricing.Base.
                    oComponent.szCNMultiplier = GetParmValuef("Pricing.Levels.fInstrumentAirsetMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // Airset adders take nSubSort 1 to 3 in this order: base charge, gauge, then
                // mount. Each is tested on its own parameter.
                if (GetParmValue("Pricing.fInstrumentAirsetCharge") != "0" && GetParmValue("Pricing.fInstrumentAirsetCharge") != "")
                {
                    oComponent.szComponent = "Instrument Airset";
                    oComponent.nComponentSort = 2;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+) Instrument Airset Base Charge";
                    if (GetParmValue("Pricing.fInstrumentAirsetCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fInstrumentAirsetCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The gauge adder uses nSubSort 2. Its display label text is stored exactly as
                // written.
                if (GetParmValue("Pricing.fInstrumentAirsetGaugeCharge") != "0" && GetParmValue("Pricing.fInstrumentAirsetGaugeCharge") != "")
                {
                    oComponent.szComponent = "Instrument Airset";
                    oComponent.nComponentSort = 2;
                    oComponent.nSubSort = 2;
                    oComponent.szSubComponent = "(+) Instrument Airset Guage Adder";
                    if (GetParmValue("Pricing.fInstrumentAirsetGaugeCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fInstrumentAirsetGaugeCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The mount adder at nSubSort 3 is the last Airset row.
                if (GetParmValue("Pricing.fInstrumentAirsetMountCharge") != "0" && GetParmValue("Pricing.fInstrumentAirsetMountCharge") != "")
                {
                    oComponent.szComponent = "Instrument Airset";
                    oComponent.nComponentSort = 2;
                    oComponent.nSubSort = 3;
                    oComponent.szSubComponent = "(+) Instrument Airset Mount Adder";
                    if (GetParmValue("Pricing.fInstrumentAirsetMountCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fInstrumentAirsetMountCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // Torque Tube
                if (GetParmValue("Pricing.Levels.fTorqueTubeListPrice") != "0" && GetParmValue("Pricing.Levels.fTorqueTubeListPrice") != "")
                {
                    // The Torque Tube main row uses nComponentSort 3 and has one possible adder at
                    // nSubSort 1.
                    oComponent.szComponent = "Torque Tube";
                    oComponent.nComponentSort = 3;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    if (GetParmValue("Pricing.Levels.fTorqueTubeListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.Levels.fTorqueTubeListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Pricing.Levels.fTorqueTubeConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.Levels.fTorqueTubeDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.Levels.fTorqueTubeFinalPrice").ToString();
                    oComponent.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTorqueTubeMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // This torque tube adder carries its amount only in szSubComponentCharge, with net
                // fixed at "0" like every other adder row.
                if (GetParmValue("Pricing.fTorqueTubeCharge") != "0" && GetParmValue("Pricing.fTorqueTubeCharge") != "")
                {
                    oComponent.szComponent = "Torque Tube";
                    oComponent.nComponentSort = 3;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+) Torque Tube Charge";
                    if (GetParmValue("Pricing.fTorqueTubeCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fTorqueTubeCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // Drain Connection
                if (GetParmValue("Pricing.Levels.fDrainConnListPrice") != "0" && GetParmValue("Pricing.Levels.fDrainConnListPrice") != "")
                {
                    // The Drain Connection main row uses nComponentSort 4, with its values read
                    // from the fDrainConn keys under Pricing.Levels.
                    oComponent.szComponent = "Drain Connection";
                    oComponent.nComponentSort = 4;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    if (GetParmValue("Pricing.Levels.fDrainConnListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.Levels.fDrainConnListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Pricing.Levels.fDrainConnConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.Levels.fDrainConnDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.Levels.fDrainConnFinalPrice").ToString();
                    oComponent.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fDrainConnMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The drain adder's inclusion uses Pricing.fDrainCharge, a key separate from the
                // fDrainConn list price key above.
                if (GetParmValue("Pricing.fDrainCharge") != "0" && GetParmValue("Pricing.fDrainCharge") != "")
                {
                    oComponent.szComponent = "Drain Connection";
                    oComponent.nComponentSort = 4;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+) Drain Connection Adder";
                    if (GetParmValue("Pricing.fDrainCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fDrainCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // Vent Connection
                if (GetParmValue("Pricing.Levels.fVentConnListPrice") != "0" && GetParmValue("Pricing.Levels.fVentConnListPrice") != "")
                {
                    // The Vent Connection main row uses nComponentSort 5 and follows the same
                    // pattern as the drain row.
                    oComponent.szComponent = "Vent Connection";
                    oComponent.nComponentSort = 5;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    if (GetParmValue("Pricing.Levels.fVentConnListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.Levels.fVentConnListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Pricing.Levels.fVentConnConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.Levels.fVentConnDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.Levels.fVentConnFinalPrice").ToString();
                    oComponent.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fVentConnMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The vent adder label "(+)Vent Connection Adder" has no space after the "(+)"
                // prefix, unlike the earlier adder labels.
                if (GetParmValue("Pricing.fVentCharge") != "0" && GetParmValue("Pricing.fVentCharge") != "")
                {
                    oComponent.szComponent = "Vent Connection";
                    oComponent.nComponentSort = 5;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+)Vent Connection Adder";
                    if (GetParmValue("Pricing.fVentCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fVentCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // Protection
                if (GetParmValue("Pricing.Base.Protection.fListPrice") != "0" && GetParmValue("Pricing.Base.Protection.fListPrice") != "")
                {
                    // The Protection main row uses nComponentSort 6. Its list price, consumer net,
                    // discount and final price come from the Pricing.Base.Protection branch rather
                    // than Pricing.Levels.
                    oComponent.szComponent = "Protection";
                    oComponent.nComponentSort = 6;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    if (GetParmValue("Pricing.Base.Protection.fListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.Base.Protection.fListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Pricing.Base.Protection.fConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.Base.Protection.fDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.Base.Protection.fFinalPrice").ToString();
                    oComponent.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fProtectionMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The protection adder at nSubSort 1 is tested on Pricing.fProtectionCharge.
                if (GetParmValue("Pricing.fProtectionCharge") != "0" && GetParmValue("Pricing.fProtectionCharge") != "")
                {
                    oComponent.szComponent = "Protection";
                    oComponent.nComponentSort = 6;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+)Protection Adder";
                    if (GetParmValue("Pricing.fProtectionCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fProtectionCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // Compliance
                if (GetParmValue("Pricing.Base.Compliance.fListPrice") != "0" && GetParmValue("Pricing.Base.Compliance.fListPrice") != "")
                {
                    // The Compliance main row uses nComponentSort 7 and reads its values from the
                    // Pricing.Base.Compliance branch.
                    oComponent.szComponent = "Compliance";
                    oComponent.nComponentSort = 7;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    if (GetParmValue("Pricing.Base.Compliance.fListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.Base.Compliance.fListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Pricing.Base.Compliance.fConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.Base.Compliance.fDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.Base.Compliance.fFinalPrice").ToString();
                    oComponent.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fComplianceMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The compliance adder at nSubSort 1 follows the same "-1" to "CF" rule.
                if (GetParmValue("Pricing.fComplianceCharge") != "0" && GetParmValue("Pricing.fComplianceCharge") != "")
                {
                    oComponent.szComponent = "Compliance";
                    oComponent.nComponentSort = 7;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+)Compliance Adder";
                    if (GetParmValue("Pricing.fComplianceCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fComplianceCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // Wireless Adaptor
                if (GetParmValue("Pricing.WirelessAdaptor.fListPrice") != "0" && GetParmValue("Pricing.WirelessAdaptor.fListPrice") != "")
                {
                    // The Wireless Adaptor main row uses nComponentSort 8. Its label gets a model
                    // suffix in brackets, fetched through the three-argument GetParmValue overload
                    // with two keys and m_bFactory.
                    oComponent.szComponent = "Wireless Adaptor";
                    oComponent.szComponent += " - [";
                    oComponent.szComponent += GetParmValue("WirelessAdaptor.sModel", "WirelessAdaptor.svsModel", m_bFactory);
                    oComponent.szComponent += "]";
                    oComponent.nComponentSort = 8;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    if (GetParmValue("Pricing.WirelessAdaptor.fListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.WirelessAdaptor.fListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Pricing.WirelessAdaptor.fConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.WirelessAdaptor.fDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.WirelessAdaptor.fFinalPrice").ToString();
                    // The multiplier for this row comes from Pricing.WirelessAdaptor.fMultiplier,
                    // in the same branch as its other values.
                    oComponent.szCNMultiplier = GetParmValuef("Pricing.WirelessAdaptor.fMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // Wireless adaptor adders use nSubSort 1 for the base charge and 2 for the
                // accessory charge.
                if (GetParmValue("Pricing.WirelessAdaptor.fBaseCharge") != "0" && GetParmValue("Pricing.WirelessAdaptor.fBaseCharge") != "")
                {
                    oComponent.szComponent = "Wireless Adaptor";
                    oComponent.nComponentSort = 8;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+) Wireless Adaptor Base Charge";
                    if (GetParmValue("Pricing.WirelessAdaptor.fBaseCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.WirelessAdaptor.fBaseCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }
                if (GetParmValue("Pricing.WirelessAdaptor.fAccyCharge") != "0" && GetParmValue("Pricing.WirelessAdaptor.fAccyCharge") != "")
                {
                    oComponent.szComponent = "Wireless Adaptor";
                    oComponent.nComponentSort = 8;
                    oComponent.nSubSort = 2;
                    oComponent.szSubComponent = "(+) Wireless Adaptor Accessory Charge";
                    if (GetParmValue("Pricing.WirelessAdaptor.fAccyCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.WirelessAdaptor.fAccyCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // ITP
                if (GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalFinalPrice") != "0" && GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalFinalPrice") != "")
                {
                    // The ITP main row uses nComponentSort 9. Inclusion is tested on
                    // fQPTotalFinalPrice, not on a list price. A plan whose total final price is
                    // "0" or empty is skipped even if its list price is set.
                    oComponent.szComponent = "ITP";
                    oComponent.nComponentSort = 9;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    // The list price is read from fQPTotalListPrice, a different key from the one
                    // that admitted the row. A "-1" there still shows as "CF".
                    if (GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Parameters.Pricing.Base.QualityPlans.fQPTotalConsumerNet").ToString();
                    // The discount key fQPDiscount has no "Total" in it, unlike the consumer net
                    // and final price keys of this row.
                    oComponent.szDiscount = GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPDiscount");
                    oComponent.szNet = GetParmValuef("Parameters.Pricing.Base.QualityPlans.fQPTotalFinalPrice").ToString();
                    oComponent.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fITPMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The ITP adder at nSubSort 1 is tested on Pricing.fITPCharge.
                if (GetParmValue("Pricing.fITPCharge") != "0" && GetParmValue("Pricing.fITPCharge") != "")
                {
                    oComponent.szComponent = "ITP";
                    oComponent.nComponentSort = 9;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+)ITP Adder";
                    if (GetParmValue("Pricing.fITPCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fITPCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // Tubing
                if (GetParmValue("Parameters.Pricing.Base.Accessories.fTUBListPrice") != "0" && GetParmValue("Parameters.Pricing.Base.Accessories.fTUBListPrice") != "")
                {
                    // The Tubing row uses nComponentSort 10 and has no adders. Its label combines
                    // two configuration values, for example material "M" and fitting "F" give
                    // "Tubing - [M, F]".
                    oComponent.szComponent = "Tubing";
                    oComponent.szComponent += " - [";
                    // The three-argument GetParmValue overload receives the same key twice here,
                    // plus m_bFactory.
                    oComponent.szComponent += GetParmValue("Parameters.Configuration.Accessories.Tubing.sTubingMaterial", "Parameters.Configuration.Accessories.Tubing.sTubingMaterial", m_bFactory);
                    oComponent.szComponent += ", ";
                    oComponent.szComponent += GetParmValue("Parameters.Configuration.Accessories.Tubing.sFittingType", "Parameters.Configuration.Accessories.Tubing.sFittingType", m_bFactory);
                    oComponent.szComponent += "]";
                    oComponent.nComponentSort = 10;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fTUBListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fTUBListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fTUBConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fTUBDiscount");
                    // szCNMultiplier is not assigned for Tubing, so this row keeps whatever
                    // multiplier the last main row wrote into oComponent.
                    oComponent.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fTUBFinalPrice").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }

                // General Adders 
                if (GetParmValue("Pricing.Base.General.fListPrice") != "0" && GetParmValue("Pricing.Base.General.fListPrice") != "")
                {
                    // The General Adders main row uses nComponentSort 11 and reads from the
                    // Pricing.Base.General branch.
                    oComponent.szComponent = "General Adders";
                    oComponent.nComponentSort = 11;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    if (GetParmValue("Pricing.Base.General.fListPrice") == "-1")
                    {
                        oComponent.szListPrice = "CF";
                    }
                    else
                    {
                        oComponent.szListPrice = GetParmValue("Pricing.Base.General.fListPrice");
                    }
                    oComponent.szSubComponentCharge = "";
                    oComponent.szCNPrice = GetParmValuef("Pricing.Base.General.fConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValue("Pricing.Base.General.fDiscount");
                    oComponent.szNet = GetParmValuef("Pricing.Base.General.fFinalPrice").ToString();
                    oComponent.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fGeneralAdderMultiplier").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The painting adder at nSubSort 1 is tested on Pricing.fPaintCharge.
                if (GetParmValue("Pricing.fPaintCharge") != "0" && GetParmValue("Pricing.fPaintCharge") != "")
                {
                    oComponent.szComponent = "General Adders";
                    oComponent.nComponentSort = 11;
                    oComponent.nSubSort = 1;
                    oComponent.szSubComponent = "(+) Painting Adder";
                    if (GetParmValue("Pricing.fPaintCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fPaintCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // The packaging adder at nSubSort 2 is tested on Pricing.fPackingCharge and is the
                // last Level Configuration row.
                if (GetParmValue("Pricing.fPackingCharge") != "0" && GetParmValue("Pricing.fPackingCharge") != "")
                {
                    oComponent.szComponent = "General Adders";
                    oComponent.nComponentSort = 11;
                    oComponent.nSubSort = 2;
                    oComponent.szSubComponent = "(+) Packaging Adder";
                    if (GetParmValue("Pricing.fPackingCharge") == "-1")
                    {
                        oComponent.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        oComponent.szSubComponentCharge = GetParmValue("Pricing.fPackingCharge");
                    }
                    oComponent.szCNPrice = "";
                    oComponent.szDiscount = "";
                    oComponent.szNet = "0";
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // This call comes after all Level Configuration rows and before the accessory
                // section. It gets sitem unchanged, which is the only use of sitem in this method.
                // oComponent is local and is not passed to it.
                LoadItemFactoryNotePrices(sitem);

                // nSort 3 and the "User Accessories" category apply to every row from here until
                // the net adder section changes them.
                oComponent.nSort = 3;
                oComponent.szCateogory = "User Accessories";
                // The accessory total picks the layout. Exactly "-1" produces one summary row
                // priced as "CF", and any other value, including "0" or empty, lists the
                // accessories one by one.
                if (GetParmValue("Pricing.fUserAccyTotalFinalListPrice") != "-1")
                {
                    // Each of the six accessory slots appears only when its iNetPrice string is
                    // neither "0" nor empty. The slots take nComponentSort 13 to 18 in slot order.
                    if (GetParmValue("Accessory1.iNetPrice") != "0" && GetParmValue("Accessory1.iNetPrice") != "")
                    {
                        // The accessory's sModel becomes the row label directly, so an empty model
                        // gives a row with an empty label.
                        oComponent.szComponent = GetParmValue("Accessory1.sModel");
                        oComponent.nComponentSort = 13;
                        oComponent.nSubSort = 0;
                        oComponent.szSubComponent = "";
                        oComponent.szSubComponentCharge = "";
                        // A single space, not an empty string, is stored as the list price for
                        // accessory and net adder rows.
                        oComponent.szListPrice = " ";
                        // Accessory rows do not read a stored final price. getNetPrice receives
                        // the consumer net string and the shared Pricing.fuserAccyDiscount string,
                        // and its result is formatted with ToString. All six slots use that one
                        // discount.
                        oComponent.szCNPrice = GetParmValuef("Accessory1.iNetPrice").ToString();
                        oComponent.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        oComponent.szNet = getNetPrice(oComponent.szCNPrice, oComponent.szDiscount).ToString();
                        // szCNMultiplier is not assigned in the accessory section, so oComponent
                        // still carries the multiplier from the last main row that set one.
                        m_CurrentComponentPrices.Add(oComponent);
                    }
                    // Slot 2 takes nComponentSort 14 and follows the slot 1 rules.
                    if (GetParmValue("Accessory2.iNetPrice") != "0" && GetParmValue("Accessory2.iNetPrice") != "")
                    {
                        oComponent.szComponent = GetParmValue("Accessory2.sModel");
                        oComponent.nComponentSort = 14;
                        oComponent.nSubSort = 0;
                        oComponent.szSubComponent = "";
                        oComponent.szSubComponentCharge = "";
                        oComponent.szListPrice = " ";
                        oComponent.szCNPrice = GetParmValuef("Accessory2.iNetPrice").ToString();
                        oComponent.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        oComponent.szNet = getNetPrice(oComponent.szCNPrice, oComponent.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(oComponent);
                    }
                    // Slot 3 takes nComponentSort 15 and follows the slot 1 rules.
                    if (GetParmValue("Accessory3.iNetPrice") != "0" && GetParmValue("Accessory3.iNetPrice") != "")
                    {
                        oComponent.szComponent = GetParmValue("Accessory3.sModel");
                        oComponent.nComponentSort = 15;
                        oComponent.nSubSort = 0;
                        oComponent.szSubComponent = "";
                        oComponent.szSubComponentCharge = "";
                        oComponent.szListPrice = " ";
                        oComponent.szCNPrice = GetParmValuef("Accessory3.iNetPrice").ToString();
                        oComponent.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        oComponent.szNet = getNetPrice(oComponent.szCNPrice, oComponent.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(oComponent);
                    }
                    // Slot 4 takes nComponentSort 16 and follows the slot 1 rules.
                    if (GetParmValue("Accessory4.iNetPrice") != "0" && GetParmValue("Accessory4.iNetPrice") != "")
                    {
                        oComponent.szComponent = GetParmValue("Accessory4.sModel");
                        oComponent.nComponentSort = 16;
                        oComponent.nSubSort = 0;
                        oComponent.szSubComponent = "";
                        oComponent.szSubComponentCharge = "";
                        oComponent.szListPrice = " ";
                        oComponent.szCNPrice = GetParmValuef("Accessory4.iNetPrice").ToString();
                        oComponent.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        oComponent.szNet = getNetPrice(oComponent.szCNPrice, oComponent.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(oComponent);
                    }
                    // Slot 5 takes nComponentSort 17 and follows the slot 1 rules.
                    if (GetParmValue("Accessory5.iNetPrice") != "0" && GetParmValue("Accessory5.iNetPrice") != "")
                    {
                        oComponent.szComponent = GetParmValue("Accessory5.sModel");
                        oComponent.nComponentSort = 17;
                        oComponent.nSubSort = 0;
                        oComponent.szSubComponent = "";
                        oComponent.szSubComponentCharge = "";
                        oComponent.szListPrice = " ";
                        oComponent.szCNPrice = GetParmValuef("Accessory5.iNetPrice").ToString();
                        oComponent.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        oComponent.szNet = getNetPrice(oComponent.szCNPrice, oComponent.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(oComponent);
                    }
                    // Slot 6 takes nComponentSort 18 and is the last individual accessory.
                    if (GetParmValue("Accessory6.iNetPrice") != "0" && GetParmValue("Accessory6.iNetPrice") != "")
                    {
                        oComponent.szComponent = GetParmValue("Accessory6.sModel");
                        oComponent.nComponentSort = 18;
                        oComponent.nSubSort = 0;
                        oComponent.szSubComponent = "";
                        oComponent.szSubComponentCharge = "";
                        oComponent.szListPrice = " ";
                        oComponent.szCNPrice = GetParmValuef("Accessory6.iNetPrice").ToString();
                        oComponent.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                        oComponent.szNet = getNetPrice(oComponent.szCNPrice, oComponent.szDiscount).ToString();
                        m_CurrentComponentPrices.Add(oComponent);
                    }
                }
                else
                {
                    // The summary row is used when the accessory total is exactly "-1". It gets
                    // nComponentSort 19 and list price "CF", with consumer net from
                    // Pricing.fUserAccyTotalConsumerNet. Its net is again computed by getNetPrice
                    // with the shared accessory discount.
                    oComponent.szComponent = "User Accessories";
                    oComponent.nComponentSort = 19;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    oComponent.szSubComponentCharge = "";
                    oComponent.szListPrice = "CF";
                    oComponent.szCNPrice = GetParmValuef("Pricing.fUserAccyTotalConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValuef("Pricing.fuserAccyDiscount").ToString();
                    oComponent.szNet = getNetPrice(oComponent.szCNPrice, oComponent.szDiscount).ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // Net adders use nSort 4 and the "Net Adders" category.
                oComponent.nSort = 4;
                oComponent.szCateogory = "Net Adders";
                // This is the only place szCNMultiplier is set to empty. Without it, every net
                // adder row would keep the multiplier left over from earlier rows.
                oComponent.szCNMultiplier = "";
                // Up to five adders take nComponentSort 20 to 24. Inclusion is tested on the
                // consumer net value, the label comes from sAdderN, and net is read from
                // Pricing.fAdderNFinalPrice rather than computed. A slot whose consumer net is "0"
                // or empty is skipped even if its final price is non-zero.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet") != "")
                {
                    oComponent.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder1");
                    oComponent.nComponentSort = 20;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    oComponent.szSubComponentCharge = "";
                    oComponent.szListPrice = " ";
                    oComponent.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet").ToString();
                    // Adder discounts go through GetParmValuef and ToString, unlike the level
                    // rows, which copy the discount as the raw parameter string.
                    oComponent.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder1Discount").ToString();
                    oComponent.szNet = GetParmValuef("Pricing.fAdder1FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // Adder slot 2 takes nComponentSort 21 and follows the slot 1 rules.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet") != "")
                {
                    oComponent.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder2");
                    oComponent.nComponentSort = 21;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    oComponent.szSubComponentCharge = "";
                    oComponent.szListPrice = " ";
                    oComponent.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder2Discount").ToString();
                    oComponent.szNet = GetParmValuef("Pricing.fAdder2FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // Adder slot 3 takes nComponentSort 22 and follows the slot 1 rules.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet") != "")
                {
                    oComponent.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder3");
                    oComponent.nComponentSort = 22;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    oComponent.szSubComponentCharge = "";
                    oComponent.szListPrice = " ";
                    oComponent.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder3Discount").ToString();
                    oComponent.szNet = GetParmValuef("Pricing.fAdder3FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // Adder slot 4 takes nComponentSort 23 and follows the slot 1 rules.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet") != "")
                {
                    oComponent.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder4");
                    oComponent.nComponentSort = 23;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    oComponent.szSubComponentCharge = "";
                    oComponent.szListPrice = " ";
                    oComponent.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder4Discount").ToString();
                    oComponent.szNet = GetParmValuef("Pricing.fAdder4FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
                // Adder slot 5 takes nComponentSort 24 and is the last row appended by this
                // method.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet") != "0" && GetParmValue("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet") != "")
                {
                    oComponent.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder5");
                    oComponent.nComponentSort = 24;
                    oComponent.nSubSort = 0;
                    oComponent.szSubComponent = "";
                    oComponent.szSubComponentCharge = "";
                    oComponent.szListPrice = " ";
                    oComponent.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet").ToString();
                    oComponent.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder5Discount").ToString();
                    oComponent.szNet = GetParmValuef("Pricing.fAdder5FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(oComponent);
                }
            }
            catch (Exception ex)
            {
                // In iAppMode 0, the exception is handed to ExceptionHandler.HandleException along
                // with the method and class names, and the method then returns normally.
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadLvComponentCharges", "QSRC");
                }
                else
                {
                    // In any other mode, only the exception message is logged through WriteLog,
                    // which also gets notifyIcon1 by reference plus sVNXFile and sPrintStartTime.
                    ExceptionHandler.WriteLog(ex.Message, "LoadLvComponentCharges", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    // Environment.Exit(7) ends the whole process with exit code 7 right after
                    // logging, so in this mode control never returns to the caller.
                    System.Environment.Exit(7);
                }
            }
        }
    }
}
