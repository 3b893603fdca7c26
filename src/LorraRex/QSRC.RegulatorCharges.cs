/*
 * Rebuilds m_CurrentComponentPrices, the list of price rows for the current regulator item, by
 * reading pricing parameters through GetParmValue and GetParmValuef. Each candidate row is guarded
 * by a parameter whose text must be neither "0" nor empty, and a value of "-1" is shown as "CF"
 * instead of an amount. Rows carry three sort keys: nSort for the category, nComponentSort for the
 * component group, and nSubSort to place adder lines after their group's base line.
 * LoadItemFactoryNotePrices runs between the valve configuration rows and the net adder rows. Any
 * exception goes to ExceptionHandler, and outside iAppMode 0 it ends the process.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlTypes;


using System.Data.SqlClient;


namespace LorraRex
{
    /// <summary>
    /// Summary description for QSRC.
    /// </summary>
    /// 
    public partial class QSRC : System.ComponentModel.Component
    {
 /// <summary>
 /// Fills the list in a fixed order: body, trim, actuation, compliance, ITP and general adders
 /// under category 0, then factory note prices, then up to five net adders under category 4. szline
 /// is not read here and is only forwarded to LoadItemFactoryNotePrices.
 /// </summary>
 private void LoadReguComponentCharges(string szline)
		{
			try
			{
				// One cp variable is reused for every row, and each block overwrites only the
				// fields it needs. Any field a block leaves alone keeps the value an earlier block
				// wrote, so nSort and szCateogory, set once below, apply to every category 0 row.
				typeComponentPrice cp = new typeComponentPrice();

                // Cleared first so a repeated call replaces the rows instead of appending to them.
                // If an exception is thrown partway through, the list keeps only the rows added
                // before it.
                m_CurrentComponentPrices.Clear();
				cp.nSort = 0;
				cp.szCateogory = "Valve Configuration";

				// The parameter is compared as text, so both "0" and "" skip the row, while any
				// other text, including "0.0", adds it. Example: "1250" gives a list price of
				// 1250, and "-1" gives CF.
				if ((GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice") != "0") &&
					(GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice")!=""))
				{
					cp.szComponent = "Body S/A";
					cp.szComponent += " - [";
                    // Both key names and m_bFactory are passed to the lookup, and the result is
                    // wrapped in brackets, giving a label of the form "Body S/A - [model]".
                    cp.szComponent += GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sModelNum", "Parameters.Sizing.ValveActuator.ValveSelection.svsModelNum", m_bFactory);
					cp.szComponent += "]";
					cp.nComponentSort = 0;
					cp.nSubSort = 0;
					cp.szSubComponent = "";

					// A value of -1 stands for a price not quoted as a number, and CF is shown in
					// its place. Only the list price is replaced; consumer net, discount and net
					// are still read as usual.
					if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice")=="-1")
					{
						cp.szListPrice = "CF";
					}
					else
					{
						cp.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODListPrice");
					}

					cp.szSubComponentCharge = "";
					// Consumer net, net and multiplier are read through GetParmValuef and turned
					// into text with ToString, while the discount is copied as raw text from
					// GetParmValue.
					cp.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fBODConsumerNet").ToString();
					cp.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fBODDiscount");
					cp.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fBODFinalPrice").ToString();
					cp.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fBODMultiplier").ToString();
					m_CurrentComponentPrices.Add(cp);
				}


				// Adder rows share their base row's nComponentSort and take nSubSort 1 and up, so
				// they sort under it. Their amount is held only in szSubComponentCharge: consumer
				// net and discount are blanked and net is "0". szListPrice and szCNMultiplier are
				// not assigned here, so cp still holds whatever the last base-row block put there.
				if ((GetParmValue("Pricing.fBasePriceCharge") != "0") &&
					(GetParmValue("Pricing.fBasePriceCharge")!=""))
				{
					cp.szComponent = "Body S/A";
					cp.nComponentSort = 0;
					cp.nSubSort = 1;
					cp.szSubComponent = "(+) Base Charge";

					if (GetParmValue("Pricing.fBasePriceCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fBasePriceCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}

				// Trim is group 1 and follows the same pattern as the body row, with the trim type
				// in brackets.
				if ((GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice") != "0") &&
					(GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice")!=""))
				{
					cp.szComponent = "Trim";
					cp.szComponent += " - [";
					cp.szComponent += GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sTrimType", "Parameters.Sizing.ValveActuator.ValveSelection.svsTrimType", m_bFactory);
					cp.szComponent += "]";
					cp.nComponentSort = 1;
					cp.nSubSort = 0;
					cp.szSubComponent = "";

					if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice")=="-1")
					{
						cp.szListPrice = "CF";
					}
					else
					{
						cp.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMListPrice");
					}

					cp.szSubComponentCharge = "";
					cp.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fTRMConsumerNet").ToString();
					cp.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fTRMDiscount");
					cp.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fTRMFinalPrice").ToString();
					cp.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fTRMMultiplier").ToString();
					m_CurrentComponentPrices.Add(cp);
				}

				// The plug and disc material adders take nSubSort 1 and 2 under trim, and each is
				// guarded on its own, so either can appear without the other.
				if ((GetParmValue("Pricing.fPlugMaterialCharge") != "0") &&
					(GetParmValue("Pricing.fPlugMaterialCharge")!=""))
				{
					cp.szComponent = "Trim";
					cp.nComponentSort = 1;
					cp.nSubSort = 1;
					cp.szSubComponent = "(+) Plug Material Adder";

					if (GetParmValue("Pricing.fPlugMaterialCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fPlugMaterialCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}

				if ((GetParmValue("Pricing.fDiscMaterialCharge") != "0") &&
					(GetParmValue("Pricing.fDiscMaterialCharge")!=""))
				{
					cp.szComponent = "Trim";
					cp.nComponentSort = 1;
					cp.nSubSort = 2;
					cp.szSubComponent = "(+) Disc Material Adder";

					if (GetParmValue("Pricing.fDiscMaterialCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fDiscMaterialCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}

				// The actuation label combines two lookups. With model X and size Y it reads
				// "Actuation - [Model:X Size:Y]".
				if ((GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice") != "0") &&
					(GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice")!=""))
				{
					cp.szComponent = "Actuation";
					cp.szComponent += " - [Model:";
					cp.szComponent += GetParmValue("Parameters.Sizing.ValveActuator.Actuator.sModel", "Parameters.Sizing.ValveActuator.Actuator.svsModel", m_bFactory);
					cp.szComponent += " Size:";
					cp.szComponent += GetParmValue("Parameters.Sizing.ValveActuator.Actuator.sSize", "Parameters.Sizing.ValveActuator.Actuator.svsSize", m_bFactory);
					cp.szComponent += "]";
					cp.nComponentSort = 2;
					cp.nSubSort = 0;
					cp.szSubComponent = "";

					if (GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice")=="-1")
					{
						cp.szListPrice = "CF";
					}
					else
					{
						cp.szListPrice = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTListPrice");
					}

					cp.szSubComponentCharge = "";
					cp.szCNPrice = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fACTConsumerNet").ToString();
					cp.szDiscount = GetParmValue("Parameters.Pricing.Base.SubAssemblies.fACTDiscount");
					cp.szNet = GetParmValuef("Parameters.Pricing.Base.SubAssemblies.fACTFinalPrice").ToString();
					cp.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fACTMultiplier").ToString();
					m_CurrentComponentPrices.Add(cp);
				}

				// Four actuation adders follow with nSubSort 1 to 4. Each is guarded on its own,
				// so a skipped adder leaves a gap in the sub-sort numbers and the rest are not
				// renumbered.
				if ((GetParmValue("Pricing.fSpringCaseMaterialCharge") != "0") &&
					(GetParmValue("Pricing.fSpringCaseMaterialCharge")!=""))
				{
					cp.szComponent = "Actuation";
					cp.nComponentSort = 2;
					cp.nSubSort = 1;
					cp.szSubComponent = "(+) Spring Case Adder";

					if (GetParmValue("Pricing.fSpringCaseMaterialCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fSpringCaseMaterialCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}

				if ((GetParmValue("Pricing.fDiaphragmMaterialCharge") != "0") &&
					(GetParmValue("Pricing.fDiaphragmMaterialCharge")!=""))
				{
					cp.szComponent = "Actuation";
					cp.nComponentSort = 2;
					cp.nSubSort = 2;
					cp.szSubComponent = "(+) Diaphragm Material Adder";

					if (GetParmValue("Pricing.fDiaphragmMaterialCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fDiaphragmMaterialCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}


				if ((GetParmValue("Pricing.fDiaphragmProtectionCharge") != "0") &&
					(GetParmValue("Pricing.fDiaphragmProtectionCharge")!=""))
				{
					cp.szComponent = "Actuation";
					cp.nComponentSort = 2;
					cp.nSubSort = 3;
					cp.szSubComponent = "(+) Diaphragm Protector Adder";

					if (GetParmValue("Pricing.fDiaphragmProtectionCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fDiaphragmProtectionCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}


				if ((GetParmValue("Pricing.fSetScrewCharge") != "0") &&
					(GetParmValue("Pricing.fSetScrewCharge")!=""))
				{
					cp.szComponent = "Actuation";
					cp.nComponentSort = 2;
					cp.nSubSort = 4;
					cp.szSubComponent = "(+) Set Screw Adder";

					if (GetParmValue("Pricing.fSetScrewCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fSetScrewCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}


				// Compliance is group 3 and takes the bracketed part of its label from
				// GetPositionerModel.
				if ((GetParmValue("Pricing.Base.Compliance.fListPrice") != "0") &&
					(GetParmValue("Pricing.Base.Compliance.fListPrice")!=""))
				{
					cp.szComponent = "Compliance";
					cp.szComponent += " - [";
					cp.szComponent += GetPositionerModel();
					cp.szComponent += "]";
					cp.nComponentSort = 3;
					cp.nSubSort = 0;
					cp.szSubComponent = "";

					if (GetParmValue("Pricing.Base.Compliance.fListPrice")=="-1")
					{
						cp.szListPrice = "CF";
					}
					else
					{
						cp.szListPrice = GetParmValue("Pricing.Base.Compliance.fListPrice");
					}

					cp.szSubComponentCharge = "";
					cp.szCNPrice = GetParmValuef("Pricing.Base.Compliance.fConsumerNet").ToString();
					cp.szDiscount = GetParmValue("Pricing.Base.Compliance.fDiscount");
					cp.szNet = GetParmValuef("Pricing.Base.Compliance.fFinalPrice").ToString();
					cp.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fComplianceMultiplier").ToString();
					m_CurrentComponentPrices.Add(cp);
				}


				// This adder sits in group 3 with nSubSort 1, under the compliance row, although
				// its component text is "Positioner".
				if ((GetParmValue("Pricing.fComplianceCharge") != "0") &&
					(GetParmValue("Pricing.fComplianceCharge")!=""))
				{
					cp.szComponent = "Positioner";
					cp.nComponentSort = 3;
					cp.nSubSort = 1;
					cp.szSubComponent = "(+) Compliance Adder";

					if (GetParmValue("Pricing.fComplianceCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fComplianceCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}


				// The guard reads fQPTotalFinalPrice, while the list price and its CF check read
				// fQPTotalListPrice. A final price of "0" therefore skips the row even when the
				// list price is nonzero, and a list price of "-1" shows as CF only when the final
				// price passes the guard. No bracketed detail is added to the ITP label.
				if ((GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalFinalPrice") != "0") &&
					(GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalFinalPrice")!=""))
				{
					cp.szComponent = "ITP";
					cp.nComponentSort = 4;
					cp.nSubSort = 0;
					cp.szSubComponent = "";

					if (GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalListPrice")=="-1")
					{
						cp.szListPrice = "CF";
					}
					else
					{
						cp.szListPrice = GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPTotalListPrice");
					}

					cp.szSubComponentCharge = "";
					cp.szCNPrice = GetParmValuef("Parameters.Pricing.Base.QualityPlans.fQPTotalConsumerNet").ToString();
					cp.szDiscount = GetParmValue("Parameters.Pricing.Base.QualityPlans.fQPDiscount");
					cp.szNet = GetParmValuef("Parameters.Pricing.Base.QualityPlans.fQPTotalFinalPrice").ToString();
					cp.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fITPMultiplier").ToString();
					m_CurrentComponentPrices.Add(cp);
				}


				// The ITP adder goes under the ITP row with nSubSort 1.
				if ((GetParmValue("Pricing.fITPCharge") != "0") &&
					(GetParmValue("Pricing.fITPCharge")!=""))
				{
					cp.szComponent = "ITP";
					cp.nComponentSort = 4;
					cp.nSubSort = 1;
					cp.szSubComponent = "(+) ITP Adder";

					if (GetParmValue("Pricing.fITPCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fITPCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}


				// General Adders is group 5 and, like ITP, has no bracketed detail in its label.
				if ((GetParmValue("Pricing.Base.General.fListPrice") != "0") &&
					(GetParmValue("Pricing.Base.General.fListPrice")!=""))
				{
					cp.szComponent = "General Adders";
					cp.nComponentSort = 5;
					cp.nSubSort = 0;
					cp.szSubComponent = "";

					if (GetParmValue("Pricing.Base.General.fListPrice")=="-1")
					{
						cp.szListPrice = "CF";
					}
					else
					{
						cp.szListPrice = GetParmValue("Pricing.Base.General.fListPrice");
					}

					cp.szSubComponentCharge = "";
					cp.szCNPrice = GetParmValuef("Pricing.Base.General.fConsumerNet").ToString();
					cp.szDiscount = GetParmValue("Pricing.Base.General.fDiscount");
					cp.szNet = GetParmValuef("Pricing.Base.General.fFinalPrice").ToString();
					cp.szCNMultiplier = GetParmValuef("Parameters.Pricing.Base.fGeneralAdderMultiplier").ToString();
					m_CurrentComponentPrices.Add(cp);
				}


				// The painting and packaging adders take nSubSort 1 and 2 under group 5.
				if ((GetParmValue("Pricing.fPaintCharge") != "0") &&
					(GetParmValue("Pricing.fPaintCharge")!=""))
				{
					cp.szComponent = "General Adders";
					cp.nComponentSort = 5;
					cp.nSubSort = 1;
					cp.szSubComponent = "(+) Painting Adder";

					if (GetParmValue("Pricing.fPaintCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fPaintCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}


				if ((GetParmValue("Pricing.fPackingCharge") != "0") &&
					(GetParmValue("Pricing.fPackingCharge")!=""))
				{
					cp.szComponent = "General Adders";
					cp.nComponentSort = 5;
					cp.nSubSort = 2;
					cp.szSubComponent = "(+) Packaging Adder";

					if (GetParmValue("Pricing.fPackingCharge")=="-1")
					{
						cp.szSubComponentCharge = "CF";
					}
					else
					{
						cp.szSubComponentCharge = GetParmValue("Pricing.fPackingCharge");
					}

					cp.szCNPrice = "";
					cp.szDiscount = "";
					cp.szNet = "0";
					m_CurrentComponentPrices.Add(cp);
				}

				// Runs after all category 0 rows and before the net adder fields are set, so
				// whatever it adds to m_CurrentComponentPrices falls between them in list order.
				LoadItemFactoryNotePrices(szline);

				// Every row from here on is category 4. szCNMultiplier is blanked once for all the
				// net adders, because their blocks never set it and would otherwise carry over the
				// last component multiplier.
				cp.nSort = 4;
				cp.szCateogory = "Net Adders";
				cp.szCNMultiplier = "";

				// Net adders are guarded by their consumer net rather than a list price, and they
				// have no CF case. The label comes from the adder's own text parameter, and the
				// list price is a single space.
				if ((GetParmValue("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet") != "0") &&
					(GetParmValue("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet")!=""))
				{
					cp.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder1");
					// nComponentSort values 24 to 28 number adders 1 to 5 in order, so they keep
					// that order after sorting.
					cp.nComponentSort = 24;
					cp.nSubSort = 0;
					cp.szSubComponent = "";
					cp.szSubComponentCharge = "";
					cp.szListPrice = " ";
					cp.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder1ConsumerNet").ToString();
					// Unlike the component rows, the discount is read numerically through
					// GetParmValuef, so it is formatted by ToString rather than copied as stored
					// text.
					cp.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder1Discount").ToString();
					// The final price comes from a Pricing.* key, while this adder's consumer net
					// and discount come from the Parameters.Pricing.Base.Adders group.
					cp.szNet = GetParmValuef("Pricing.fAdder1FinalPrice").ToString();
					m_CurrentComponentPrices.Add(cp);
				}


				// Adder 2 follows the same rules with sort key 25.
				if ((GetParmValue("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet") != "0") &&
					(GetParmValue("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet")!=""))
				{
					cp.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder2");
					cp.nComponentSort = 25;
					cp.nSubSort = 0;
					cp.szSubComponent = "";
					cp.szSubComponentCharge = "";
					cp.szListPrice = " ";
					cp.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder2ConsumerNet").ToString();
					cp.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder2Discount").ToString();
					cp.szNet = GetParmValuef("Pricing.fAdder2FinalPrice").ToString();
					m_CurrentComponentPrices.Add(cp);
				}


				// Adder 3 follows the same rules with sort key 26.
				if ((GetParmValue("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet") != "0") &&
					(GetParmValue("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet")!=""))
				{
					cp.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder3");
					cp.nComponentSort = 26;
					cp.nSubSort = 0;
					cp.szSubComponent = "";
					cp.szSubComponentCharge = "";
					cp.szListPrice = " ";
					cp.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder3ConsumerNet").ToString();
					cp.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder3Discount").ToString();
					cp.szNet = GetParmValuef("Pricing.fAdder3FinalPrice").ToString();
					m_CurrentComponentPrices.Add(cp);
				}

				// Adder 4 follows the same rules with sort key 27.
				if ((GetParmValue("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet") != "0") &&
					(GetParmValue("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet")!=""))
				{
					cp.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder4");
					cp.nComponentSort = 27;
					cp.nSubSort = 0;
					cp.szSubComponent = "";
					cp.szSubComponentCharge = "";
					cp.szListPrice = " ";
					cp.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder4ConsumerNet").ToString();
					cp.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder4Discount").ToString();
					cp.szNet = GetParmValuef("Pricing.fAdder4FinalPrice").ToString();
					m_CurrentComponentPrices.Add(cp);
				}

				// Adder 5, with sort key 28, is the last row this method builds.
				if ((GetParmValue("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet") != "0") &&
					(GetParmValue("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet")!=""))
				{
					cp.szComponent = GetParmValue("Parameters.Pricing.Base.Adders.sAdder5");
					cp.nComponentSort = 28;
					cp.nSubSort = 0;
					cp.szSubComponent = "";
					cp.szSubComponentCharge = "";
					cp.szListPrice = " ";
					cp.szCNPrice = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder5ConsumerNet").ToString();
					cp.szDiscount = GetParmValuef("Parameters.Pricing.Base.Adders.fAdder5Discount").ToString();
					cp.szNet = GetParmValuef("Pricing.fAdder5FinalPrice").ToString();
					m_CurrentComponentPrices.Add(cp);
				}
			}
			catch (Exception Err)
			{
				// In iAppMode 0 the error goes to HandleException and is not rethrown here, so the
				// caller is left with a partial list. In any other mode the message is logged with
				// notifyIcon1, sVNXFile and sPrintStartTime, and the process then ends with exit
				// code 7, so no caller code runs afterwards.
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, Err, "LoadCvComponentCharges", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(Err.Message, "LoadCvComponentCharges", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					System.Environment.Exit(7);
				}
			}				
		}
	}

}
