/*
 * Runs the pre-print checks and lookups for the quoting component, and declares the value types
 * used for quality plans, customer orders, order lines, charges and parameter rows. The checks
 * query the CO_LINE and CONFIG tables through m_vnxconn and return a pass or fail. The lookups
 * read translated text and fluid names through m_mnssconn, or through a connection of their own to
 * a database file whose folder comes from the registry. Both connections must already be open when
 * a method runs, because each one builds a command and calls ExecuteReader directly. Most methods
 * share one error path: with iAppMode 0 the error goes to ExceptionHandler.HandleException and the
 * method returns its default, and with any other mode it is logged and the process ends with exit
 * code 7.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Permissions;

using System.Data.Common;

namespace LorraRex
{
    public partial class QSRC : System.ComponentModel.Component
    {
        /// <summary>
        /// Output modes, numbered 0 to 3, so each value can also be stored or compared as an
        /// integer.
        /// </summary>
        public enum Modes { print = 0, preview = 1, export_pdf = 2, export_word = 3 };

        /// <summary>
        /// One provider factory for the whole class, shared by every instance because it is static,
        /// and fixed to the OLE DB provider.
        /// </summary>
        private static DbProviderFactory factory = OleDbFactory.Instance;
        #region Factory Qulity Plan Structures
        /// <summary>
        /// Holds one factory quality plan. Each test group has a required flag, a _Doc flag and
        /// three ORG strings. The PMI and NACE groups also have a master flag, with separate
        /// sub-groups for body, trim and bolting or for exposed parts and bolts. Because this is a
        /// struct, assigning it copies every field, and a default instance has all flags false and
        /// all strings null.
        /// </summary>
        public struct FactoryQPlan
        {
            public bool bHydroTest;
            public bool bHydroTest_Doc;
            public string sHydroTest_ORG1;
            public string sHydroTest_ORG2;
            public string sHydroTest_ORG3;
            public bool bRetainingTest;
            public bool bRetainingTest_Doc;
            public string sRetainingTest_ORG1;
            public string sRetainingTest_ORG2;
            public string sRetainingTest_ORG3;
            public bool bPlugTest;
            public bool bPlugTest_Doc;
            public string sPlugTest_ORG1;
            public string sPlugTest_ORG2;
            public string sPlugTest_ORG3;
            public bool bPackingTest;
            public bool bPackingTest_Doc;
            public string sPackingTest_ORG1;
            public string sPackingTest_ORG2;
            public string sPackingTest_ORG3;
            public bool bFunctionalTest;
            public bool bFunctionalTest_Doc;
            public string sFunctionalTest_ORG1;
            public string sFunctionalTest_ORG2;
            public string sFunctionalTest_ORG3;
            public bool bFinalInspTest;
            public bool bFinalInspTest_Doc;
            public string sFinalInspTest_ORG1;
            public string sFinalInspTest_ORG2;
            public string sFinalInspTest_ORG3;
            public bool bStrokingTest;
            public bool bStroking_Doc;
            public string sStroking_ORG1;
            public string sStroking_ORG2;
            public string sStroking_ORG3;
            public bool bPMICOC;
            public bool bPMICOC_body;
            public bool bPMICOC_body_doc;
            public string sPMICOC_body_ORG1;
            public string sPMICOC_body_ORG2;
            public string sPMICOC_body_ORG3;
            public bool bPMICOC_Trim;
            public bool bPMICOC_Trim_doc;
            public string sPMICOC_Trim_ORG1;
            public string sPMICOC_Trim_ORG2;
            public string sPMICOC_Trim_ORG3;
            public bool bPMICOC_bolting;
            public bool bPMICOC_bolting_doc;
            public string sPMICOC_bolting_ORG1;
            public string sPMICOC_bolting_ORG2;
            public string sPMICOC_bolting_ORG3;
            public bool bPMITest;
            public bool bPMITest_body;
            public bool bPMITest_body_doc;
            public string sPMITest_body_ORG1;
            public string sPMITest_body_ORG2;
            public string sPMITest_body_ORG3;
            public bool bPMITest_Trim;
            public bool bPMITest_Trim_doc;
            public string sPMITest_Trim_ORG1;
            public string sPMITest_Trim_ORG2;
            public string sPMITest_Trim_ORG3;
            public bool bPMITest_bolting;
            public bool bPMITest_bolting_doc;
            public string sPMITest_bolting_ORG1;
            public string sPMITest_bolting_ORG2;
            public string sPMITest_bolting_ORG3;
            public bool bNaceCOC;
            public bool bNaceCOC_Exposed_part;
            public bool bNaceCOC_Exposed_part_doc;
            public string sNaceCOC_Exposed_part_ORG1;
            public string sNaceCOC_Exposed_part_ORG2;
            public string sNaceCOC_Exposed_part_ORG3;
            public bool bNaceTest;
            public bool bNaceTest_Exposed_part;
            public bool bNaceTest_Exposed_part_doc;
            public string sNaceTest_Exposed_part_ORG1;
            public string sNaceTest_Exposed_part_ORG2;
            public string sNaceTest_Exposed_part_ORG3;
            public bool bNaceTest_Exposed_bolts;
            public bool bNaceTest_Exposed_bolts_doc;
            public string sNaceTest_Exposed_bolts_ORG1;
            public string sNaceTest_Exposed_bolts_ORG2;
            public string sNaceTest_Exposed_bolts_ORG3;
            public string sORG1;
            public string sORG2;
            public string sORG3;
            public string sITP_Type;
            public bool bSpecialFQP;

        }

        /// <summary>
        /// Holds one special quality plan row: three ORG strings, the requirement, acceptance and
        /// procedure text, a document flag, and a second set of three ORG strings with the WH
        /// suffix. All of its fields are independent, so none of them has to be filled before the
        /// others.
        /// </summary>
        public struct FactoryQPlanSpecial
        {
            public string sORG1;
            public string sORG2;
            public string sORG3;
            public string sRequirment;
            public string sAcceptance;
            public string sProc;
            public bool bDoc;
            public string sORG1WH;
            public string sORG2WH;
            public string sORG3WH;

        }
        #endregion
        #region COStruct
        /// <summary>
        /// Start and end values kept as pairs, such as price and lead time, plus change messages
        /// for sizing and actuator calculations. Every field is a string, so callers compare and
        /// show the values as text.
        /// </summary>
        public struct typeCOLine_Validation
        {
            public string NODE_STATUS_END;
            public String SIZING_CALC_CHANGE;
            public String SIZING_MSG_CHANGE;
            public String ACT_CALC_CHANGE;
            public String ACT_MSG_CHANGE;
            public String LIST_PRICE_START;
            public String LIST_PRICE_END;
            public String LEAD_TIME_START;
            public String LEAD_TIME_END;
            public String CONFIG_VERSION_START;
        }


        /// <summary>
        /// Holds one order line as text. Quantity, price and status are strings; only curpprice is
        /// a double, so it is the one numeric price that needs no parsing.
        /// </summary>
        public struct typeCO_LINE
        {
            public string lineno;
            public string product;
            public string description;
            public string qty;
            public string uom;
            public string curpextprice;
            public string char4;
            public string inte1;
            public string inte2;
            public string linestatus;
            public string configversion;
            public string sizeocxversion;
            public string sizedbversion;
            public string priceocxversion;
            public string pricedbversion;
            public string sizingnotes;
            public string date2;
            public string configstatus;
            public string GULI;
            public string selectionnotes;
            public string cust_notes;
            public string tech_level;
            public Double curpprice;
        }

        /// <summary>
        /// Holds the order header as text. Dates, discount and flag values are strings as well, so
        /// callers must parse them before doing any arithmetic or date work.
        /// </summary>
        public struct typeCO
        {
            public string quoteno;
            public string quoterev;  //REV FIELDS
            public string quotedate;
            public string salesperson;
            public string terms;
            public string custpo;
            public string contractno;
            public string curpquoteprice;
            public string custnotes;

            public string char1;//contractno rev
            public string char2;//po rev
            public string char3;//Cust Notes rev
            public string char4;//Quote Notes rev

            public string pricelistname; //Pricelist name
            public string custporev; //PO document revision
            public string contractnorev; //ContractNo Rev

            public string discount; //Global discount
            public string templatename; //Quote Template
            public string date1; //Quote Valid Until Date
            public string LOGI1; //Retrieve Ascending Options Flag
            public string Inte1;
            public string Inte2;
            public string CONTRACT_LANG_ID;
            public string SERIALPLATE_LANG1_ID;
            public string SERIALPLATE_LANG2_ID; 


        }
        /// <summary>
        /// Holds one charge on a line and unit. Identifiers and line and unit numbers are ints,
        /// while prices, factor and discount are strings that need parsing.
        /// </summary>
        public struct typeCOLineCharge
        {
            public int line_no;
            public int unit_no;
            public int charge_group_id;
            public string charge_group_description;
            public string charge_group_list_price;
            public string cn_factor;
            public string guideline_price;
            public string discount;
            public string charge_group_netprice;
            public string charge_description;
            public int charge_id;
            public string charge_list_price;
        }
        #endregion
        #region QSPARM Structs
        /// <summary>
        /// Holds one parameter row with its name, text value, decimal and integer values and user
        /// revision stamp. typeCONFIG below has the same fields except the name.
        /// </summary>
        public struct typeCOREV
        {
            public string paramname;
            public string paramvalue;
            public double deci1;
            public long inte1;
            public long userrev;
            public string userrevdate;

        }
        /// <summary>
        /// Same shape as typeCOREV without paramname, for callers that already know which parameter
        /// they hold.
        /// </summary>
        public struct typeCONFIG
        {
            public string paramvalue;
            public double deci1;
            public long inte1;
            public long userrev;
            public string userrevdate;
        }
        #endregion
        #region Private Functions
        /*******************************/
        /*Keeps only the numeric line numbers of a comma separated list*/
        private static string SanitizeLineList(string sLines)
        {
            // A null list gives an empty string rather than an exception. An empty or fully
            // non-numeric list also gives "", because no entry parses.
            if (sLines == null) { return ""; }
            List<string> lines = new List<string>();
            foreach (string sLine in sLines.Split(','))
            {
                int iLine;
                // Each entry is trimmed and re-formatted from the parsed int. For example " 3,
                // x,012" becomes "3,12": "x" is dropped and the leading zero disappears.
                if (int.TryParse(sLine.Trim(), out iLine)) { lines.Add(iLine.ToString()); }
            }
            // The kept numbers are joined without spaces, ready to go straight into an SQL IN
            // (...) list.
            return string.Join(",", lines.ToArray());
        }

        /*******************************/
        /*This function will take a list of Line Nos as input and checks whether or not all the Lines has
        IntegraTech Assignment. Returns true if all the lines have a valid ITP Assignment,
        false otherwise*/
        public Boolean CheckITPAssignment(string sSelectedItems)
        {
            OleDbCommand vnxcmd;
            string lineno;
            int cnt = 0;
            bool bRes = false;
            try
            {
                char delimiter = char.Parse(",");
                // The raw list is split here without cleaning. Every piece is later parsed with
                // int.Parse, so a blank or non-numeric entry throws and ends in the catch handler.
                string[] splitlines = sSelectedItems.Split(delimiter);
                
                lineno = "SELECT COUNT( CO_LINE.LINE_NO)AS CNT FROM CO_LINE, CONFIG ";
                lineno = lineno + "WHERE (((CONFIG.PARAMNAME)='QualityPlans.sITP')) AND CONFIG.PARAMVALUE = ''  AND  CO_LINE.LINE_NO = CONFIG.LINE AND ";
                // The count covers only product 1 or 2 lines whose QualityPlans.sITP parameter is
                // an empty string. A count above zero means at least one selected line has no
                // assignment.
                lineno = lineno + "(CO_LINE.PRODUCT = 1  OR CO_LINE.PRODUCT = 2)  AND CO_LINE.LINE_NO  IN (" + SanitizeLineList(sSelectedItems) + " ) ";

                vnxcmd = new OleDbCommand(lineno, m_vnxconn);
                OleDbDataReader vnxreader = vnxcmd.ExecuteReader();
                while (vnxreader.Read())
                {
                    // COUNT returns one row, so this assignment runs once.
                    cnt = Int16.Parse(vnxreader.GetValue(vnxreader.GetOrdinal("CNT")).ToString());
                }
                if (! vnxreader.IsClosed) { vnxreader.Close(); }
                vnxcmd.Dispose();

                for (int i = 0; i < splitlines.Length; i++)
                {
                    bRes = isITPVaild(int.Parse(splitlines[i].ToString()));
                    if (!bRes)
                    {
                        break;

                    }
                }
                // True needs both conditions: no line with an empty assignment, and every line
                // passing isITPVaild. For example, cnt 0 with bRes false still returns false.
                if (cnt == 0)
                {
                    if (bRes)
                    {
                        return true;
                    }
                }
                

	            return false;
            }
            catch(Exception err)
            {
                // In mode 0 the handler reports the error and the method then falls through to
                // return false. Any other mode logs the error and ends the process.
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "CheckITPAssignment", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "CheckITPAssignment", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            // Reached only after a handled exception in mode 0, so a failed check never passes.
            return false;
        }

        /*******************************/
        public Boolean CheckService(string sSelectedItems)
        {

            // Starts as true, so a selection with no offending lines passes without a message.
            bool bResult = true;
            string sResult = "";
            string strSQL = "";
            try
            {
                strSQL = "SELECT Line  FROM CO_LINE, CONFIG ";
                strSQL = strSQL + "WHERE (((CONFIG.PARAMNAME)='Parameters.ItemData.sService')) AND CONFIG.PARAMVALUE = ''  AND  CO_LINE.LINE_NO = CONFIG.LINE AND ";
                // Finds product 1, 2 or 10 lines whose Parameters.ItemData.sService value is an
                // empty string. Each row returned is a line that fails the check.
                strSQL = strSQL + "(CO_LINE.PRODUCT = 1  OR CO_LINE.PRODUCT = 2 OR CO_LINE.PRODUCT = 10)  AND CO_LINE.LINE_NO  IN (" + SanitizeLineList(sSelectedItems) + " ) ";

                OleDbCommand vnxcmd = new OleDbCommand(strSQL, m_vnxconn);
                OleDbDataReader vnxreader = vnxcmd.ExecuteReader();
                while (vnxreader.Read())
                {
                    // Builds a comma-separated list of the failing line numbers. For example, rows
                    // 2 and 5 give "2,5," before the trailing comma is cut.
                    sResult = sResult + vnxreader.GetValue(vnxreader.GetOrdinal("Line")).ToString() + ",";
                }
                //Permissible to Blanks
                if (!vnxreader.HasRows) { bResult = true;}

                if (!vnxreader.IsClosed) { vnxreader.Close(); }
                vnxcmd.Dispose();


                // Any collected line turns the result to false and removes the trailing comma, so
                // the message lists exactly the lines found.
                if (sResult.Length > 0)
                {
                    sResult = sResult.Substring(0, sResult.Length - 1);
                    bResult = false;
                }
                // The user is told which lines block the print before false goes back to the
                // caller. The caller only needs to stop.
                if (!bResult)
                {
                    MessageBox.Show("Export Compliance Check...\nUnable to continue the Print . The following Line No. [" + sResult + "] does not have Application Name (service) .", "LorraRex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                    
                return bResult;
            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "CheckITPAssignment", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "CheckService", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
                // After a handled error in mode 0 the check fails, so printing does not go on.
                return false;
            }
        }
        /*This function will take a ITPid  and returns a String containig the Non-standard ITP OPtions for
        that particular ITp Id delimited by Comma ','.If all the options are standard will returns an Empty String */
        public string getNONStandardITPOptions(int iITP_ID)
        {
            // This call is outside the try, so an exception from getITPDefaultOptions reaches the
            // caller instead of the local handler.
            int[] defaultOption = getITPDefaultOptions(1);
            int iOptionId;
            string final = "";
            bool bflag = false;
            string strSQL = "";
            try
            {
                strSQL = "SELECT ITP_OPTION_ID FROM QUOTE_ITP_OPTIONWH WHERE ITP_ID = " + iITP_ID.ToString();

                OleDbCommand vnxcmd = new OleDbCommand(strSQL, m_vnxconn);
                OleDbDataReader vnxreader = vnxcmd.ExecuteReader();
                while (vnxreader.Read())
                {
                    bflag = false;
                    // Convert.ToInt16 limits an option id to the short range, and a larger id
                    // throws into the catch handler.
                    iOptionId = Convert.ToInt16(vnxreader.GetValue(vnxreader.GetOrdinal("ITP_OPTION_ID")).ToString());
                    // Only ids below 1000 are compared with the defaults, and ids of 1000 or more
                    // are always skipped. For example, with defaults {1,2,3} and rows 2, 5 and
                    // 1001, only 5 is returned.
                    if (iOptionId < 1000)
                    {
                        // Linear search of the default ids. bflag is reset for each row above, so
                        // one match does not carry over to the next option.
                        for (int j = 0; j < defaultOption.GetLength(0); j++)
                        {
                            if (iOptionId == defaultOption[j])
                            {
                                bflag = true;
                                break;
                            }
                        }
                        if (bflag == false)
                        {
                            final = final + iOptionId + ",";
                        }
                    }
                }
                if (! vnxreader.IsClosed) { vnxreader.Close(); }
                vnxcmd.Dispose();
                // Removes the trailing comma, so "5," becomes "5". An empty result stays "", which
                // means every option found was standard.
                if (final.Length > 0)
                {
                    final = final.Substring(0, final.Length - 1);
                }
            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "getNONStandardITPOptions", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "getNONStandardITPOptions", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            return final;
        }

        /*******************************/
        /*This function will takes ITPid as Input and returns a String of Standard ITP Options which has either
        CCN ,Factory doc or Customer Doc assigned delimited by Commas */
        public string getStandardOptsWthInsp_points(int iITP_ID)
        {
            // The default ids are loaded from getITPDefaultOptions(1), the same call the method
            // above uses, so both methods split options by the same default set.
            int[] defaultOption = getITPDefaultOptions(1);
            string strReturn = "";
            string arrayString = "";
            string strSQL = "";
            try
            {
                // Turns the default ids into an IN list. For example, {1,2,3} becomes "1,2,3,"
                // before the last comma is cut.
                for (int j = 0; j < defaultOption.GetLength(0); j++)
                {
                    arrayString = arrayString + defaultOption[j] + ",";
                }
                // With no defaults there is nothing to filter on, so "" is returned before any
                // query is built or run.
                if (arrayString == "" )
                    return arrayString;

                arrayString = arrayString.Substring(0, arrayString.Length - 1);

                //ITP_ORG1_WH condition also covers options that only have the first org associated to them
                strSQL = "SELECT ITP_OPTION_ID FROM QUOTE_ITP_OPTIONWH WHERE ITP_ID = " + iITP_ID.ToString();
                // Keeps only default options for this ITP that have at least one non-empty WH org
                // or ITP_TO_DOCUMENT set.
                strSQL = strSQL + " AND ITP_OPTION_ID IN (" + arrayString.ToString() + " ) AND " +
                                "(ITP_ORG1_WH <> '' or ITP_ORG2_WH <> '' or ITP_ORG3_WH <> '' or ITP_TO_DOCUMENT = true ) ";

                OleDbCommand vnxcmd = new OleDbCommand(strSQL, m_vnxconn);
                OleDbDataReader vnxreader = vnxcmd.ExecuteReader();
                while (vnxreader.Read())
                {
                    strReturn = strReturn + vnxreader.GetValue(vnxreader.GetOrdinal("ITP_OPTION_ID")).ToString() + ",";
                }
                if (! vnxreader.IsClosed) { vnxreader.Close(); }
                vnxcmd.Dispose();
                if (strReturn.Length > 0)
                {
                    // Removes the trailing comma, so the caller gets for example "2,3" or "" when
                    // no default option qualifies.
                    strReturn = strReturn.Substring(0, strReturn.Length - 1);
                }
            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "getStandardOptsWthInsp_points", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "getStandardOptsWthInsp_points", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            return strReturn;
        }


        /*******************************/
        /*This function will check whether a Translation exist for the Passed Parameters or not .
        This function will check in the Following tables (QS_ICONECODES,FLUID_LNG,MATERIALS_LNG,
        LINER_LNG,SETPOINT_UNIT_LNG,SPRING_RANGE_LNG,GPP_TYPE_LNG,LIQUIDPROPERTIES_LNG,GASPROPERTIES_LNG,
        ACCSPROP_LNG,ACCS_LNG,ACCSTYPE_LNG,CHAMBER_MATERIAL_LNG,ADAPT_CHAMBER_DESIGN_LNG,
        ADAPT_CHAMBER_STYLE_LNG,ADAPT_SCREW_TYPE_LNG,ADAPT_VISOR_TYPE_LNG,ADAPT_VALVE_OPERATION_LNG,
        ADAPT_BODY_STYLE_LNG,ADAPT_BODY_RATING_LNG,ADAPT_BODY_SIZE_LNG,POS_ACTION_LNG,POS_APPROVAL_LNG,
        POS_CONTROLLER_LNG,POS_INPUTSIGNAL_LNG,POS_OPTIONBOARD_LNG,POS_AIRCONNECTION_LNG,
        POS_ELECCONNECTION_LNG,VISORTYPE_NOTES_LNG,VISORTYPE_DESC_LNG,SPRAYWATER_DESIGN_LNG,
        ADDMATLSS_LNG,POS_COMPOUNDGAUGE_LNG,SILENCER_MATERIAL_LNG,END_FITTINGS_LNG,TUBING_MATERIAL_LNG,
        TUBING_WALL_THICKNESS_LNG,TECHNICAL_NOTES_LNG
        
        )
		*/
        public Boolean CheckTranslation(string sTableName, string sParm, string sParamValue, string sLanguageID)
        {
            string sqlText;
            int cnt = 0;
            try
            {
                // Table name, column name, value and language id are pasted into the SQL as given.
                // sParamValue goes in without quotes, so callers must pass a number or an already
                // quoted literal.
                sqlText = " SELECT COUNT(*) as CNT FROM " + sTableName.ToString();
                sqlText = sqlText + " WHERE " + sParm.ToString();
                sqlText = sqlText + " = " + sParamValue.ToString();
                sqlText = sqlText + " And LANGUAGE_ID = " + sLanguageID.ToString();
                DbCommand mnsscmd = m_mnssconn.CreateCommand();
                mnsscmd.CommandText = sqlText;
                // Runs on m_mnssconn, the translation database, not the order database used by the
                // checks above.
                IDataReader mnssreader = mnsscmd.ExecuteReader();
                while (mnssreader.Read())
                {
                    cnt = Int32.Parse(mnssreader.GetValue(mnssreader.GetOrdinal("CNT")).ToString());
                }

                if (!mnssreader.IsClosed) { mnssreader.Close(); }
                mnsscmd.Dispose();
            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "CheckTranslation", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "CheckTranslation", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            // Any matching row counts as a translation. After a handled error in mode 0, cnt is
            // still 0, so the result is false.
            if (cnt != 0)
            {
                return true;
            }
            return false;
        }

        /*******************************/
        private float getNetPrice(String cn, String dis)
        {
            float CN = 0;
            float discount = 0;
            float netPrice = 0;
            try
            {
                // float.Parse uses the current culture, so the decimal separator in cn and dis
                // must match the machine's settings.
                CN = float.Parse(cn);
                discount = float.Parse(dis);
                /*idea is : take CN multiply with discount, divide by 100 and then subtract from CN*/
                netPrice = CN - ((discount * CN) / 100);
                // Worked example: cn "200" and dis "15" give 200 - (15 * 200) / 100 = 170.
                return netPrice;
            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "getNetPrice", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "getNetPrice", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
                // After a parse failure in mode 0 the price comes back as 0.
                return netPrice;
            }
        }


        /*******************************/
        public void getTransTechnicalNotes(ref typeNote pNote, string sRef)
        {
            // Declared outside the try so the finally block can close the connection even when
            // opening or reading fails.
            OleDbConnection mnssConn = null;
            try
            {
                string sqlStr;

                mnssConn = new OleDbConnection();
                System.Data.Common.DbConnectionStringBuilder mnssConnectionString = new System.Data.Common.DbConnectionStringBuilder();
                mnssConnectionString["Provider"] = "Microsoft.Jet.OLEDB.4.0";
                // The database folder is read from the DataPath value under HKEY_LOCAL_MACHINE. If
                // the key is missing, rk is null and the next line throws into the catch handler.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DORVOZO\ValSpeQ\Paths");
                object dataPath = rk.GetValue("DataPath");
                rk.Close();
                // The value is joined to the file name as plain text, so DataPath must not end
                // with a backslash if the path is to stay clean.
                string mnssPath = dataPath + @"\MNSS.mdb";
                mnssConnectionString["Data Source"] = mnssPath;

                mnssConnectionString["User ID"] = "Admin";
                mnssConnectionString["Jet OLEDB:Database Password"] = "<DATABASE_PASSWORD>";
                mnssConn.ConnectionString = mnssConnectionString.ConnectionString;
                mnssConn.Open();

                // The ? is a positional OLE DB placeholder filled by the single parameter added
                // below. The parameter's name plays no part.
                sqlStr = " SELECT TITLE,DESCRIPTION FROM SYSFACTORYNOTES_LNG WHERE REFERENCE = ?";
                sqlStr = sqlStr + " AND (LANGUAGE_ID = " + m_LanguageID.ToString();
                // Sorting LANGUAGE_ID in descending order puts the current language's row before
                // the language 1 fallback whenever m_LanguageID is above 1.
                sqlStr = sqlStr + " OR LANGUAGE_ID = 1) ORDER BY LANGUAGE_ID DESC";
                DbCommand cmdTemp = mnssConn.CreateCommand();
                cmdTemp.CommandText = sqlStr;
                DbParameter refParam = cmdTemp.CreateParameter();
                refParam.Value = sRef.ToString();
                cmdTemp.Parameters.Add(refParam);
                IDataReader tempreader = cmdTemp.ExecuteReader();
                while (tempreader.Read())
                {
                    pNote.szNoteSubject = tempreader.GetValue(tempreader.GetOrdinal("TITLE")).ToString();
                    pNote.szNoteText = tempreader.GetValue(tempreader.GetOrdinal("DESCRIPTION")).ToString();
                    // Only the first row is used, which is the preferred language when it exists.
                    // If no row matches, pNote keeps its earlier subject and text.
                    break;
                }
                if (!tempreader.IsClosed) { tempreader.Close(); }
                mnssConn.Dispose();

            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "getTransTechnicalNotes", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "getTransTechnicalNotes", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            finally
            {
                // Runs on every path, including after an exception, so the private connection is
                // always closed.
                if (mnssConn != null) mnssConn.Close();
            }
        }

        /*******************************/
        public string GetFulidName(long Fluid_ID, long Fluid_Type_ID, long Language_ID)
        {
            string sSql = "";
            string resVal = "";
            DbCommand cmdTemp;
            IDataReader tempreader;
            try
            {
                // Product "10" lines take their fluid name from separate liquid and gas tables.
                // All other products use the shared fluid table.
                if (m_currentline.product == "10")
                {
                    switch (Fluid_Type_ID)
                    {
                        // Type 1 reads the liquid tables and type 2 the gas tables. Both filter on
                        // the exact language with no fallback and sort by RANK.
                        case 1: sSql = "select LIQUIDPROPERTIES_LNG.LIQUID_ID, LIQUIDPROPERTIES_M.RANK, LIQUIDPROPERTIES_LNG.LIQUID_NAME as FLUIDNAME from LIQUIDPROPERTIES_LNG, LIQUIDPROPERTIES_M where LIQUIDPROPERTIES_M.LIQUID_ID = " + Fluid_ID.ToString();
                            sSql = sSql + " and LIQUIDPROPERTIES_LNG.LIQUID_ID = LIQUIDPROPERTIES_M.LIQUID_ID and LIQUIDPROPERTIES_LNG.LANGUAGE_ID = " + Language_ID + " order by LIQUIDPROPERTIES_M.[RANK]"; break;
                        case 2: sSql = "select GASPROPERTIES_LNG.GAS_ID ,GASPROPERTIES_M.[RANK], GASPROPERTIES_LNG.GAS_NAME as FLUIDNAME from GASPROPERTIES_LNG, GASPROPERTIES_M where GASPROPERTIES_M.GAS_ID = " + Fluid_ID.ToString();
                            sSql = sSql + " and GASPROPERTIES_LNG.GAS_ID = GASPROPERTIES_M.GAS_ID and GASPROPERTIES_LNG.LANGUAGE_ID = " + Language_ID + " order by GASPROPERTIES_M.[RANK]"; break;

                        // For any other type no query is chosen, and sSql stays empty.
                        default: break;
                    }
                }
                else
                {
                    sSql = "SELECT FLUID_LNG.FLUID_NAME as FLUIDNAME FROM FLUID_LNG, FLUID_M WHERE FLUID_M.FLUID_ID = " + Fluid_ID.ToString();
                    // Asks for the requested language or language 1 and sorts LANGUAGE_ID in
                    // descending order, so the first row is the requested language when it is
                    // above 1 and has a row.
                    sSql = sSql + " AND (LANGUAGE_ID = " + Language_ID.ToString() + " or LANGUAGE_ID = 1 ) AND FLUID_M.FLUID_TYPE_ID=" + Fluid_Type_ID.ToString() + " AND FLUID_M.FLUID_ID = FLUID_LNG.FLUID_ID Order by LANGUAGE_ID desc";
                }

                cmdTemp = m_mnssconn.CreateCommand();
                cmdTemp.CommandText = sSql;
                tempreader = cmdTemp.ExecuteReader();

                // Only the first row is read. If nothing matches, "" is returned.
                while (tempreader.Read())
                {
                    resVal = tempreader.GetValue(tempreader.GetOrdinal("FLUIDNAME")).ToString();
                    break;
                }

                if (!tempreader.IsClosed) { tempreader.Close(); }

                cmdTemp.Dispose();

            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "GetFulidName", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "GetFulidName", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            return resVal;
        }
        /*******************************/
        private string getPaintLabelTransalations(string sLable)
        {
            // Labels are matched by exact text, including leading and trailing spaces. Any text
            // other than the three known labels returns "".
            if (sLable == " Procedure : ")
            {
                switch (m_LanguageID)
                {
                    case 1:
                    // Language ids 1 and 2 share the same text for this label. Unknown ids fall
                    // back to the language 1 text in each switch below.
                    case 2: return " Procedure : ";
                    case 3: return " Verfahrensablauf : ";
                    case 4: return " Procedimiento : ";
                    case 5: return " Procedura : ";
                    case 6: return " Procedimento : ";
                    default: return " Procedure : ";
                }
            }
            else if (sLable == " Paint Prep: ")
            {
                switch (m_LanguageID)
                {
                    case 1: return " Paint Prep: ";
                    case 2: return " Mise en propreté :";
                    case 3: return " Anstrichvorbereitung : ";
                    case 4: return " Preparación Pintura : ";
                    case 5: return " Preparazione verniciatura : ";
                    case 6: return " Preparação de Pintura : ";
                    default: return " Paint Prep: ";
                }
            }
            else if (sLable == " Paint     : ")
            {
                switch (m_LanguageID)
                {
                    case 1: return " Paint     : ";
                    case 2: return " Peinture  : ";
                    case 3: return " Anstrich  :  ";
                    case 4: return " Pintura   : ";
                    case 5: return " Verniciatura : ";
                    case 6: return " Pintura   : ";
                    default: return " Paint     : ";
                }
            }
            return "";
        }
        /*******************************/
        /*Positioner Cutomization Check*/
        public Boolean IsPostionerCustom()
        {
            // A flag counts as set only when its stored text is exactly "-1". Any one set flag
            // makes the positioner custom, and || stops at the first match.
            if ((GetParmValue("Special.Positioner.bAction") == "-1") ||
                 (GetParmValue("Special.Positioner.bAgency") == "-1") ||
                 (GetParmValue("Special.Positioner.bAirConnection") == "-1") ||
                 (GetParmValue("Special.Positioner.bAirset") == "-1") ||
                 (GetParmValue("Special.Positioner.bAirsetGauge") == "-1") ||
                 (GetParmValue("Special.Positioner.bApproval") == "-1") ||
                 (GetParmValue("Special.Positioner.bApprovalDesc") == "-1") ||
                 (GetParmValue("Special.Positioner.bApprovalNote") == "-1") ||
                 (GetParmValue("Special.Positioner.bCamCharacter") == "-1") ||
                 (GetParmValue("Special.Positioner.bController") == "-1") ||
                 (GetParmValue("Special.Positioner.bDiagnosticLevel") == "-1") ||
                 (GetParmValue("Special.Positioner.bDoubleActing") == "-1") ||
                 (GetParmValue("Special.Positioner.bElecConnection") == "-1") ||
                 (GetParmValue("Special.Positioner.bEnclosureRating") == "-1") ||
                 (GetParmValue("Special.Positioner.bEpoxyCoating") == "-1") ||
                 (GetParmValue("Special.Positioner.bFirmwareDownload") == "-1") ||
                 (GetParmValue("Special.Positioner.bInputSignal") == "-1") ||
                 (GetParmValue("Special.Positioner.bLightningProtection") == "-1") ||
                 (GetParmValue("Special.Positioner.bMfg") == "-1") ||
                 (GetParmValue("Special.Positioner.bModel") == "-1") ||
                 (GetParmValue("Special.Positioner.bMountingKit") == "-1") ||
                 (GetParmValue("Special.Positioner.bOffShoreService") == "-1") ||
                 (GetParmValue("Special.Positioner.bOptionBoard") == "-1") ||
                 (GetParmValue("Special.Positioner.bPneumatics") == "-1") ||
                 (GetParmValue("Special.Positioner.bPositionTransmit") == "-1") ||
                 (GetParmValue("Special.Positioner.bRange") == "-1") ||
                 (GetParmValue("Special.Positioner.bRemoteMount") == "-1") ||
                 (GetParmValue("Special.Positioner.bSunShade") == "-1") ||
                 (GetParmValue("Special.Positioner.bTightShutoff") == "-1") ||
                 (GetParmValue("") == "-1") ||
                 (GetParmValue("Special.Positioner.bType") == "-1"))
            {
                return true;
            }
            return false;
        }
        /*******************************/
        /*Get Valid Positioner Model*/
        private string GetPositionerModel()
        {
            string sPosModel = "";
            try
            {
                // Checks the svsModel parameter first. When it has a value, the configured model
                // wins over the model number branch below.
                if (GetParmValue("Parameters.Configuration.Accessories.Positioner.svsModel") != "")
                {
                    sPosModel = GetParmValue("Parameters.Configuration.Accessories.Positioner.sModel", "Parameters.Configuration.Accessories.Positioner.svsModel", m_bFactory);
                }
                else if (GetParmValue("Positioner.sModelNumber", "Positioner.svsModelNumber", false) != "")
                {
                    sPosModel = GetParmValue("Positioner.sModelNumber", "Positioner.svsModelNumber", m_bFactory);
                    // The "**" prefix is removed only when no customization flag is set. For
                    // example "**AB12" becomes "AB12" on a standard positioner but stays "**AB12"
                    // on a custom one.
                    if (!IsPostionerCustom())
                    {
                        if (sPosModel.StartsWith("**"))
                        {
                            sPosModel = sPosModel.Substring(2);
                        }
                    }
                }
                else
                {
                    // Fallback read of the configured model when neither source was found. It may
                    // return "" as well.
                    sPosModel = GetParmValue("Parameters.Configuration.Accessories.Positioner.sModel", "Parameters.Configuration.Accessories.Positioner.svsModel", m_bFactory);

                }

            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "GetPositionerModel", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "GetPositionerModel", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            return sPosModel;
        }

        /*******************************/
        public int GetSprayWaterValveID(int iLineID)
        {
            string sqlStmt;
            string ret = "";

            try
            {
                // Finds the line that points back to iLineID through REF_LINE. If several lines
                // do, the last row read wins.
                sqlStmt = "SELECT Line_No FROM CO_LINE WHERE REF_LINE = " + iLineID.ToString() + " ";
                OleDbCommand vnxcmd = new OleDbCommand(sqlStmt, m_vnxconn);
                OleDbDataReader vnxreader = vnxcmd.ExecuteReader();
                while (vnxreader.Read())
                {
                    ret = vnxreader.GetValue(vnxreader.GetOrdinal("Line_No")).ToString();
                }
                if (!vnxreader.IsClosed) { vnxreader.Close(); }
                vnxcmd.Dispose();
                // No linked line gives 0, so callers get 0 for "none" instead of an exception.
                if (ret != "")
                {
                    return Convert.ToInt32(ret);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "GetSprayWaterValveID", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "GetSprayWaterValveID", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
                return 0;
            }
        }

        /*******************************/
        public string GetSprayWaterValveData(int iLineID, string sParamname)
        {
            string sqlStmt;
            string val = "";
            int id = 0;
            try
            {
                // When no linked line exists, id is 0 and the query below looks up LINE = 0.
                id = GetSprayWaterValveID(iLineID);
                sqlStmt = "SELECT PARAMVALUE FROM CONFIG WHERE LINE = " + id.ToString() + " AND PARAMNAME = ?";
                OleDbCommand vnxcmd = new OleDbCommand(sqlStmt, m_vnxconn);
                // The parameter name is passed as a value, not pasted into the SQL, and null
                // becomes "".
                vnxcmd.Parameters.AddWithValue("@PARAMNAME", sParamname ?? "");
                OleDbDataReader vnxreader = vnxcmd.ExecuteReader();
                while (vnxreader.Read())
                {
                    // If more than one row matches, the last one read is returned. With none, ""
                    // is returned.
                    val = vnxreader.GetValue(vnxreader.GetOrdinal("PARAMVALUE")).ToString();
                }


                if (!vnxreader.IsClosed)
                {
                    vnxreader.Close();
                }
                vnxcmd.Dispose();
                return val;
            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "GetSprayWaterValveData", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "GetSprayWaterValveData", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
                return "";
            }
        }

        /*******************************/
        public string GetSprayWaterValveData(int iLineID, string sParam, string custParam)
        {
            string sqlStmt;
            string val = "";
            int id = 0;

            string sParamname="";
            try
            {


                // custParam is used only when it differs from sParam and GetParmValue gives it a
                // non-empty value. That test goes through GetParmValue, not through the linked
                // line's CONFIG rows.
                if ((sParam != custParam) && (GetParmValue(custParam) != ""))
                {
                    sParamname = custParam;
                }
                else
                {
                    sParamname = sParam;
                }
                // From here the steps match the two-argument overload: find the linked line, then
                // read the chosen parameter from it.
                id = GetSprayWaterValveID(iLineID);
                sqlStmt = "SELECT PARAMVALUE FROM CONFIG WHERE LINE = " + id.ToString() + " AND PARAMNAME = ?";
                OleDbCommand vnxcmd = new OleDbCommand(sqlStmt, m_vnxconn);
                vnxcmd.Parameters.AddWithValue("@PARAMNAME", sParamname ?? "");
                OleDbDataReader vnxreader = vnxcmd.ExecuteReader();
                while (vnxreader.Read())
                {
                    val = vnxreader.GetValue(vnxreader.GetOrdinal("PARAMVALUE")).ToString();
                }


                if (!vnxreader.IsClosed)
                {
                    vnxreader.Close();
                }
                vnxcmd.Dispose();
                return val;
            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "GetSprayWaterValveData", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "GetSprayWaterValveData", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
                return "";
            }
        }


        /// <summary>
        /// Passes only when no selected line has an empty or null user name or phone parameter. The
        /// command is created outside the try, so an error while building it reaches the caller.
        /// </summary>
        public bool CheckContactInfo(string sSelectedLines)
        {
            OleDbCommand vnxcmd = new OleDbCommand("Select Count(PARAMNAME) as cnt from CONFIG where (PARAMVALUE ='' Or PARAMVALUE Is Null) And (PARAMNAME='Parameters.HiddenParms.UserPhone' Or PARAMNAME='Parameters.HiddenParms.User')  And LINE In (" + SanitizeLineList(sSelectedLines) + ");", m_vnxconn);
            OleDbDataReader vnxreader;
            int cnt = 0;

            try
            {
                vnxreader = vnxcmd.ExecuteReader();
                while (vnxreader.Read())
                {
                    cnt = int.Parse(vnxreader.GetValue(vnxreader.GetOrdinal("cnt")).ToString());
                }
                if (!vnxreader.IsClosed)
                {
                    vnxreader.Close();
                }
                vnxcmd.Dispose();

                // Any missing value fails the check.
                if (cnt > 0)
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, err, "CheckContactInfo", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(err.Message, "CheckContactInfo", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            // Also reached after a handled exception in mode 0, so in that mode an error lets the
            // check pass.
            return true;
        }

        /// <summary>
        /// Reads the edition and drawing values from the registry into the two ref arguments.
        /// </summary>
        private void getValspeQEdition(ref string sEdition, ref string sDrawing)
        {
            try
            {
                RegistryPermission rp = new RegistryPermission(RegistryPermissionAccess.Read, @"HKEY_LOCAL_MACHINE\Software\DORVOZO\ValspeQ");
                RegistryKey rkLM = Registry.LocalMachine;
                RegistryKey rkEdition = rkLM.OpenSubKey(@"Software\DORVOZO\ValspeQ", false);
                // If the key or a value is missing, the exception is swallowed. The ref arguments
                // keep what they held, except that sEdition is already updated when only DRAWING
                // is missing.
                sEdition = rkEdition.GetValue("EDITION").ToString();
                sDrawing = rkEdition.GetValue("DRAWING").ToString();
                rkEdition.Close();
                rkLM.Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// Builds the component container and the NotifyIcon owned by it, loading the icon from the
        /// class's resources. notifyIcon1 is the field the error paths above pass by reference to
        /// ExceptionHandler.WriteLog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LorraRex.QSRC));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "LorraRex";

        }
    }
}
