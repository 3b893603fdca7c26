/*
 * Loads discount rows and ITP data from the quote database on m_vnxconn, with language-dependent
 * text from m_mnssconn, into member lists that other code reads. checkITP and checkCustomITP
 * report whether any ITP designation exists, or any option with id 1000 or more. LoadITP fills
 * m_ITP with one header per distinct designation on the selected lines. LoadITPOptionsInfo clears
 * and refills m_ITPOptions; LoadCustomITPOption then inserts custom options into that list without
 * clearing it, so it must run afterwards or the clear discards its entries. Each querying method
 * handles exceptions the same way: in mode 0 it hands the exception to ExceptionHandler and
 * returns its defaults, otherwise it logs and ends the process with exit code 7.
 */
using System;
using System.Collections.Generic;
using System.CodeDom;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel.Design;
using C1.Win.C1Input;

namespace LorraRex
{
	public partial class QSRC:Component
	{
		/// <summary>
		/// Load Discount detalis  fronm vnx file 
		/// </summary>
		public void LoadDiscInfo()
		{
			//* This function is used to load discount components
			OleDbDataReader rd = null;
			try
			{
				string str;

				// Joins each detail row to its template by T_NAME and keeps only active templates,
				// so a template with three detail rows yields three components that repeat its
				// name and description.
				str = "Select DISC_TEMPLATE.T_NAME AS NAME, DISC_TEMPLATE.T_DESCRIPTION AS DESCRIPTION,DISC_DETAIL.T_DISCOUNT_LEVEL AS DISCOUNT_LEVEL,DISC_DETAIL.T_FILTER_COMPONENT AS FILTER_COMPONENT,DISC_DETAIL.T_FILTER_VALUE AS FILTER_VALUE,DISC_DETAIL.T_DISCOUNT_PERCENT AS DISCOUNT_PERCENT ";
				str += "From DISC_TEMPLATE, DISC_DETAIL ";
				str += "Where DISC_TEMPLATE.T_ACTIVE = TRUE and DISC_DETAIL.T_NAME = DISC_TEMPLATE.T_NAME;";

				OleDbCommand cmd = new OleDbCommand(str, m_vnxconn);
				rd = cmd.ExecuteReader();

				// The list is cleared only after the reader has opened, so a query that fails to
				// execute leaves the previous components in place.
				m_DiscountComponents.Clear();

				while (rd.Read())
				{
					typeDiscountComponent discountComponent;
					discountComponent = new typeDiscountComponent();

					discountComponent.szTName = rd.GetValue(rd.GetOrdinal("NAME")).ToString(); ;
					discountComponent.szTDescription = rd.GetValue(rd.GetOrdinal("DESCRIPTION")).ToString();
					discountComponent.szTDiscountLevel = rd.GetValue(rd.GetOrdinal("DISCOUNT_LEVEL")).ToString();
					discountComponent.szTFilterComponent = rd.GetValue(rd.GetOrdinal("FILTER_COMPONENT")).ToString();
					discountComponent.szTFilterValue = rd.GetValue(rd.GetOrdinal("FILTER_VALUE")).ToString();
					// The direct cast unboxes, so the column value must arrive as a boxed double;
					// a DBNull or another numeric type throws InvalidCastException into the catch
					// block, and rows added before it stay in the list.
					discountComponent.fTDiscountPercent = (double)rd.GetValue(rd.GetOrdinal("DISCOUNT_PERCENT"));

					m_DiscountComponents.Add(discountComponent);
				}

				// The reader is closed here on success; the finally block closes it again for the
				// path where an exception skipped this line.
				if (!rd.IsClosed) { rd.Close(); }
				cmd.Dispose();
			}
			catch (Exception e)
			{
				// Mode 0 passes the exception to the handler and the method returns normally; any
				// other mode logs it and terminates the process, so the caller never sees a
				// return.
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "LoadDiscInfo", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "LoadDiscInfo", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
			finally
			{
				if (rd != null) rd.Close();
			}
		}
		/// <summary>
		/// This function is used to check whether the version number exist are not in vnx file
		/// incase if the itp exists irrespective of itp is selected or not version number will appear
		/// </summary>
			
		public bool checkITP()
		{
			string szSQLStatement;
			int iITPCount = 0;

			try
			{
				// The inner query keeps each distinct designation value and the outer one counts
				// them, so two lines sharing one designation plus a third with another give 2;
				// only zero versus nonzero matters here.
				szSQLStatement = "SELECT COUNT (PARAMVALUE) AS CNT  FROM (SELECT DISTINCT(PARAMVALUE) FROM CONFIG WHERE PARAMNAME = 'QualityPlans.sITP')";
				OleDbCommand cmd = new OleDbCommand(szSQLStatement, m_vnxconn);
				OleDbDataReader rd = cmd.ExecuteReader();

				while (rd.Read())
				{
					// COUNT yields exactly one row, so this loop runs once and the count is parsed
					// from its string form.
					iITPCount = int.Parse(rd.GetValue(rd.GetOrdinal("CNT")).ToString());
				}

				if(!rd.IsClosed) { rd.Close(); }
				cmd.Dispose();
			}
			catch (Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "checkITP", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "checkITP", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
			// If the query failed in mode 0 the count is still 0, so the method reports false.
			if (iITPCount == 0) { return false; }
			return true;
		}
				
		/// <summary>
		/// This function is used to load  ITP info from vnx file for the selected lines
		/// the designation is stored in vnx file functional data
		/// the function loads the header info in itp header for selected lines if itp is same all lines will have the single entry
		/// this is used to generate itp html doesn't store all lines 
		/// </summary>
		/// <param name="sSelectedLines"></param>

		public void LoadITP(string sSelectedLines)
		{
			string szSQLStatement;
			OleDbDataReader rd = null;
			IDataReader dt = null;
			try
			{

				// DISTINCT applies to the whole selected row, so lines sharing a designation and
				// the same header collapse into one m_ITP entry.
				szSQLStatement = "SELECT DISTINCT (C.PARAMVALUE) AS Designation ,I.ITP_ID, I.ITP_TYPE_ID,I.CONFIGURATOR_ID ";
				szSQLStatement += "FROM CONFIG AS C, QUOTE_ITP_HEADER AS I WHERE (((C.PARAMNAME)='QualityPlans.sITP')";
				OleDbCommand cmd = new OleDbCommand();
				cmd.Connection = m_vnxconn;
				// Adds one positional parameter per selected line; these are the only placeholders
				// in this statement, so their order matches the ? marks in the IN list.
				string sLineParams = AddLineParameters(cmd, sSelectedLines.ToString());
				szSQLStatement += "AND ((C.PARAMVALUE)=[I].[ITP_DESIGNATION])) AND C.LINE IN (" + sLineParams + " ) ;";
				cmd.CommandText = szSQLStatement;
				
				rd = cmd.ExecuteReader();
				// Cleared only after the reader has opened, so a failed query keeps the previous
				// headers.
				m_ITP.Clear();
				
				while (rd.Read())
				{
					typeITP ITP;
					ITP = new typeITP();
					
					ITP.nITP_ID = int.Parse(rd.GetValue(rd.GetOrdinal("ITP_ID")).ToString());
					ITP.sDesignation = rd.GetValue(rd.GetOrdinal("Designation")).ToString();
					ITP.nITypeID = int.Parse(rd.GetValue(rd.GetOrdinal("ITP_TYPE_ID")).ToString());
					ITP.iConfigratorID = int.Parse(rd.GetValue(rd.GetOrdinal("CONFIGURATOR_ID")).ToString());

					// For each header a second query on the other connection fetches the type
					// title in the current language m_LanguageID, while rd is still open on
					// m_vnxconn.
					szSQLStatement = "SELECT ITP_TYPE_DESC FROM ITP_TYPE_LNG WHERE ITP_TYPE_ID = " + ITP.nITypeID + "  AND LANGUAGE_ID = " + m_LanguageID + " ";

					DbCommand comm = m_mnssconn.CreateCommand();
					comm.CommandText = szSQLStatement;
					dt = comm.ExecuteReader();

					// The result of Read is not checked; with no row for this type and language,
					// GetValue throws into the catch block, and headers added so far stay in
					// m_ITP.
					dt.Read();
					ITP.sITP_Title = dt.GetValue(dt.GetOrdinal("ITP_TYPE_DESC")).ToString();

					if (!dt.IsClosed) { dt.Close(); }
					comm.Dispose();
					m_ITP.Add(ITP);
				}

				if (!rd.IsClosed) { rd.Close(); }
				cmd.Dispose();
			}
			catch (Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "LoadITP", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "LoadITP", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
			finally
			{
				if (rd != null) rd.Close();
				// dt holds only the last inner reader; the earlier ones were closed inside the
				// loop.
				if (dt != null) dt.Close();
			}
		}
				
		/// <summary>
		/// This function is used to get ITP ValidFor 
		/// as per the configator id valid if is loaded
		/// example i exides valid for will be Item No: 12320,11320 
		/// and also valid for will be based on office or front customization
		/// </summary>
		/// <param name="sDegisnation"></param>
		/// <param name="sSelectedLines"></param>
		/// <param name="iConfigrator"></param>

		public string getITPValidFor(string sDegisnation, string sSelectedLines, int iConfigrator)
		{
			string szSQLStatement ="";
			string szValidFor="";
			string sTag = "";
			string sItemNo = "";
			string sLine = "";

			try
			{
				OleDbCommand cmd = new OleDbCommand();
				cmd.Connection = m_vnxconn;
				// The line parameters are added first, so they take the first positions; the
				// designation parameter added later binds to the final ?, which each query text
				// places after the IN list.
				string sLineParams = AddLineParameters(cmd, sSelectedLines);

				// Configurators 1, 10 and 35 read the valve tag and item rows, and 2 reads the
				// service level rows. Any other value leaves the statement empty, so ExecuteReader
				// throws and the result is an empty string in mode 0.
				switch (iConfigrator)
				{
					case 1:
						// The self join pairs each line's tag row with its item row, limited to
						// selected lines whose ITP designation equals the bound parameter, ordered
						// by line.
						szSQLStatement = "SELECT CONFIG.LINE, CONFIG.PARAMVALUE, CONFIG_1.PARAMVALUE";
						szSQLStatement += " FROM CONFIG INNER JOIN CONFIG AS CONFIG_1 ON CONFIG.LINE = CONFIG_1.LINE";
						szSQLStatement += " WHERE (((CONFIG.PARAMNAME)='Parameters.ItemData.sValveTag') AND ((CONFIG_1.PARAMNAME)='Parameters.ItemData.sItem') AND ((CONFIG.LINE) In (" + sLineParams + ") And (CONFIG.LINE) In (select line from config where paramname = 'QualityPlans.sITP' and Paramvalue = ?)))";
						szSQLStatement += "ORDER BY CONFIG.LINE";
						break;
					case 2:
						szSQLStatement = "SELECT CONFIG.LINE, CONFIG.PARAMVALUE, CONFIG_1.PARAMVALUE";
						szSQLStatement += " FROM CONFIG INNER JOIN CONFIG AS CONFIG_1 ON CONFIG.LINE = CONFIG_1.LINE";
						szSQLStatement += " WHERE (((CONFIG.PARAMNAME)='ServiceLevel.sTag') AND ((CONFIG_1.PARAMNAME)='ServiceLevel.sItem') AND ((CONFIG.LINE) In (" + sLineParams + ") And (CONFIG.LINE) In (select line from config where paramname = 'QualityPlans.sITP' and Paramvalue = ?)))";
						szSQLStatement += "ORDER BY CONFIG.LINE";
						break;
					case 10:
						szSQLStatement = "SELECT CONFIG.LINE, CONFIG.PARAMVALUE, CONFIG_1.PARAMVALUE";
						szSQLStatement += " FROM CONFIG INNER JOIN CONFIG AS CONFIG_1 ON CONFIG.LINE = CONFIG_1.LINE";
						szSQLStatement += " WHERE (((CONFIG.PARAMNAME)='Parameters.ItemData.sValveTag') AND ((CONFIG_1.PARAMNAME)='Parameters.ItemData.sItem') AND ((CONFIG.LINE) In (" + sLineParams + ") And (CONFIG.LINE) In (select line from config where paramname = 'QualityPlans.sITP' and Paramvalue = ?)))";
						szSQLStatement += "ORDER BY CONFIG.LINE";
						break;
					case 35:
						szSQLStatement = "SELECT CONFIG.LINE, CONFIG.PARAMVALUE, CONFIG_1.PARAMVALUE";
						szSQLStatement += " FROM CONFIG INNER JOIN CONFIG AS CONFIG_1 ON CONFIG.LINE = CONFIG_1.LINE";
						szSQLStatement += " WHERE (((CONFIG.PARAMNAME)='Parameters.ItemData.sValveTag') AND ((CONFIG_1.PARAMNAME)='Parameters.ItemData.sItem') AND ((CONFIG.LINE) In (" + sLineParams + ") And (CONFIG.LINE) In (select line from config where paramname = 'QualityPlans.sITP' and Paramvalue = ?)))";
						szSQLStatement += "ORDER BY CONFIG.LINE";
						break;
				}

				cmd.CommandText = szSQLStatement;
				// A null designation is bound as DBNull; the comparison Paramvalue = NULL then
				// matches no line and the result is empty.
				cmd.Parameters.AddWithValue("?", (object)sDegisnation ?? DBNull.Value);
				OleDbDataReader rd = cmd.ExecuteReader(); 
				bool bFlag;
				int k;

				while (rd.Read())
				{
					// The tag text comes from getAdditionalTags for the line number, and the item
					// number from the joined item row.
					sTag = getAdditionalTags(rd.GetValue(rd.GetOrdinal("LINE")).ToString());
					sItemNo = rd.GetValue(rd.GetOrdinal("CONFIG_1.PARAMVALUE")).ToString();
					sLine = rd.GetValue(rd.GetOrdinal("LINE")).ToString();
					// bFlag is reset per line so that, walking sValidForOrder, the first kind with
					// a nonempty value is the only one appended.
					bFlag = false;

					// Example: with order {"Tag No", "Item No"}, an empty tag and item 12320, the
					// tag is skipped and 12320 is appended. If every kind is empty, nothing is
					// appended but the separator still follows.
					for (k = 0; k < sValidForOrder.Length; k++)
					{
						if (!bFlag)
						{
							switch (sValidForOrder[k].ToString())
							{
								case "Item No":
									if (sItemNo.ToString() != "")
									{
										szValidFor += sItemNo;
										bFlag = true;
									}
									break;
								case "Tag No":
									if (sTag.ToString() != "")
									{
										szValidFor += sTag;
										bFlag = true;
									}
									break;
								case "Line No":
									if (sLine.ToString() != "")
									{
										szValidFor += sLine;
										bFlag = true;
									}
									break;
							}
						}
					}
					// The separator is added after every row, including the last.
					szValidFor += " , ";
				}
				// Removes the last two characters, the comma and its trailing space: rows 12320
				// and 11320 give "12320 , 11320 , " and then "12320 , 11320 " with one trailing
				// space.
				if (szValidFor.Length > 0) { szValidFor = szValidFor.Substring(0, szValidFor.Length - 2); }
				if (!rd.IsClosed){ rd.Close(); }
				cmd.Dispose();
			}
			catch (Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "getITPValidFor", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "getITPValidFor", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
			// In mode 0 a failure returns whatever text was built before the exception.
			return szValidFor;
		}
				
		/// <summary>
		/// This function loads all the questions are stored in the database i.e ITPDB
		/// </summary>
		/// <param name="iITPId"></param>
		/// <param name="iTypeID"></param>
		public void LoadITPOptionsInfo(int iITPId, int iTypeID)
		{
			string szSQLStatement;
			string szOptions;
			try
			{
				// The option string goes verbatim into the IN (...) list below, so it must be a
				// comma-separated list of option ids.
				szOptions = getITPOptions(iITPId);
				// Fetches the default option ids for ITP type 1; membership in this array decides
				// the requirement prefix below.
				int[] iDOptions = getITPDefaultOptions(1);
				bool bFlag = false;

					// Joins each option to the language rows for its category, both subcategory
					// levels, requirement, standard, acceptance, sampling plan and procedure, then
					// to the master tables whose RANK columns set the order.
					szSQLStatement = "SELECT ITP_OPTION_M.ITP_OPTION_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_DESC, A.ITP_SUBCATEGORY_ID AS SUBCATEGORY_ID, ";
				szSQLStatement += "A.ITP_SUBCATEGORY_DESC AS SUBCATEGORY, B.ITP_SUBCATEGORY_ID AS SUBSUBCATEGORY_ID, B.ITP_SUBCATEGORY_DESC AS SUBSUBCATEGORY,";
				szSQLStatement += "ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID, ITP_REQUIREMENT_LNG.ITP_REQUIREMENT, ITP_STANDARDS_LNG.ITP_STANDARD_ID, ITP_STANDARDS_LNG.ITP_STANDARD,";
				szSQLStatement += "ITP_ACCEPT_LNG.ITP_ACCEPT_ID, ITP_ACCEPT_LNG.ITP_ACCEPT, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING, ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID,";
				szSQLStatement += "ITP_PROCEDURES_LNG.ITP_PROCEDURE, ITP_OPTION_M.ITP_BOM_IMPACT, ITP_OPTION_M.ITP_ROUTING_IMPACT FROM ITP_CATEGORY_LNG, ITP_SUBCATEGORY_LNG AS A, ITP_SUBCATEGORY_LNG AS B, ITP_REQUIREMENT_LNG, ITP_STANDARDS_LNG,";
				szSQLStatement += "ITP_ACCEPT_LNG, ITP_SAMPLING_PLAN_LNG, ITP_PROCEDURES_LNG, ITP_OPTION_M, ITP_CATEGORY_M, ITP_SUBCATEGORY_M AS C, ITP_SUBCATEGORY_M AS D, ITP_REQUIREMENT_M, ITP_STANDARDS_M WHERE (((ITP_CATEGORY_LNG.ITP_CATEGORY_ID) = ITP_OPTION_M.ITP_CATEGORY_ID)";
				szSQLStatement += "AND ((A.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORY_ID) AND ((B.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORYUI_ID) AND ((ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID) = ITP_OPTION_M.ITP_REQUIREMENT_ID) AND ";
				szSQLStatement += "((ITP_STANDARDS_LNG.ITP_STANDARD_ID) = ITP_OPTION_M.ITP_STANDARD_ID) AND ((ITP_ACCEPT_LNG.ITP_ACCEPT_ID) = ITP_OPTION_M.ITP_ACCEPTCRITERIA_ID) AND ((ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID) = ITP_OPTION_M.ITP_SAMPLINGPLAN_ID) AND ((ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID) = ITP_OPTION_M.ITP_PROCEDURE_ID))";
				szSQLStatement += "AND ITP_CATEGORY_LNG.ITP_CATEGORY_ID = ITP_CATEGORY_M.ITP_CATEGORY_ID AND A.ITP_SUBCATEGORY_ID =C.ITP_SUBCATEGORY_ID AND B.ITP_SUBCATEGORY_ID = D.ITP_SUBCATEGORY_ID AND ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID = ITP_REQUIREMENT_M.ITP_REQUIREMENT_ID AND ITP_STANDARDS_M.ITP_STANDARD_ID = ITP_STANDARDS_LNG.ITP_STANDARD_ID AND ";
				szSQLStatement += "ITP_CATEGORY_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND A.LANGUAGE_ID = (" + m_LanguageID + ") AND B.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_REQUIREMENT_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_STANDARDS_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_ACCEPT_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_SAMPLING_PLAN_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_PROCEDURES_LNG.LANGUAGE_ID = (" + m_LanguageID + ") and ITP_OPTION_M.ITP_OPTION_ID IN (" + szOptions.ToString() + ")";
				szSQLStatement += "ORDER BY ITP_CATEGORY_M.RANK, C.RANK, D.RANK,  ITP_REQUIREMENT_M.RANK, ITP_STANDARDS_M.RANK;";

				DbCommand comm = m_mnssconn.CreateCommand();
				comm.CommandText = szSQLStatement;
				IDataReader dt = comm.ExecuteReader();
				// Cleared only after the reader has opened, so a failed query leaves the previous
				// options.
				m_ITPOptions.Clear();
				typeITPOptions ITPOption;

				while (dt.Read())
				{
					ITPOption = new typeITPOptions();
					// short.Parse throws for ids above 32767, ending the load through the catch
					// block.
					ITPOption.nIOptionID = short.Parse(dt.GetValue(dt.GetOrdinal("ITP_OPTION_ID")).ToString());

					// bFlag becomes true and the search stops as soon as the option id is found
					// among the defaults.
					for (int a = 0; a < iDOptions.Length; a++)
					{
						if (iDOptions[a] == ITPOption.nIOptionID)
						{ bFlag = true; break; }
						else { bFlag = false; }
					}

					ITPOption.iCategoryID = int.Parse(dt.GetValue(dt.GetOrdinal("ITP_CATEGORY_ID")).ToString());
					ITPOption.sCategory = dt.GetValue(dt.GetOrdinal("ITP_CATEGORY_DESC")).ToString();

					ITPOption.iSubCategoryID = int.Parse(dt.GetValue(dt.GetOrdinal("SUBCATEGORY_ID")).ToString());
					ITPOption.sSubCategory = dt.GetValue(dt.GetOrdinal("SUBCATEGORY")).ToString();

					ITPOption.iSubSubCategoryID = int.Parse(dt.GetValue(dt.GetOrdinal("SUBSUBCATEGORY_ID")).ToString());

					ITPOption.sIStandard = dt.GetValue(dt.GetOrdinal("ITP_STANDARD")).ToString();

					// In factory mode, options outside the default list get a "** " prefix: option
					// 5 with no default entry shows "** " followed by its requirement text.
					if (!bFlag && m_bFactory)
					{
						ITPOption.sRequirment = "** " + dt.GetValue(dt.GetOrdinal("ITP_REQUIREMENT")).ToString();
					}
					else
					{
						ITPOption.sRequirment = dt.GetValue(dt.GetOrdinal("ITP_REQUIREMENT")).ToString();
					}
					// GetITPValues receives the option by ref, together with its id and the ITP
					// id, and runs before Add, so the stored entry carries whatever it sets.
					GetITPValues(ref ITPOption, ITPOption.nIOptionID, iITPId);
					m_ITPOptions.Add(ITPOption);
				}
				if (!dt.IsClosed){ dt.Close(); }
				comm.Dispose();
			}
			catch (Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "LoadITPOptionsInfo", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "LoadITPOptionsInfo", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
		}

		/// <summary>
		/// this function is used to get default options
		/// 
		/// </summary>
		/// <param name="iID"></param>
		/// <returns></returns>
		public int[] getITPDefaultOptions(int iID)
		{
			string szSQLStatement;
			int j = 0;
			int iCount;
			// Starts as an empty array, so a failure before sizing returns zero length in mode 0.
			int[] iDOptions = new int[0];
			try
			{
				//* First finding number for building array

				szSQLStatement = "SELECT COUNT(ITP_OPTION_ID) AS CNT FROM ITP_DEFAULT_L WHERE ITP_TYPE_ID = " + iID.ToString();
				DbCommand comm = m_mnssconn.CreateCommand();
				comm.CommandText = szSQLStatement;
				IDataReader dt = comm.ExecuteReader();

				// COUNT always returns one row, so a single Read is enough.
				dt.Read();
				iCount = int.Parse(dt.GetValue(dt.GetOrdinal("CNT")).ToString());
				if (!dt.IsClosed) { dt.Close(); }
				comm.Dispose();

				iDOptions = new int[iCount];

				szSQLStatement = "SELECT ITP_OPTION_ID FROM ITP_DEFAULT_L WHERE ITP_TYPE_ID = " + iID.ToString();
				DbCommand comm1 = m_mnssconn.CreateCommand();
				comm1.CommandText = szSQLStatement;
				IDataReader dt1 = comm1.ExecuteReader();

				while (dt1.Read())
				{
					iDOptions[j] = int.Parse(dt1.GetValue(dt1.GetOrdinal("ITP_OPTION_ID")).ToString());
					j++;
				}
				if (!dt1.IsClosed){ dt1.Close(); }
				comm1.Dispose();
			}
			catch (Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "getITPDefaultOptions", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "getITPDefaultOptions", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
			return iDOptions;
		}

		/// <summary>
		/// custom ITP check from ITP wh file  custom column will be >= 1000
		/// custom qns will also be displayed in the itp doc
		/// </summary>
		/// <param name="iITPId"></param>
		public bool checkCustomITP(int iITPId)
		{
			string szSQLStatement;
			int iCusItems = 0;
			
			try
			{
				// Counts rows for this ITP whose option id is 1000 or more, the range used here
				// for custom options.
				szSQLStatement = "SELECT COUNT(*) AS CNT FROM QUOTE_ITP_OPTIONWH WHERE ITP_ID = " + iITPId.ToString();
				szSQLStatement +="AND ITP_OPTION_ID >= 1000";

				OleDbCommand cmd = new OleDbCommand(szSQLStatement, m_vnxconn);
				OleDbDataReader rd = cmd.ExecuteReader();

				rd.Read();
				// The count is parsed as a short and widened into the int.
				iCusItems = short.Parse(rd.GetValue(rd.GetOrdinal("CNT")).ToString());

				if (!rd.IsClosed) { rd.Close(); }
				cmd.Dispose();

			}
			catch (Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "checkCustomITP", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "checkCustomITP", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
			// Any positive count means custom options exist; a failure in mode 0 leaves 0 and
			// returns false.
			if(iCusItems > 0) { return true; }
			return false;
		}	
	
		/// <summary>
		/// This function loads the custom options if the custom option >= 1000
		/// </summary>
		/// <param name="iITPId"></param>
		public void LoadCustomITPOption(int iITPId)
		{
			string szSQLStatement;
			
			try
			{
				// Joins each stored option row of the ITP to its custom definition by ITP id and
				// option id, ordered by sub-subcategory descending and then by option id.
				szSQLStatement = "SELECT QUOTE_ITP_OPTIONWH.ITP_ID, QUOTE_ITP_OPTIONWH.ITP_OPTION_ID, QUOTE_ITP_OPTIONWH.ITP_TO_DOCUMENT, QUOTE_ITP_OPTIONWH.ITP_TO_RECORD, ";
				szSQLStatement += "QUOTE_ITP_OPTIONWH.REVISION ,QUOTE_ITP_OPTIONWH.ITP_PERCENTAGE, QUOTE_ITP_OPTIONWH.ITP_ORG1_WH, QUOTE_ITP_OPTIONWH.ITP_ORG2_WH, QUOTE_ITP_OPTIONWH.ITP_ORG3_WH, QUOTE_ITP_OPTIONWH.ITP_PROCEDURE, ";
				szSQLStatement += "QUOTE_ITP_OPTIONWH.ACCEPT_CRITERIA,QUOTE_ITP_OPTIONWH.SAMPLING_PLAN, QUOTE_ITP_CUSTOM_OPTION.ITP_CATEGORY_ID, QUOTE_ITP_CUSTOM_OPTION.ITP_SUBCATEGORY_ID,QUOTE_ITP_CUSTOM_OPTION.ITP_SUBCATEGORYUI_ID, ";
				szSQLStatement += "QUOTE_ITP_CUSTOM_OPTION.ITP_REQUIREMENT_ID,QUOTE_ITP_CUSTOM_OPTION.ITP_REQUIREMENT,  QUOTE_ITP_CUSTOM_OPTION.ITP_STANDARD";
				szSQLStatement +=" FROM QUOTE_ITP_OPTIONWH, QUOTE_ITP_CUSTOM_OPTION ";
				szSQLStatement += " WHERE (((QUOTE_ITP_OPTIONWH.ITP_ID)=[QUOTE_ITP_CUSTOM_OPTION].[ITP_ID]) AND ((QUOTE_ITP_OPTIONWH.ITP_OPTION_ID)=[QUOTE_ITP_CUSTOM_OPTION].[ITP_OPTION_ID])) AND ";
				szSQLStatement += " QUOTE_ITP_OPTIONWH.ITP_ID = " + iITPId.ToString() + " ORDER BY  QUOTE_ITP_CUSTOM_OPTION.ITP_SUBCATEGORYUI_ID DESC , QUOTE_ITP_OPTIONWH.ITP_OPTION_ID ";

				OleDbCommand cmd = new OleDbCommand(szSQLStatement, m_vnxconn);
				OleDbDataReader rd = cmd.ExecuteReader(); 

				while (rd.Read())
				{
					typeITPOptions itemInfo;
					itemInfo = new typeITPOptions();

					itemInfo.nIOptionID = short.Parse(rd.GetValue(rd.GetOrdinal("ITP_OPTION_ID")).ToString());
					itemInfo.iCategoryID = int.Parse(rd.GetValue(rd.GetOrdinal("ITP_CATEGORY_ID")).ToString());
					// Category and subcategory text come from getCustomDesc, mode 1 for a category
					// and mode 2 for a subcategory, in the current language.
					itemInfo.sCategory = getCustomDesc(itemInfo.iCategoryID,1);
					itemInfo.iSubCategoryID = int.Parse(rd.GetValue(rd.GetOrdinal("ITP_SUBCATEGORY_ID")).ToString());
					itemInfo.sSubCategory = getCustomDesc(itemInfo.iSubCategoryID,2) ;
					itemInfo.iSubSubCategoryID = int.Parse(rd.GetValue(rd.GetOrdinal("ITP_SUBCATEGORYUI_ID")).ToString()); ;
					itemInfo.sIStandard = rd.GetValue(rd.GetOrdinal("ITP_STANDARD")).ToString();
					itemInfo.sIProcedure = rd.GetValue(rd.GetOrdinal("ITP_PROCEDURE")).ToString();

					// In factory mode every custom requirement gets the "** " prefix, with no
					// default list consulted.
					if (m_bFactory)
					{
						itemInfo.sRequirment = "** " + rd.GetValue(rd.GetOrdinal("ITP_REQUIREMENT")).ToString();
					}
					else
					{
						itemInfo.sRequirment = rd.GetValue(rd.GetOrdinal("ITP_REQUIREMENT")).ToString();
					}

					itemInfo.sDoc = rd.GetValue(rd.GetOrdinal("ITP_TO_DOCUMENT")).ToString();
					itemInfo.sRec = rd.GetValue(rd.GetOrdinal("ITP_TO_RECORD")).ToString();
					itemInfo.dPercent = rd.GetValue(rd.GetOrdinal("ITP_PERCENTAGE")).ToString();
					itemInfo.sORG1WH = rd.GetValue(rd.GetOrdinal("ITP_ORG1_WH")).ToString();
					itemInfo.sORG2WH = rd.GetValue(rd.GetOrdinal("ITP_ORG2_WH")).ToString();
					itemInfo.sORG3WH = rd.GetValue(rd.GetOrdinal("ITP_ORG3_WH")).ToString();

					// Factory mode joins procedure and acceptance criteria as "P-1[Visual]", or
					// just the procedure when criteria are empty; otherwise only the criteria are
					// used, or an empty string.
					if (m_bFactory)
					{
						itemInfo.sCritria = rd.GetValue(rd.GetOrdinal("ITP_PROCEDURE")).ToString();
						if(rd.GetValue(rd.GetOrdinal("ACCEPT_CRITERIA")).ToString() != "")
						{
							itemInfo.sCritria += "[" + rd.GetValue(rd.GetOrdinal("ACCEPT_CRITERIA")).ToString() + "]";
						}
					}
					else if (rd.GetValue(rd.GetOrdinal("ACCEPT_CRITERIA")).ToString() != "")
					{
						itemInfo.sCritria = rd.GetValue(rd.GetOrdinal("ACCEPT_CRITERIA")).ToString();
					}
					else { itemInfo.sCritria = ""; }
					
					itemInfo.sSamplePlan = rd.GetValue(rd.GetOrdinal("SAMPLING_PLAN")).ToString();
					itemInfo.sRev =rd.GetValue(rd.GetOrdinal("REVISION")).ToString();

					//* / Adding the object in the struct

					typeITPOptions objNext;
					objNext = new typeITPOptions();

					// The tiers below try successively looser positions, and the first that
					// matches inserts the option.
					bool bInserted = false;

					// First tier: before the first entry with the same category and subcategory
					// and a larger sub-subcategory id. Example: with entries 1/1/2, 1/1/5 and
					// 1/2/1 (category/subcategory/sub-subcategory), a new 1/1/3 goes to index 1,
					// before 1/1/5.
					if (!bInserted && itemInfo.iSubSubCategoryID != 0)
					{
						for (int i = 0; i < m_ITPOptions.Count; i++)
						{
							objNext = (typeITPOptions)m_ITPOptions[i];
							if (objNext.iCategoryID == itemInfo.iCategoryID && objNext.iSubCategoryID == itemInfo.iSubCategoryID && objNext.iSubSubCategoryID > itemInfo.iSubSubCategoryID)
							{
								m_ITPOptions.Insert(i, itemInfo);
								bInserted = true;
								break;
							}
						}
					}

					// Second tier: before the first entry of the same category with a larger
					// subcategory id.
					if (!bInserted && itemInfo.iSubSubCategoryID != 0)
					{
						for (int i = 0; i < m_ITPOptions.Count; i++)
						{
							objNext = (typeITPOptions)m_ITPOptions[i];
							if (objNext.iCategoryID == itemInfo.iCategoryID && objNext.iSubCategoryID > itemInfo.iSubCategoryID)
							{
								m_ITPOptions.Insert(i, itemInfo);
								bInserted = true;
								break;
							}
						}
					}

					// Third tier: before the first entry with a larger category id.
					if (!bInserted && itemInfo.iSubSubCategoryID != 0)
					{
						for (int i = 0; i < m_ITPOptions.Count; i++)
						{
							objNext = (typeITPOptions)m_ITPOptions[i];
							if (objNext.iCategoryID > itemInfo.iCategoryID)
							{
								m_ITPOptions.Insert(i, itemInfo);
								bInserted = true;
								break;
							}
						}
					}

					// An option with sub-subcategory 0 goes before the first entry whose
					// subcategory differs from its own, which is index 0 whenever the list starts
					// with another subcategory.
					if (!bInserted && itemInfo.iSubSubCategoryID == 0)
					{
						for (int i = 0; i < m_ITPOptions.Count; i++)
						{
							objNext = (typeITPOptions)m_ITPOptions[i];
							if (objNext.iSubCategoryID != itemInfo.iSubCategoryID)
							{
								m_ITPOptions.Insert(i, itemInfo);
								bInserted = true;
								break;
							}
						}
					}
					// With no matching position the option is appended, which is always the case
					// when the list is empty.
					if (!bInserted)
					{
						m_ITPOptions.Add(itemInfo);
					}
				}
				if (!rd.IsClosed) { rd.Close(); }
				cmd.Dispose();
			}
			catch (Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "LoadCustomITPOption", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "LoadCustomITPOption", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
		}

		/// <summary>
		/// Load custom description from Itp db file
		/// </summary>
		/// <param name="iID"></param>
		/// <param name="Option"></param>
		/// <returns></returns>
		public string getCustomDesc(int iID, int Option)
		{
			string szSQLStatement="";
			string szVAlue="";
			try
			{
				// Option 1 looks up a category description and option 2 a subcategory description;
				// any other value leaves the statement empty, ExecuteReader throws, and mode 0
				// returns an empty string.
				switch (Option)
				{
					case 1:
						szSQLStatement = "SELECT ITP_CATEGORY_LNG.ITP_CATEGORY_DESC AS DESCRIPTIION  FROM ITP_CATEGORY_LNG WHERE ";
						szSQLStatement += "ITP_CATEGORY_LNG.ITP_CATEGORY_ID = " + iID.ToString() + " AND LANGUAGE_ID = " + m_LanguageID + " ";
						break;
					case 2:
						szSQLStatement = "SELECT ITP_SUBCATEGORY_LNG.ITP_SUBCATEGORY_DESC AS DESCRIPTIION FROM ITP_SUBCATEGORY_LNG WHERE ";
						szSQLStatement += "ITP_SUBCATEGORY_LNG.ITP_SUBCATEGORY_ID= " + iID.ToString() + "AND LANGUAGE_ID = " + m_LanguageID + " ";
						break;
				}
				DbCommand comm = m_mnssconn.CreateCommand();
				comm.CommandText = szSQLStatement;
				IDataReader dt = comm.ExecuteReader();

				// With no row for the id and language, GetValue throws and the catch block handles
				// it.
				dt.Read();
				szVAlue = dt.GetValue(dt.GetOrdinal("DESCRIPTIION")).ToString();

				if (!dt.IsClosed) { dt.Close(); }
				comm.Dispose();
			}

			catch (Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "getCustomDesc", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "getCustomDesc", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					Environment.Exit(7);
				}
			}
			return szVAlue;
		}

		/// <summary>
		/// Adds one positional parameter per entry of a comma separated line list
		/// and returns the matching placeholder list for an IN clause
		/// </summary>
		private static string AddLineParameters(OleDbCommand cmd, string sLines)
		{
			// One ? mark is collected per parameter added, so the returned list and the command's
			// parameters stay in the same order.
			List<string> marks = new List<string>();
			// A null list is treated as empty; each comma-separated entry is trimmed, and blank
			// entries are skipped without adding a mark.
			foreach (string part in (sLines ?? "").Split(','))
			{
				string value = part.Trim();
				if (value.Length == 0) { continue; }
				int n;
				// Requiring at least two characters keeps a lone quote from counting as a quoted
				// value; it falls through and is bound as the string itself.
				if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
				{
					// Strips the surrounding quotes and turns doubled quotes into single ones, so
					// 'A''B' is bound as A'B.
					cmd.Parameters.AddWithValue("?", value.Substring(1, value.Length - 2).Replace("''", "'"));
				}
				else if (int.TryParse(value, out n))
				{
					// Numeric entries are bound as int, so "007" becomes 7.
					cmd.Parameters.AddWithValue("?", n);
				}
				else
				{
					cmd.Parameters.AddWithValue("?", value);
				}
				marks.Add("?");
			}
			// Example: "1, '2', ,abc" binds 1, "2" and "abc" and returns "?,?,?"; an empty or
			// all-blank list returns an empty string, leaving the caller's IN list empty.
			return string.Join(",", marks);
		}
	}
}
