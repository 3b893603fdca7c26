/*
 * Builds the accessory and net-adder price breakdown for the current item. It reads pricing
 * parameters and appends one row per nonzero charge to m_CurrentComponentPrices. A single
 * typeComponentPrice variable is filled in field by field and passed to Add for each row, so any
 * field a block does not assign still holds the last value written to that variable. Each
 * accessory group starts with a header row at subsort 0 that carries list, consumer-net, discount,
 * net and multiplier figures, followed by adder rows at subsort 1 and up that carry only a charge
 * and a net of "0". A parameter equal to "0" or empty suppresses its row, "-1" is shown as "CF",
 * and any exception goes to ExceptionHandler, which ends the process with code 7 outside app mode
 * 0.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace LorraRex
{
    public partial class QSRC : Component
    {
        /// <summary>
        /// Empties and refills m_CurrentComponentPrices from the parameter store and returns
        /// nothing; callers read the list afterwards. The blocks run in ascending group order:
        /// groups 1 to 13 are hardware accessories, each with its own adders, and groups 14 to 18
        /// are the five free-form net adders. Within each group, subsorts also rise block by block,
        /// so rows are appended already in nComponentSort then nSubSort order.
        /// </summary>
        private void LoadAccyItemComponentCharges(string sitem)
        {
            // Every lookup and Add sits inside this try. A failure in any read stops the fill
            // part-way, and the list then holds only the rows appended before the failing block.
            try
            {

                // One variable serves every row. Each block assigns only the fields it needs, so a
                // value such as szListPrice or szCNMultiplier written for a header row is still in
                // x when the adder rows that follow are added.
                QSRC.typeComponentPrice x = new typeComponentPrice();

                // Clearing first means a second call replaces the breakdown instead of appending a
                // duplicate set of rows after the old ones.
                m_CurrentComponentPrices.Clear();

                // Actuation header gate: the row is built only when the list price text is neither
                // "0" nor empty. For example "1450" and "-1" both pass, while "0" or "" skip the
                // whole block. The test is an exact string match, so text such as "0.0" is not
                // treated as zero and would produce a row.
                if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") != "0"
                     && GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") != "")
                {
                    // The label is built by concatenation. With model text "M1" and size text "3"
                    // it ends up as "Actuation - [Model:M1 Size:3]".
                    x.szComponent = "Actuation";
                    x.szComponent += " - [Model:";
                    // Model and size come from the three-argument GetParmValue overload, which
                    // receives both an sModel and an svsModel key plus m_bFactory; which of the
                    // two keys supplies the text is decided inside that call.
                    x.szComponent += GetParmValue("Parameters.Sizing.ValveActuator.Actuator.sModel", "Parameters.Sizing.ValveActuator.Actuator.svsModel", m_bFactory);
                    x.szComponent += " Size:";
                    x.szComponent += GetParmValue("Parameters.Sizing.ValveActuator.Actuator.sSize", "Parameters.Sizing.ValveActuator.Actuator.svsSize", m_bFactory);
                    x.szComponent += "]";
                    // Group 1 with subsort 0 marks this as the Actuation header; the adder blocks
                    // below reuse group 1 with subsorts 1 through 15.
                    x.nComponentSort = 1;
                    x.nSubSort = 0;
                    // Header rows have no subcomponent text and an empty subcomponent charge,
                    // which is what sets them apart from the adder rows in the same group.
                    x.szSubComponent = "";

                    // Only the exact text "-1" is replaced. A value such as "-1.00" fails this
                    // test and is copied into the list price as written.
                    if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") == "-1")
                    {
                        // Only the list price becomes "CF"; consumer net, discount and net below
                        // are still read from their own parameters, so a "CF" header can still
                        // show numeric figures in those columns.
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        // A normal list price is copied as raw parameter text, with no numeric
                        // formatting applied.
                        x.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice");
                    }
                    x.szSubComponentCharge = "";
                    // Consumer net is read through GetParmValuef and turned back to text with
                    // ToString, so its appearance follows the numeric reading rather than the
                    // stored text.
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fACTConsumerNet").ToString();
                    // Discount, unlike the neighbouring fields, is copied as raw text from
                    // GetParmValue, so it shows exactly as stored.
                    x.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTDiscount");
                    // The net figure for the header comes from the final-price parameter; adder
                    // rows later set szNet to "0", so in this group only the header row carries a
                    // net amount.
                    x.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fACTFinalPrice").ToString();
                    // The multiplier key sits under Parameters.Pricing.Base rather than under
                    // SubAssemblies. Adder rows never touch szCNMultiplier, so this value is still
                    // in x when they are added.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fACTMultiplier").ToString();
                    // The header is added before any Actuation adder, so it precedes them in the
                    // list as well as by subsort.
                    m_CurrentComponentPrices.Add(x);
                }


                // Actuator base charge gate: with a value of "125" the row gets "125" as its
                // charge, with "-1" it gets "CF", and with "0" or "" no row is added. The test
                // does not depend on the header above; an adder row can be added even when its
                // header was skipped.
                if (GetParmValue("Pricing.fActuatorCharge") != "0"
                     && GetParmValue("Pricing.fActuatorCharge") != "")
                {
                    // Adder rows reset szComponent to the bare group name, which drops the model
                    // and size suffix that the header row appended.
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 1 places the base charge directly under the header at subsort 0.
                    x.nSubSort = 1;
                    // The "(+)" prefix is part of the stored text, not formatting added later in
                    // this method.
                    x.szSubComponent = "(+) Base Charge";

                    if (GetParmValue("Pricing.fActuatorCharge") == "-1")
                    {
                        // The "CF" text goes into szSubComponentCharge here, not into szListPrice,
                        // which adder rows leave untouched.
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        // A numeric charge is kept as raw parameter text and is not added into
                        // szNet.
                        x.szSubComponentCharge = GetParmValue("Pricing.fActuatorCharge");
                    }
                    // Adder rows clear consumer net and discount so they do not show the header's
                    // figures that are still in x.
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    // Net is fixed at the text "0" for every accessory adder row; the amount lives
                    // only in szSubComponentCharge.
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Mounting adder: a value such as "85.50" is copied as-is into the charge column,
                // while "0" or an empty string means no mounting row at all.
                if (GetParmValue("Pricing.fActuatorMountCharge") != "0"
                     && GetParmValue("Pricing.fActuatorMountCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Actuation subsorts run 1 to 15 in the same order as these blocks, so adding
                    // an adder in the middle means renumbering the ones after it to keep list
                    // order and subsort order aligned.
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Mounting Charge";

                    if (GetParmValue("Pricing.fActuatorMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fActuatorMountCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // The diaphragm material adder appears only when Pricing.fDiaphragmMaterialCharge
                // holds text other than "0" and "".
                if (GetParmValue("Pricing.fDiaphragmMaterialCharge") != "0"
                     && GetParmValue("Pricing.fDiaphragmMaterialCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 3 follows base charge (1) and mounting (2).
                    x.nSubSort = 3;
                    // Like the other adder rows, it has no list price of its own; szListPrice
                    // still holds whatever the most recent header row wrote into x.
                    x.szSubComponent = "(+) Diaphragm Material Adder";

                    if (GetParmValue("Pricing.fDiaphragmMaterialCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fDiaphragmMaterialCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }


                // Yoke material adder: "-1" yields a charge of "CF", "40" yields "40", and "0" or
                // "" adds nothing.
                if (GetParmValue("Pricing.fYokeMaterialCharge") != "0"
                     && GetParmValue("Pricing.fYokeMaterialCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 4 within group 1.
                    x.nSubSort = 4;
                    x.szSubComponent = "(+) Yoke Material Adder";

                    if (GetParmValue("Pricing.fYokeMaterialCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fYokeMaterialCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Handwheel adder, gated on Pricing.fHandWheelCharge; note the capital W in the
                // key name, which the lookup string must match.
                if (GetParmValue("Pricing.fHandWheelCharge") != "0"
                     && GetParmValue("Pricing.fHandWheelCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 5 within group 1.
                    x.nSubSort = 5;
                    x.szSubComponent = "(+) Handwheel Adder";

                    if (GetParmValue("Pricing.fHandWheelCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fHandWheelCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Limit stop adder: the same three-way rule applies, with "0" or "" meaning no
                // row, "-1" meaning "CF", and anything else copied verbatim.
                if (GetParmValue("Pricing.fLimitStopCharge") != "0"
                     && GetParmValue("Pricing.fLimitStopCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 6 within group 1.
                    x.nSubSort = 6;
                    x.szSubComponent = "(+) Limit Stops Adder";

                    if (GetParmValue("Pricing.fLimitStopCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fLimitStopCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Adjustment adder, read from Pricing.fActuatorAdjustCharge.
                if (GetParmValue("Pricing.fActuatorAdjustCharge") != "0"
                     && GetParmValue("Pricing.fActuatorAdjustCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 7 within group 1.
                    x.nSubSort = 7;
                    x.szSubComponent = "(+) Adjustment Adder";

                    if (GetParmValue("Pricing.fActuatorAdjustCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fActuatorAdjustCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Cylinder tube material adder; the key is Pricing.fCylinderMaterialCharge, while
                // the label says "Cylinder Tube".
                if (GetParmValue("Pricing.fCylinderMaterialCharge") != "0"
                     && GetParmValue("Pricing.fCylinderMaterialCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 8 within group 1.
                    x.nSubSort = 8;
                    x.szSubComponent = "(+) Cylinder Tube Material Adder";

                    if (GetParmValue("Pricing.fCylinderMaterialCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fCylinderMaterialCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Low temperature adder: a value of "210" produces a row at group 1, subsort 9,
                // with charge "210" and net "0".
                if (GetParmValue("Pricing.fLowTemperatureCharge") != "0"
                     && GetParmValue("Pricing.fLowTemperatureCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 9 within group 1.
                    x.nSubSort = 9;
                    x.szSubComponent = "(+) Low Temperature Adder";

                    if (GetParmValue("Pricing.fLowTemperatureCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fLowTemperatureCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Bolting material adder, read from Pricing.fBoltingMaterialCharge.
                if (GetParmValue("Pricing.fBoltingMaterialCharge") != "0"
                     && GetParmValue("Pricing.fBoltingMaterialCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 10 within group 1.
                    x.nSubSort = 10;
                    x.szSubComponent = "(+) Bolting Material Adder";

                    if (GetParmValue("Pricing.fBoltingMaterialCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fBoltingMaterialCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Actuator air connection adder. Its label "(+) Pneumatic Connection Adder" is the
                // same text used for the positioner's air connection row, so only nComponentSort
                // (1 here, 3 there) tells the two apart.
                if (GetParmValue("Pricing.fAirConnectionCharge") != "0"
                     && GetParmValue("Pricing.fAirConnectionCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 11 within group 1.
                    x.nSubSort = 11;
                    x.szSubComponent = "(+) Pneumatic Connection Adder";

                    if (GetParmValue("Pricing.fAirConnectionCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fAirConnectionCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Actuator protection adder. The same "(+) Protection Adder" label appears later
                // under group 3, subsort 14.
                if (GetParmValue("Pricing.fActuatorProtectCharge") != "0"
                     && GetParmValue("Pricing.fActuatorProtectCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 12 within group 1.
                    x.nSubSort = 12;
                    x.szSubComponent = "(+) Protection Adder";

                    if (GetParmValue("Pricing.fActuatorProtectCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fActuatorProtectCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Actuator compliance adder. The "(+) Compliance Adder" label recurs under group
                // 3, subsort 15.
                if (GetParmValue("Pricing.fActuatorComplianceCharge") != "0"
                     && GetParmValue("Pricing.fActuatorComplianceCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 13 within group 1.
                    x.nSubSort = 13;
                    x.szSubComponent = "(+) Compliance Adder";

                    if (GetParmValue("Pricing.fActuatorComplianceCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fActuatorComplianceCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Actuator ITP adder. The same label is used for group 3, subsort 16.
                if (GetParmValue("Pricing.fActuatorITPCharge") != "0"
                     && GetParmValue("Pricing.fActuatorITPCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 14 within group 1.
                    x.nSubSort = 14;
                    x.szSubComponent = "(+) ITP Adder";

                    if (GetParmValue("Pricing.fActuatorITPCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fActuatorITPCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Actuator painting adder, the last Actuation row. Its label is repeated for the
                // positioner at group 3, subsort 17.
                if (GetParmValue("Pricing.fActuatorPaintCharge") != "0"
                     && GetParmValue("Pricing.fActuatorPaintCharge") != "")
                {
                    x.szComponent = "Actuation";
                    x.nComponentSort = 1;
                    // Subsort 15 is the highest subsort used in group 1.
                    x.nSubSort = 15;
                    x.szSubComponent = "(+) Painting Adder";

                    if (GetParmValue("Pricing.fActuatorPaintCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fActuatorPaintCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }


                // Volume tank header, group 2. Its keys live under Pricing.VolumeTank rather than
                // the Parameters.Pricing.Base.Accessories path used by most other headers.
                if (GetParmValue("Pricing.VolumeTank.fListPrice") != "0"
                     && GetParmValue("Pricing.VolumeTank.fListPrice") != "")
                {
                    x.szComponent = "Volume Tank";
                    x.szComponent += " - [";
                    // The bracketed suffix comes from GetPositionerModel(); with a result of "P2"
                    // the label reads "Volume Tank - [P2]".
                    x.szComponent += GetPositionerModel();
                    x.szComponent += "]";
                    // Group 2 places the volume tank rows after all Actuation rows.
                    x.nComponentSort = 2;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Pricing.VolumeTank.fListPrice") == "-1")
                    {
                        // As with other headers, only the list price becomes "CF"; the other
                        // columns are still read.
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Pricing.VolumeTank.fListPrice");
                    }
                    x.szSubComponentCharge = "";
                    // The consumer net, discount and final price all come from the
                    // Pricing.VolumeTank path.
                    x.szCNPrice = GetParmValuef("Pricing.VolumeTank.fConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Pricing.VolumeTank.fDiscount");
                    x.szNet = GetParmValuef("Pricing.VolumeTank.fFinalPrice").ToString();
                    // The multiplier alone is read from
                    // Parameters.Pricing.Base.fVolumeTankMultiplier, outside the
                    // Pricing.VolumeTank path used by the other columns of this row.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fVolumeTankMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Volume tank base charge, group 2, subsort 1, gated on Pricing.fVolumeTankCharge
                // regardless of whether the header was added.
                if (GetParmValue("Pricing.fVolumeTankCharge") != "0"
                     && GetParmValue("Pricing.fVolumeTankCharge") != "")
                {
                    x.szComponent = "Volume Tank";
                    x.nComponentSort = 2;
                    x.nSubSort = 1;
                    // This label names the volume tank explicitly, unlike the Actuation base
                    // charge label.
                    x.szSubComponent = "(+) Volume Tank Base Charge";

                    if (GetParmValue("Pricing.fVolumeTankCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fVolumeTankCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Positioner header, group 3. It is gated on
                // Parameters.Pricing.Base.Accessories.fPOSListPrice, so a positioner with a zero
                // or empty list price contributes no header row, though its adders may still
                // appear.
                if (GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice") != "")
                {
                    x.szComponent = "Positioner";
                    x.szComponent += " - [";
                    // The suffix comes from GetPositionerModel(), the same call used for the
                    // volume tank label.
                    x.szComponent += GetPositionerModel();
                    x.szComponent += "]";
                    // Group 3, subsort 0 opens the largest adder group, with subsorts running up
                    // to 17.
                    x.nComponentSort = 3;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fPOSListPrice");
                    }
                    x.szSubComponentCharge = "";
                    // The POS consumer net, discount and final price sit under
                    // Parameters.Pricing.Base.Accessories.
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fPOSConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fPOSDiscount");
                    x.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fPOSFinalPrice").ToString();
                    // The multiplier key is Parameters.Pricing.Base.fPOSMultiplier, one level
                    // above the other POS keys.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fPOSMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Like every other adder, this row is gated on its own charge.
                if (GetParmValue("Pricing.fPositionerCharge") != "0"
                     && GetParmValue("Pricing.fPositionerCharge") != "")
                {
                    // The base charge sits at subsort 1, the first of 17 positioner adders.
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Positioner Base Charge";

                    // "-1" becomes "CF" as elsewhere.
                    if (GetParmValue("Pricing.fPositionerCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        // A non-"-1" value is copied unchanged, for example "300" stays "300".
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    // As with every accessory adder, szNet is the text "0".
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Remote mount charge: with "60" the row shows "60" at group 3, subsort 2; with ""
                // there is no row.
                if (GetParmValue("Pricing.fPositionerRemoteMountCharge") != "0"
                     && GetParmValue("Pricing.fPositionerRemoteMountCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 2 within group 3.
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Positioner Remote Mount Charge";

                    if (GetParmValue("Pricing.fPositionerRemoteMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerRemoteMountCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Diagnostic level adder, read from Pricing.fPositionerDiagnosticLevelCharge.
                if (GetParmValue("Pricing.fPositionerDiagnosticLevelCharge") != "0"
                     && GetParmValue("Pricing.fPositionerDiagnosticLevelCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 3 within group 3.
                    x.nSubSort = 3;
                    x.szSubComponent = "(+) Diagnostic Level Adder";

                    if (GetParmValue("Pricing.fPositionerDiagnosticLevelCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerDiagnosticLevelCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Pneumatic train adder, read from Pricing.fPositionerPneumaticTrainCharge.
                if (GetParmValue("Pricing.fPositionerPneumaticTrainCharge") != "0"
                     && GetParmValue("Pricing.fPositionerPneumaticTrainCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 4 within group 3.
                    x.nSubSort = 4;
                    x.szSubComponent = "(+) Pneumatic Train Adder";

                    if (GetParmValue("Pricing.fPositionerPneumaticTrainCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerPneumaticTrainCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Display adder: "-1" gives a charge of "CF", so the row still appears when the
                // price is marked that way.
                if (GetParmValue("Pricing.fPositionerDisplayCharge") != "0"
                     && GetParmValue("Pricing.fPositionerDisplayCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 5 within group 3.
                    x.nSubSort = 5;
                    x.szSubComponent = "(+) Positioner Display Adder";

                    if (GetParmValue("Pricing.fPositionerDisplayCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerDisplayCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Option board adder, read from Pricing.fPositionerOptionBoardCharge.
                if (GetParmValue("Pricing.fPositionerOptionBoardCharge") != "0"
                     && GetParmValue("Pricing.fPositionerOptionBoardCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 6 within group 3.
                    x.nSubSort = 6;
                    x.szSubComponent = "(+) Option Board Adder";

                    if (GetParmValue("Pricing.fPositionerOptionBoardCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerOptionBoardCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Firmware download adder, read from Pricing.fPositionerFirmwareDownloadCharge.
                if (GetParmValue("Pricing.fPositionerFirmwareDownloadCharge") != "0"
                     && GetParmValue("Pricing.fPositionerFirmwareDownloadCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 7 within group 3.
                    x.nSubSort = 7;
                    x.szSubComponent = "(+) Firmware Download Adder";

                    if (GetParmValue("Pricing.fPositionerFirmwareDownloadCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerFirmwareDownloadCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Electrical connection adder; the key abbreviates the name as ElectConnection.
                if (GetParmValue("Pricing.fPositionerElectConnectionCharge") != "0"
                     && GetParmValue("Pricing.fPositionerElectConnectionCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 8 within group 3.
                    x.nSubSort = 8;
                    x.szSubComponent = "(+) Electrical Connection Adder";

                    if (GetParmValue("Pricing.fPositionerElectConnectionCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerElectConnectionCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Positioner air connection adder. It shares its label with the Actuation row at
                // group 1, subsort 11.
                if (GetParmValue("Pricing.fPositionerAirConnectionCharge") != "0"
                     && GetParmValue("Pricing.fPositionerAirConnectionCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 9 within group 3.
                    x.nSubSort = 9;
                    x.szSubComponent = "(+) Pneumatic Connection Adder";

                    if (GetParmValue("Pricing.fPositionerAirConnectionCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerAirConnectionCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Modular bypass adder, read from Pricing.fPositionerModularBypassCharge.
                if (GetParmValue("Pricing.fPositionerModularBypassCharge") != "0"
                     && GetParmValue("Pricing.fPositionerModularBypassCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 10 within group 3.
                    x.nSubSort = 10;
                    x.szSubComponent = "(+) Modular Bypass Adder";

                    if (GetParmValue("Pricing.fPositionerModularBypassCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerModularBypassCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Cam characteristic adder; the key uses CamCharacter while the label reads "Cam
                // Characteristic".
                if (GetParmValue("Pricing.fPositionerCamCharacterCharge") != "0"
                     && GetParmValue("Pricing.fPositionerCamCharacterCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 11 within group 3.
                    x.nSubSort = 11;
                    x.szSubComponent = "(+) Cam Characteristic Adder";

                    if (GetParmValue("Pricing.fPositionerCamCharacterCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerCamCharacterCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Positioner mounting kit charge. In this group the kit (subsort 12) comes before
                // the mount charge (13), which is the reverse of the switch group, where mounting
                // is 4 and the kit is 5.
                if (GetParmValue("Pricing.fPositionerMountKitCharge") != "0"
                     && GetParmValue("Pricing.fPositionerMountKitCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 12 within group 3.
                    x.nSubSort = 12;
                    x.szSubComponent = "(+) Positioner Mounting Kit Charge";

                    if (GetParmValue("Pricing.fPositionerMountKitCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerMountKitCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Positioner mount charge, a separate key from the mounting kit above; both can
                // produce rows for the same item.
                if (GetParmValue("Pricing.fPositionerMountCharge") != "0"
                     && GetParmValue("Pricing.fPositionerMountCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 13 within group 3.
                    x.nSubSort = 13;
                    x.szSubComponent = "(+) Positioner Mount Charge";

                    if (GetParmValue("Pricing.fPositionerMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerMountCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }
                // Positioner protection adder, read from Pricing.fPositionerProtectionCharge.
                if (GetParmValue("Pricing.fPositionerProtectionCharge") != "0"
                     && GetParmValue("Pricing.fPositionerProtectionCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 14 within group 3.
                    x.nSubSort = 14;
                    x.szSubComponent = "(+) Protection Adder";

                    if (GetParmValue("Pricing.fPositionerProtectionCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerProtectionCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }
                // Positioner compliance adder, read from Pricing.fPositionerComplianceCharge.
                if (GetParmValue("Pricing.fPositionerComplianceCharge") != "0"
                     && GetParmValue("Pricing.fPositionerComplianceCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    // Subsort 15 within group 3.
                    x.nSubSort = 15;
                    x.szSubComponent = "(+) Compliance Adder";

                    if (GetParmValue("Pricing.fPositionerComplianceCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerComplianceCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }
                // Positioner ITP adder, gated like the others on the text being neither "0" nor
                // "".
                if (GetParmValue("Pricing.fPositionerITPCharge") != "0"
                     && GetParmValue("Pricing.fPositionerITPCharge") != "")
                {
                    // This row and the painting row below sort under group 3 with subsorts 16 and
                    // 17. They therefore print after the other positioner adders.
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    x.nSubSort = 16;
                    x.szSubComponent = "(+) ITP Adder";

                    if (GetParmValue("Pricing.fPositionerITPCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerITPCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }
                // Positioner painting adder, the last row in group 3.
                if (GetParmValue("Pricing.fPositionerPaintCharge") != "0"
                     && GetParmValue("Pricing.fPositionerPaintCharge") != "")
                {
                    x.szComponent = "Positioner";
                    x.nComponentSort = 3;
                    x.nSubSort = 17;
                    x.szSubComponent = "(+) Painting Adder";

                    if (GetParmValue("Pricing.fPositionerPaintCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerPaintCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Positioner airset header, group 4. Its keys start at Pricing.Base.Accessories
                // without the leading "Parameters." used by the positioner header.
                if (GetParmValue("Pricing.Base.Accessories.fPOSAirsetListPrice") != "0"
                     && GetParmValue("Pricing.Base.Accessories.fPOSAirsetListPrice") != "")
                {
                    // This header label has no bracketed model suffix, unlike the actuator,
                    // positioner, transducer, switch, solenoid, booster, wireless and additional
                    // airset headers.
                    x.szComponent = "Positioner Airset";
                    x.nComponentSort = 4;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Pricing.Base.Accessories.fPOSAirsetListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Pricing.Base.Accessories.fPOSAirsetListPrice");
                    }
                    x.szSubComponentCharge = "";
                    // The POSAirset consumer net, discount and final price follow the same
                    // shortened Pricing.Base.Accessories path as the gate.
                    x.szCNPrice = GetParmValuef("Pricing.Base.Accessories.fPOSAirsetConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Pricing.Base.Accessories.fPOSAirsetDiscount");
                    x.szNet = GetParmValuef("Pricing.Base.Accessories.fPOSAirsetFinalPrice").ToString();
                    // The multiplier alone uses the full Parameters.Pricing.Base path.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fPOSAirsetMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Airset base charge under group 4; the same label text is used for the
                // transducer, solenoid, booster and additional airsets, with only nComponentSort
                // telling them apart.
                if (GetParmValue("Pricing.fPositionerAirsetCharge") != "0"
                     && GetParmValue("Pricing.fPositionerAirsetCharge") != "")
                {
                    x.szComponent = "Positioner Airset";
                    x.nComponentSort = 4;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Airset Base Charge";

                    if (GetParmValue("Pricing.fPositionerAirsetCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerAirsetCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Airset gauge adder, group 4, subsort 2.
                if (GetParmValue("Pricing.fPositionerAirsetGaugeCharge") != "0"
                     && GetParmValue("Pricing.fPositionerAirsetGaugeCharge") != "")
                {
                    x.szComponent = "Positioner Airset";
                    x.nComponentSort = 4;
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Airset Gauge Adder";

                    if (GetParmValue("Pricing.fPositionerAirsetGaugeCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerAirsetGaugeCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Airset mounting charge, group 4, subsort 3, the last positioner airset row.
                if (GetParmValue("Pricing.fPositionerAirsetMountCharge") != "0"
                     && GetParmValue("Pricing.fPositionerAirsetMountCharge") != "")
                {
                    x.szComponent = "Positioner Airset";
                    x.nComponentSort = 4;
                    x.nSubSort = 3;
                    x.szSubComponent = "(+) Airset Mounting Charge";

                    if (GetParmValue("Pricing.fPositionerAirsetMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fPositionerAirsetMountCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Transducer header, group 5, gated on
                // Parameters.Pricing.Base.Accessories.fTRNListPrice.
                if (GetParmValue("Parameters.Pricing.Base.Accessories.fTRNListPrice") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Accessories.fTRNListPrice") != "")
                {
                    x.szComponent = "Transducer";
                    x.szComponent += " - [";
                    // The model text comes from the three-argument lookup with a Configuration
                    // path, a short Transducer.svsModel key and m_bFactory. For example, model
                    // "T9" gives "Transducer - [T9]".
                    x.szComponent += GetParmValue("Parameters.Configuration.Accessories.Transducer.sModel", "Transducer.svsModel", m_bFactory);
                    x.szComponent += "]";
                    // Group 5 follows the positioner airset group.
                    x.nComponentSort = 5;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fTRNListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fTRNListPrice");
                    }
                    x.szSubComponentCharge = "";
                    // TRN consumer net, discount and final price sit under
                    // Parameters.Pricing.Base.Accessories.
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fTRNConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fTRNDiscount");
                    x.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fTRNFinalPrice").ToString();
                    // The multiplier is read from Parameters.Pricing.Base.fTRNMultiplier.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTRNMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Transducer base charge, group 5, subsort 1.
                if (GetParmValue("Pricing.fTransducerCharge") != "0"
                     && GetParmValue("Pricing.fTransducerCharge") != "")
                {
                    x.szComponent = "Transducer";
                    x.nComponentSort = 5;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Transducer Base Charge";

                    if (GetParmValue("Pricing.fTransducerCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fTransducerCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Transducer mounting charge, group 5, subsort 2.
                if (GetParmValue("Pricing.fTransducerMountCharge") != "0"
                     && GetParmValue("Pricing.fTransducerMountCharge") != "")
                {
                    x.szComponent = "Transducer";
                    x.nComponentSort = 5;
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Transducer Mounting Charge";

                    if (GetParmValue("Pricing.fTransducerMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fTransducerMountCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Transducer remote mount charge; the key abbreviates Remote as Rem.
                if (GetParmValue("Pricing.fTransducerRemMountCharge") != "0"
                     && GetParmValue("Pricing.fTransducerRemMountCharge") != "")
                {
                    x.szComponent = "Transducer";
                    x.nComponentSort = 5;
                    // Subsort 3 is the last within group 5.
                    x.nSubSort = 3;
                    x.szSubComponent = "(+) Transducer Remote Mount Charge";

                    if (GetParmValue("Pricing.fTransducerRemMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fTransducerRemMountCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Transducer airset header, group 6; like the positioner airset, its keys start at
                // Pricing.Base.Accessories and the label has no model suffix.
                if (GetParmValue("Pricing.Base.Accessories.fTRNAirsetListPrice") != "0"
                     && GetParmValue("Pricing.Base.Accessories.fTRNAirsetListPrice") != "")
                {
                    x.szComponent = "Transducer Airset";
                    x.nComponentSort = 6;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Pricing.Base.Accessories.fTRNAirsetListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Pricing.Base.Accessories.fTRNAirsetListPrice");
                    }
                    x.szSubComponentCharge = "";
                    x.szCNPrice = GetParmValuef("Pricing.Base.Accessories.fTRNAirsetConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Pricing.Base.Accessories.fTRNAirsetDiscount");
                    x.szNet = GetParmValuef("Pricing.Base.Accessories.fTRNAirsetFinalPrice").ToString();
                    // The multiplier uses the full Parameters.Pricing.Base.fTRNAirsetMultiplier
                    // key.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTRNAirsetMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Transducer airset base charge, group 6, subsort 1.
                if (GetParmValue("Pricing.fTransducerAirsetCharge") != "0"
                     && GetParmValue("Pricing.fTransducerAirsetCharge") != "")
                {
                    x.szComponent = "Transducer Airset";
                    x.nComponentSort = 6;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Airset Base Charge";

                    if (GetParmValue("Pricing.fTransducerAirsetCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fTransducerAirsetCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Transducer airset gauge adder, group 6, subsort 2.
                if (GetParmValue("Pricing.fTransducerAirsetGaugeCharge") != "0"
                     && GetParmValue("Pricing.fTransducerAirsetGaugeCharge") != "")
                {
                    x.szComponent = "Transducer Airset";
                    x.nComponentSort = 6;
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Airset Gauge Adder";

                    if (GetParmValue("Pricing.fTransducerAirsetGaugeCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fTransducerAirsetGaugeCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Transducer airset mounting charge, group 6, subsort 3.
                if (GetParmValue("Pricing.fTransducerAirsetMountCharge") != "0"
                     && GetParmValue("Pricing.fTransducerAirsetMountCharge") != "")
                {
                    x.szComponent = "Transducer Airset";
                    x.nComponentSort = 6;
                    x.nSubSort = 3;
                    x.szSubComponent = "(+) Airset Mounting Charge";

                    if (GetParmValue("Pricing.fTransducerAirsetMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fTransducerAirsetMountCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Switch header, group 7, gated on the SWT list price.
                if (GetParmValue("Parameters.Pricing.Base.Accessories.fSWTListPrice") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Accessories.fSWTListPrice") != "")
                {
                    x.szComponent = "Switch";
                    x.szComponent += " - [";
                    // Model text comes from the Configuration switch key or Switch.svsModel
                    // through the m_bFactory lookup; model "S4" yields "Switch - [S4]".
                    x.szComponent += GetParmValue("Parameters.Configuration.Accessories.Switch.sModel", "Switch.svsModel", m_bFactory);
                    x.szComponent += "]";
                    x.nComponentSort = 7;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fSWTListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fSWTListPrice");
                    }
                    x.szSubComponentCharge = "";
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fSWTConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fSWTDiscount");
                    x.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fSWTFinalPrice").ToString();
                    // The multiplier is read from Parameters.Pricing.Base.fSWTMultiplier.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fSWTMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Position switch base charge, group 7, subsort 1.
                if (GetParmValue("Pricing.fSwitchCharge") != "0"
                     && GetParmValue("Pricing.fSwitchCharge") != "")
                {
                    x.szComponent = "Switch";
                    x.nComponentSort = 7;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Position Switch Base Charge";

                    if (GetParmValue("Pricing.fSwitchCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSwitchCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Reverse action adder: "-1" shows "CF", and "0" or "" leaves it out.
                if (GetParmValue("Pricing.fSwitchReverseActionCharge") != "0"
                     && GetParmValue("Pricing.fSwitchReverseActionCharge") != "")
                {
                    x.szComponent = "Switch";
                    x.nComponentSort = 7;
                    // Subsort 2 within group 7.
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Position Switch Reverse Action Adder";

                    if (GetParmValue("Pricing.fSwitchReverseActionCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSwitchReverseActionCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }


                // Additional switch adder, read from Pricing.fSwitchAdditionalSwitchCharge.
                if (GetParmValue("Pricing.fSwitchAdditionalSwitchCharge") != "0"
                     && GetParmValue("Pricing.fSwitchAdditionalSwitchCharge") != "")
                {
                    x.szComponent = "Switch";
                    x.nComponentSort = 7;
                    // Subsort 3 within group 7.
                    x.nSubSort = 3;
                    x.szSubComponent = "(+) Position Switch Additional Switch Adder";

                    if (GetParmValue("Pricing.fSwitchAdditionalSwitchCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSwitchAdditionalSwitchCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }


                // Switch mounting charge; here mounting (subsort 4) precedes the mounting kit (5).
                if (GetParmValue("Pricing.fSwitchMountCharge") != "0"
                     && GetParmValue("Pricing.fSwitchMountCharge") != "")
                {
                    x.szComponent = "Switch";
                    x.nComponentSort = 7;
                    x.nSubSort = 4;
                    x.szSubComponent = "(+) Position Switch Mounting Charge";

                    if (GetParmValue("Pricing.fSwitchMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSwitchMountCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }


                // Switch mounting kit charge, the last row of group 7.
                if (GetParmValue("Pricing.fSwitchMountKitCharge") != "0"
                     && GetParmValue("Pricing.fSwitchMountKitCharge") != "")
                {
                    x.szComponent = "Switch";
                    x.nComponentSort = 7;
                    x.nSubSort = 5;
                    x.szSubComponent = "(+) Position Switch Mounting Kit Charge";

                    if (GetParmValue("Pricing.fSwitchMountKitCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSwitchMountKitCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }


                // Solenoid header, group 8, gated on the SOL list price.
                if (GetParmValue("Parameters.Pricing.Base.Accessories.fSOLListPrice") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Accessories.fSOLListPrice") != "")
                {
                    x.szComponent = "Solenoid";
                    x.szComponent += " - [";
                    // Label suffix from the solenoid model lookup; model "V2" gives "Solenoid -
                    // [V2]".
                    x.szComponent += GetParmValue("Parameters.Configuration.Accessories.Solenoid.sModel", "Solenoid.svsModel", m_bFactory);
                    x.szComponent += "]";
                    x.nComponentSort = 8;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fSOLListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fSOLListPrice");
                    }
                    x.szSubComponentCharge = "";
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fSOLConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fSOLDiscount");
                    x.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fSOLFinalPrice").ToString();
                    // The multiplier is read from Parameters.Pricing.Base.fSOLMultiplier.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fSOLMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Solenoid base charge, group 8, subsort 1.
                if (GetParmValue("Pricing.fSolenoidCharge") != "0"
                     && GetParmValue("Pricing.fSolenoidCharge") != "")
                {
                    x.szComponent = "Solenoid";
                    x.nComponentSort = 8;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Solenoid Base Charge";

                    if (GetParmValue("Pricing.fSolenoidCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSolenoidCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Solenoid mounting charge, group 8, subsort 2.
                if (GetParmValue("Pricing.fSolenoidMountCharge") != "0"
                     && GetParmValue("Pricing.fSolenoidMountCharge") != "")
                {
                    x.szComponent = "Solenoid";
                    x.nComponentSort = 8;
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Solenoid Mounting Charge";

                    if (GetParmValue("Pricing.fSolenoidMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSolenoidMountCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Solenoid mounting kit charge, group 8, subsort 3.
                if (GetParmValue("Pricing.fSolenoidMountKitCharge") != "0"
                     && GetParmValue("Pricing.fSolenoidMountKitCharge") != "")
                {
                    x.szComponent = "Solenoid";
                    x.nComponentSort = 8;
                    x.nSubSort = 3;
                    x.szSubComponent = "(+) Solenoid Mounting Kit Charge";

                    if (GetParmValue("Pricing.fSolenoidMountKitCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSolenoidMountKitCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Solenoid airset header, group 9, using the shortened Pricing.Base.Accessories
                // keys and no model suffix.
                if (GetParmValue("Pricing.Base.Accessories.fSOLAirsetListPrice") != "0"
                     && GetParmValue("Pricing.Base.Accessories.fSOLAirsetListPrice") != "")
                {
                    x.szComponent = "Solenoid Airset";
                    x.nComponentSort = 9;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Pricing.Base.Accessories.fSOLAirsetListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Pricing.Base.Accessories.fSOLAirsetListPrice");
                    }
                    x.szSubComponentCharge = "";
                    x.szCNPrice = GetParmValuef("Pricing.Base.Accessories.fSOLAirsetConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Pricing.Base.Accessories.fSOLAirsetDiscount");
                    x.szNet = GetParmValuef("Pricing.Base.Accessories.fSOLAirsetFinalPrice").ToString();
                    // The multiplier uses the full Parameters.Pricing.Base path.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fSOLAirsetMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Solenoid airset base charge, group 9, subsort 1.
                if (GetParmValue("Pricing.fSolenoidAirsetCharge") != "0"
                     && GetParmValue("Pricing.fSolenoidAirsetCharge") != "")
                {
                    x.szComponent = "Solenoid Airset";
                    x.nComponentSort = 9;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Airset Base Charge";

                    if (GetParmValue("Pricing.fSolenoidAirsetCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSolenoidAirsetCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Solenoid airset gauge adder, group 9, subsort 2.
                if (GetParmValue("Pricing.fSolenoidAirsetGaugeCharge") != "0"
                     && GetParmValue("Pricing.fSolenoidAirsetGaugeCharge") != "")
                {
                    x.szComponent = "Solenoid Airset";
                    x.nComponentSort = 9;
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Airset Gauge Adder";

                    if (GetParmValue("Pricing.fSolenoidAirsetGaugeCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSolenoidAirsetGaugeCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }
                // Solenoid airset mounting charge, group 9, subsort 3.
                if (GetParmValue("Pricing.fSolenoidAirsetMountCharge") != "0"
                     && GetParmValue("Pricing.fSolenoidAirsetMountCharge") != "")
                {
                    x.szComponent = "Solenoid Airset";
                    x.nComponentSort = 9;
                    x.nSubSort = 3;
                    x.szSubComponent = "(+) Airset Mounting Charge";

                    if (GetParmValue("Pricing.fSolenoidAirsetMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fSolenoidAirsetMountCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Booster header, group 10, gated on the BOS list price.
                if (GetParmValue("Parameters.Pricing.Base.Accessories.fBOSListPrice") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Accessories.fBOSListPrice") != "")
                {
                    x.szComponent = "Booster";
                    x.szComponent += " - [";
                    // Label suffix from the booster model lookup; for example "B1" gives "Booster
                    // - [B1]".
                    x.szComponent += GetParmValue("Parameters.Configuration.Accessories.Booster.sModel", "Booster.svsModel", m_bFactory);
                    x.szComponent += "]";
                    x.nComponentSort = 10;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fBOSListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fBOSListPrice");
                    }
                    x.szSubComponentCharge = "";
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fBOSConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fBOSDiscount");
                    x.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fBOSFinalPrice").ToString();
                    // The multiplier key here is Parameters.Pricing.Base.BOSMultiplier, with no
                    // "f" before BOS, unlike the other multiplier keys in this method; the lookup
                    // string must match the stored name exactly.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.BOSMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Booster base charge, group 10, subsort 1.
                if (GetParmValue("Pricing.fBoosterCharge") != "0"
                     && GetParmValue("Pricing.fBoosterCharge") != "")
                {
                    x.szComponent = "Booster";
                    x.nComponentSort = 10;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Booster Base Charge";

                    if (GetParmValue("Pricing.fBoosterCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fBoosterCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Booster mounting charge, group 10, subsort 2, the last booster row.
                if (GetParmValue("Pricing.fBoosterMountCharge") != "0"
                     && GetParmValue("Pricing.fBoosterMountCharge") != "")
                {
                    x.szComponent = "Booster";
                    x.nComponentSort = 10;
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Booster Mounting Charge";

                    if (GetParmValue("Pricing.fBoosterMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fBoosterMountCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Booster airset header, group 11, with shortened keys and no model suffix.
                if (GetParmValue("Pricing.Base.Accessories.fBOSAirsetListPrice") != "0"
                     && GetParmValue("Pricing.Base.Accessories.fBOSAirsetListPrice") != "")
                {
                    x.szComponent = "Booster Airset";
                    x.nComponentSort = 11;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Pricing.Base.Accessories.fBOSAirsetListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Pricing.Base.Accessories.fBOSAirsetListPrice");
                    }
                    x.szSubComponentCharge = "";
                    x.szCNPrice = GetParmValuef("Pricing.Base.Accessories.fBOSAirsetConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Pricing.Base.Accessories.fBOSAirsetDiscount");
                    x.szNet = GetParmValuef("Pricing.Base.Accessories.fBOSAirsetFinalPrice").ToString();
                    // The multiplier uses the full Parameters.Pricing.Base.fBOSAirsetMultiplier
                    // key.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fBOSAirsetMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Booster airset base charge, group 11, subsort 1.
                if (GetParmValue("Pricing.fBoosterAirsetCharge") != "0"
                     && GetParmValue("Pricing.fBoosterAirsetCharge") != "")
                {
                    x.szComponent = "Booster Airset";
                    x.nComponentSort = 11;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Airset Base Charge";

                    if (GetParmValue("Pricing.fBoosterAirsetCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fBoosterAirsetCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Booster airset gauge adder, group 11, subsort 2.
                if (GetParmValue("Pricing.fBoosterAirsetGaugeCharge") != "0"
                     && GetParmValue("Pricing.fBoosterAirsetGaugeCharge") != "")
                {
                    x.szComponent = "Booster Airset";
                    x.nComponentSort = 11;
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Airset Gauge Adder";

                    if (GetParmValue("Pricing.fBoosterAirsetGaugeCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fBoosterAirsetGaugeCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Booster airset mounting charge, group 11, subsort 3.
                if (GetParmValue("Pricing.fBoosterAirsetMountCharge") != "0"
                     && GetParmValue("Pricing.fBoosterAirsetMountCharge") != "")
                {
                    x.szComponent = "Booster Airset";
                    x.nComponentSort = 11;
                    x.nSubSort = 3;
                    x.szSubComponent = "(+) Airset Mounting Charge";

                    if (GetParmValue("Pricing.fBoosterAirsetMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fBoosterAirsetMountCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Wireless adaptor header, group 12. Every figure, including the multiplier, comes
                // from the Pricing.WirelessAdaptor path.
                if (GetParmValue("Pricing.WirelessAdaptor.fListPrice") != "0"
                     && GetParmValue("Pricing.WirelessAdaptor.fListPrice") != "")
                {
                    x.szComponent = "Wireless Adaptor";
                    x.szComponent += " - [";
                    // The model lookup uses short WirelessAdaptor keys with m_bFactory; model "W1"
                    // gives "Wireless Adaptor - [W1]".
                    x.szComponent += GetParmValue("WirelessAdaptor.sModel", "WirelessAdaptor.svsModel", m_bFactory);
                    x.szComponent += "]";
                    x.nComponentSort = 12;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Pricing.WirelessAdaptor.fListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Pricing.WirelessAdaptor.fListPrice");
                    }
                    x.szSubComponentCharge = "";
                    x.szCNPrice = GetParmValuef("Pricing.WirelessAdaptor.fConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Pricing.WirelessAdaptor.fDiscount");
                    x.szNet = GetParmValuef("Pricing.WirelessAdaptor.fFinalPrice").ToString();
                    // Unlike the other headers, the multiplier key lives beside the row's own
                    // price keys.
                    x.szCNMultiplier = GetParmValuef("Pricing.WirelessAdaptor.fMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Wireless base charge, read from Pricing.WirelessAdaptor.fBaseCharge, group 12,
                // subsort 1.
                if (GetParmValue("Pricing.WirelessAdaptor.fBaseCharge") != "0"
                     && GetParmValue("Pricing.WirelessAdaptor.fBaseCharge") != "")
                {
                    x.szComponent = "Wireless Adaptor";
                    x.nComponentSort = 12;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Wireless Adaptor Base Charge";

                    if (GetParmValue("Pricing.WirelessAdaptor.fBaseCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.WirelessAdaptor.fBaseCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Wireless accessory charge, read from Pricing.WirelessAdaptor.fAccyCharge, group
                // 12, subsort 2.
                if (GetParmValue("Pricing.WirelessAdaptor.fAccyCharge") != "0"
                     && GetParmValue("Pricing.WirelessAdaptor.fAccyCharge") != "")
                {
                    x.szComponent = "Wireless Adaptor";
                    x.nComponentSort = 12;
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Wireless Adaptor Accessory Charge";

                    if (GetParmValue("Pricing.WirelessAdaptor.fAccyCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.WirelessAdaptor.fAccyCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // Additional airset header, group 13, the last hardware group.
                if (GetParmValue("Parameters.Pricing.Base.Accessories.fAIRListPrice") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Accessories.fAIRListPrice") != "")
                {
                    x.szComponent = "Additional Airset";
                    x.szComponent += " - [";
                    // The bracketed text comes from the sAirset configuration key; a value of "A3"
                    // gives "Additional Airset - [A3]".
                    x.szComponent += GetParmValue("Parameters.Configuration.Accessories.Airset.sAirset", "Parameters.Configuration.Accessories.Airset.sAirset", m_bFactory);
                    x.szComponent += "]";
                    x.nComponentSort = 13;
                    x.nSubSort = 0;
                    x.szSubComponent = "";

                    if (GetParmValue("Parameters.Pricing.Base.Accessories.fAIRListPrice") == "-1")
                    {
                        x.szListPrice = "CF";
                    }
                    else
                    {
                        x.szListPrice = GetParmValue("Parameters.Pricing.Base.Accessories.fAIRListPrice");
                    }
                    x.szSubComponentCharge = "";
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Accessories.fAIRConsumerNet").ToString();
                    x.szDiscount = GetParmValue("Parameters.Pricing.Base.Accessories.fAIRDiscount");
                    x.szNet = GetParmValuef("Parameters.Pricing.Base.Accessories.fAIRFinalPrice").ToString();
                    // The multiplier is read from Parameters.Pricing.Base.fAIRMultiplier.
                    x.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fAIRMultiplier").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Additional airset base charge, group 13, subsort 1.
                if (GetParmValue("Pricing.fAdditionalAirsetCharge") != "0"
                     && GetParmValue("Pricing.fAdditionalAirsetCharge") != "")
                {
                    x.szComponent = "Additional Airset";
                    x.nComponentSort = 13;
                    x.nSubSort = 1;
                    x.szSubComponent = "(+) Airset Base Charge";

                    if (GetParmValue("Pricing.fAdditionalAirsetCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fAdditionalAirsetCharge");
                    }

                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }


                // Additional airset gauge adder, group 13, subsort 2.
                if (GetParmValue("Pricing.fAdditionalAirsetGaugeCharge") != "0"
                     && GetParmValue("Pricing.fAdditionalAirsetGaugeCharge") != "")
                {
                    x.szComponent = "Additional Airset";
                    x.nComponentSort = 13;
                    x.nSubSort = 2;
                    x.szSubComponent = "(+) Airset Gauge Adder";

                    if (GetParmValue("Pricing.fAdditionalAirsetGaugeCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fAdditionalAirsetGaugeCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }


                // Additional airset mounting charge, group 13, subsort 3, the last hardware row.
                if (GetParmValue("Pricing.fAdditionalAirsetMountCharge") != "0"
                     && GetParmValue("Pricing.fAdditionalAirsetMountCharge") != "")
                {
                    x.szComponent = "Additional Airset";
                    x.nComponentSort = 13;
                    x.nSubSort = 3;
                    x.szSubComponent = "(+) Airset Mounting Charge";

                    if (GetParmValue("Pricing.fAdditionalAirsetMountCharge") == "-1")
                    {
                        x.szSubComponentCharge = "CF";
                    }
                    else
                    {
                        x.szSubComponentCharge = GetParmValue("Pricing.fAdditionalAirsetMountCharge");
                    }
                    x.szCNPrice = "";
                    x.szDiscount = "";
                    x.szNet = "0";
                    m_CurrentComponentPrices.Add(x);
                }

                // nSort and szCateogory are assigned only here, just before the net adder rows.
                // The accessory rows above were added before this method gave these fields any
                // value.
                x.nSort = 3;
                x.szCateogory = "Net Adders";
                // Clearing the multiplier keeps the net adder rows from showing the multiplier
                // left in x by the last accessory header.
                x.szCNMultiplier = "";

                // Net adder 1, group 14. It is gated on its consumer net rather than a list price:
                // "200" adds a row, while "0" or "" skips it.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet") != "0"
                   && GetParmValue("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet") != "")
                {
                    // The row label is the free text stored in sAdder1, used as-is with no group
                    // prefix.
                    x.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder1");
                    x.nComponentSort = 14;
                    // Net adders use subsort 0 and have no subcomponent, so each one is a single
                    // stand-alone row.
                    x.nSubSort = 0;
                    x.szSubComponent = "";
                    x.szSubComponentCharge = "";
                    // The list price is a single space rather than an empty string, so this column
                    // is non-empty but blank.
                    x.szListPrice = " ";
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet").ToString();
                    // Discount is read through GetParmValuef here, so it shows as numeric text,
                    // unlike the raw discount text on accessory headers.
                    x.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder1Discount").ToString();
                    // The net comes from Pricing.fAdder1FinalPrice, outside the Parameters path
                    // used for the gate and consumer net.
                    x.szNet = GetParmValuef("Pricing.fAdder1FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Net adder 2, group 15, same rules as adder 1 with its own keys.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet") != "")
                {
                    x.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder2");
                    x.nComponentSort = 15;
                    x.nSubSort = 0;
                    x.szSubComponent = "";
                    x.szSubComponentCharge = "";
                    x.szListPrice = " ";
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet").ToString();
                    x.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder2Discount").ToString();
                    x.szNet = GetParmValuef("Pricing.fAdder2FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Net adder 3, group 16.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet") != "")
                {
                    x.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder3");
                    x.nComponentSort = 16;
                    x.nSubSort = 0;
                    x.szSubComponent = "";
                    x.szSubComponentCharge = "";
                    x.szListPrice = " ";
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet").ToString();
                    x.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder3Discount").ToString();
                    x.szNet = GetParmValuef("Pricing.fAdder3FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Net adder 4, group 17.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet") != "")
                {
                    x.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder4");
                    x.nComponentSort = 17;
                    x.nSubSort = 0;
                    x.szSubComponent = "";
                    x.szSubComponentCharge = "";
                    x.szListPrice = " ";
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet").ToString();
                    x.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder4Discount").ToString();
                    x.szNet = GetParmValuef("Pricing.fAdder4FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

                // Net adder 5, group 18, the last row this method can add.
                if (GetParmValue("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet") != "0"
                     && GetParmValue("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet") != "")
                {
                    x.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder5");
                    x.nComponentSort = 18;
                    x.nSubSort = 0;
                    x.szSubComponent = "";
                    x.szSubComponentCharge = "";
                    x.szListPrice = " ";
                    x.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet").ToString();
                    x.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder5Discount").ToString();
                    x.szNet = GetParmValuef("Pricing.fAdder5FinalPrice").ToString();
                    m_CurrentComponentPrices.Add(x);
                }

            }
            catch (Exception exc)
            {
                // In app mode 0 the exception goes to ExceptionHandler.HandleException with the
                // method and class names, and the method then returns with a partly filled list.
                if (iAppMode == 0)
                    ExceptionHandler.HandleException(iAppMode, exc, "LoadAccyItemComponentCharges", "QSRC");
                else
                {
                    // In any other mode, the message is logged together with notifyIcon1 (passed
                    // by ref), sVNXFile and sPrintStartTime.
                    ExceptionHandler.WriteLog(exc.Message, "LoadAccyItemComponentCharges", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    // The process ends here with exit code 7, so nothing after this method runs in
                    // that mode.
                    Environment.Exit(7);
                }
            }

        }
    }
}
