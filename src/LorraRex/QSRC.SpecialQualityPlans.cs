/*
 * Builds the special factory quality-plan list and the quality-plan impact list from ITP option
 * data. LoadFactoryQPlan_Special clears m_fqp_special and fills it with localized master rows read
 * over m_mnssconn. For each row it calls GetFQPSpecialValues, which reads the quote-specific
 * values from QUOTE_ITP_OPTIONWH over m_vnxconn. LoadFQP_Special_CustomOptions then appends custom
 * options without clearing, so it has to run after the first loader. getITPID and getITPTypeID
 * look up header fields, and LoadQp_Impact picks the options of the configured designation that
 * are non-default or carry values and passes them to getQPImpact. Every method handles errors the
 * same way: in app mode 0 the exception goes to ExceptionHandler.HandleException, otherwise it is
 * logged and the process exits with code 7.
 */
using System;
using System.Data.OleDb;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using C1.Win.C1Ribbon;
using C1.Win.C1Input;

namespace LorraRex
{
	public partial class QSRC : System.ComponentModel.Component
	{
        #region Quality_Plans
        /// <summary>
        /// Replaces m_fqp_special with one entry per non-standard option of the given ITP that
        /// falls in categories 3 to 6 and subcategories from 22 up. Requirement text is in
        /// m_LanguageID, and the three ORG names are copied onto each entry. ITP_ID must parse as
        /// an int, or the catch path runs.
        /// </summary>
        public void LoadFactoryQPlan_Special(string ITP_ID, string ORG1_name, string ORG2_name, string ORG3_name)
        {
                string sSQL = "" ;
                try
                {
                    // The option list is spliced into the IN clause as text, so it must be a
                    // comma-separated list of numeric ids. An empty list returns before any query
                    // is built.
                    string sOptions = getNONStandardITPOptions(int.Parse(ITP_ID.ToString()));
                    // Clearing comes before the empty check, so an ITP with no non-standard
                    // options leaves the list empty rather than still holding a previous plan's
                    // rows.
                    m_fqp_special.Clear();
                    if (sOptions == "")
                    {
                        return;
                    }
                    sSQL = "";
                    FactoryQPlanSpecial fqp_spl = new FactoryQPlanSpecial();
                    sSQL = "SELECT ITP_OPTION_M.ITP_OPTION_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_DESC, A.ITP_SUBCATEGORY_ID AS SUBCATEGORY_ID, ";
                    sSQL += "A.ITP_SUBCATEGORY_DESC AS SUBCATEGORY, B.ITP_SUBCATEGORY_ID AS SUBSUBCATEGORY_ID, B.ITP_SUBCATEGORY_DESC AS SUBSUBCATEGORY,";
                    sSQL += "ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID, ITP_REQUIREMENT_LNG.ITP_REQUIREMENT, ITP_STANDARDS_LNG.ITP_STANDARD_ID, ITP_STANDARDS_LNG.ITP_STANDARD,";
                    sSQL += "ITP_ACCEPT_LNG.ITP_ACCEPT_ID, ITP_ACCEPT_LNG.ITP_ACCEPT, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING, ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID,";
                    sSQL += "ITP_PROCEDURES_LNG.ITP_PROCEDURE, ITP_OPTION_M.ITP_BOM_IMPACT, ITP_OPTION_M.ITP_ROUTING_IMPACT FROM ITP_CATEGORY_LNG, ITP_SUBCATEGORY_LNG AS A, ITP_SUBCATEGORY_LNG AS B, ITP_REQUIREMENT_LNG, ITP_STANDARDS_LNG,";
                    // These category and subcategory bounds are the same as the filter in
                    // LoadFQP_Special_CustomOptions, so both methods fill the same section of the
                    // plan.
                    sSQL += "ITP_ACCEPT_LNG, ITP_SAMPLING_PLAN_LNG, ITP_PROCEDURES_LNG, ITP_OPTION_M, ITP_CATEGORY_M, ITP_SUBCATEGORY_M AS C, ITP_SUBCATEGORY_M AS D, ITP_REQUIREMENT_M, ITP_STANDARDS_M WHERE (((ITP_CATEGORY_LNG.ITP_CATEGORY_ID) = ITP_OPTION_M.ITP_CATEGORY_ID) And [ITP_OPTION_M].[ITP_CATEGORY_ID]>=3 And [ITP_OPTION_M].[ITP_CATEGORY_ID]<=6)";
                    // A and B are two aliases of the same subcategory language table: A resolves
                    // ITP_SUBCATEGORY_ID and B resolves ITP_SUBCATEGORYUI_ID. C and D join the
                    // matching master rows, which supply the RANK values used in ORDER BY.
                    sSQL += "AND ((A.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORY_ID) And  [ITP_OPTION_M].[ITP_SUBCATEGORY_ID]>=22 AND ((B.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORYUI_ID) AND ((ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID) = ITP_OPTION_M.ITP_REQUIREMENT_ID) AND ";
                    sSQL += "((ITP_STANDARDS_LNG.ITP_STANDARD_ID) = ITP_OPTION_M.ITP_STANDARD_ID) AND ((ITP_ACCEPT_LNG.ITP_ACCEPT_ID) = ITP_OPTION_M.ITP_ACCEPTCRITERIA_ID) AND ((ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID) = ITP_OPTION_M.ITP_SAMPLINGPLAN_ID) AND ((ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID) = ITP_OPTION_M.ITP_PROCEDURE_ID)";
                    sSQL += "AND ITP_CATEGORY_LNG.ITP_CATEGORY_ID = ITP_CATEGORY_M.ITP_CATEGORY_ID AND A.ITP_SUBCATEGORY_ID =C.ITP_SUBCATEGORY_ID AND B.ITP_SUBCATEGORY_ID = D.ITP_SUBCATEGORY_ID AND ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID = ITP_REQUIREMENT_M.ITP_REQUIREMENT_ID AND ITP_STANDARDS_M.ITP_STANDARD_ID = ITP_STANDARDS_LNG.ITP_STANDARD_ID AND ";
                    // Every language table is pinned to m_LanguageID, so each option yields one
                    // localized row. Option 94 is excluded even when it appears in the option
                    // list.
                    sSQL += "ITP_CATEGORY_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND A.LANGUAGE_ID = (" + m_LanguageID + ") AND B.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_REQUIREMENT_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_STANDARDS_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_ACCEPT_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_SAMPLING_PLAN_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_PROCEDURES_LNG.LANGUAGE_ID = (" + m_LanguageID + ") and ITP_OPTION_M.ITP_OPTION_ID IN (" + sOptions.ToString() + ") AND ITP_OPTION_M.ITP_OPTION_ID <> 94 ";
                    // Rows come out in master rank order (category, subcategory, sub-subcategory,
                    // requirement, standard), and entries are added to m_fqp_special in that
                    // order.
                    sSQL += "ORDER BY ITP_CATEGORY_M.RANK, C.RANK, D.RANK,  ITP_REQUIREMENT_M.RANK, ITP_STANDARDS_M.RANK;";
                    // The master query runs on m_mnssconn, while the per-option values are read
                    // over m_vnxconn inside GetFQPSpecialValues.
                    DbCommand cmd = m_mnssconn.CreateCommand();
                    cmd.CommandText = sSQL;              
                    
                    IDataReader rd ;
                    rd = cmd.ExecuteReader();
                  
                    while (rd.Read())
                    {
                        fqp_spl.sORG1 = ORG1_name;
                        fqp_spl.sORG2 = ORG2_name;
                        fqp_spl.sORG3 = ORG3_name;
                        fqp_spl.sRequirment = rd.GetValue(rd.GetOrdinal("ITP_REQUIREMENT")).ToString();
                        string sOptionID =  rd.GetValue(rd.GetOrdinal("ITP_OPTION_ID")).ToString();
                        // Fills the document flag, the three ORG warehouse values, acceptance
                        // criteria and procedure from QUOTE_ITP_OPTIONWH for this option and ITP.
                        // The requirement set from the master row above is left as is.
                        GetFQPSpecialValues(ref fqp_spl, sOptionID, ITP_ID.ToString());
                        m_fqp_special.Add(fqp_spl);
                    }
                    if (!rd.IsClosed)
                    {
                        rd.Close();
                    }
                    cmd.Dispose();
                }
                catch (Exception ex)
                {
                    // In mode 0 the handler reports the error and the method returns normally. Any
                    // other mode writes the message to the log with notifyIcon1, sVNXFile and
                    // sPrintStartTime, then ends the process with exit code 7.
                    if (iAppMode == 0)
                    {
                        ExceptionHandler.HandleException(iAppMode, ex, "LoadFactoryQPlan_Special", "QSRC");
                    }
                    else
                    {
                        ExceptionHandler.WriteLog(ex.Message, "LoadFactoryQPlan_Special", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                        System.Environment.Exit(7);
                    }
                }
        }
        #endregion
        /// <summary>
        /// Appends custom options of the ITP to m_fqp_special without clearing it. Call it after
        /// LoadFactoryQPlan_Special so the custom entries follow the master ones. It uses the same
        /// category 3 to 6 and subcategory 22-and-up filter.
        /// </summary>
        public void LoadFQP_Special_CustomOptions(string ITP_ID, string ORG1_name, string ORG2_name, string ORG3_name)
        {
            string sSQL = "";
            OleDbDataReader rd2 = null;
            try
            {
                FactoryQPlanSpecial fqp_spl = new FactoryQPlanSpecial();
                //// Quality plan - Custom options
                sSQL =  " SELECT QUOTE_ITP_CUSTOM_OPTION.ITP_OPTION_ID, QUOTE_ITP_CUSTOM_OPTION.ITP_CATEGORY_ID, QUOTE_ITP_CUSTOM_OPTION.ITP_SUBCATEGORY_ID, QUOTE_ITP_CUSTOM_OPTION.ITP_REQUIREMENT_ID, ";
                sSQL += " QUOTE_ITP_CUSTOM_OPTION.ITP_REQUIREMENT, QUOTE_ITP_CUSTOM_OPTION.ITP_STANDARD, QUOTE_ITP_OPTIONWH.ITP_TO_DOCUMENT, QUOTE_ITP_OPTIONWH.ITP_ORG1_WH, QUOTE_ITP_OPTIONWH.ITP_ORG2_WH, ";
                sSQL += " QUOTE_ITP_OPTIONWH.ITP_ORG3_WH, QUOTE_ITP_OPTIONWH.ITP_PROCEDURE, QUOTE_ITP_OPTIONWH.ACCEPT_CRITERIA, QUOTE_ITP_CUSTOM_OPTION.ITP_ID ";
                // Because this is an inner join, a custom option with no QUOTE_ITP_OPTIONWH row
                // for the same ITP and option id is not returned.
                sSQL += " FROM QUOTE_ITP_CUSTOM_OPTION INNER JOIN QUOTE_ITP_OPTIONWH ON (QUOTE_ITP_CUSTOM_OPTION.ITP_ID = QUOTE_ITP_OPTIONWH.ITP_ID) AND (QUOTE_ITP_CUSTOM_OPTION.ITP_OPTION_ID = QUOTE_ITP_OPTIONWH.ITP_OPTION_ID) ";
                // OleDb binds ? placeholders by position, not by name, so the single parameter
                // added below fills the ITP_ID test.
                sSQL += " WHERE (((QUOTE_ITP_CUSTOM_OPTION.ITP_CATEGORY_ID)>=3 And (QUOTE_ITP_CUSTOM_OPTION.ITP_CATEGORY_ID)<=6) AND ((QUOTE_ITP_CUSTOM_OPTION.ITP_SUBCATEGORY_ID)>=22) AND ((QUOTE_ITP_CUSTOM_OPTION.ITP_ID)= ?)) ";


                OleDbCommand cmd2 = new OleDbCommand(sSQL, m_vnxconn);
                cmd2.Parameters.AddWithValue("@ITP_ID", int.Parse(ITP_ID.ToString()));
                rd2 = cmd2.ExecuteReader();
                while (rd2.Read())
                {
                    fqp_spl.sORG1 = ORG1_name;
                    fqp_spl.sORG2 = ORG2_name;
                    fqp_spl.sORG3 = ORG3_name;
                    // The "** " prefix sets custom requirements apart from the master-data
                    // requirements in the same list.
                    fqp_spl.sRequirment = "** " + rd2.GetValue(rd2.GetOrdinal("ITP_REQUIREMENT")).ToString();
                    // bool.Parse accepts only true/false text. A null column turns into an empty
                    // string and throws, which sends the method to the catch path.
                    fqp_spl.bDoc = bool.Parse(rd2.GetValue(rd2.GetOrdinal("ITP_TO_DOCUMENT")).ToString()); 
                    fqp_spl.sORG1WH = rd2.GetValue(rd2.GetOrdinal("ITP_ORG1_WH")).ToString();
                    fqp_spl.sORG2WH = rd2.GetValue(rd2.GetOrdinal("ITP_ORG2_WH")).ToString();
                    fqp_spl.sORG3WH = rd2.GetValue(rd2.GetOrdinal("ITP_ORG3_WH")).ToString() ;
                    fqp_spl.sAcceptance = rd2.GetValue(rd2.GetOrdinal("ACCEPT_CRITERIA")).ToString() ;
                    fqp_spl.sProc = rd2.GetValue(rd2.GetOrdinal("ITP_PROCEDURE")).ToString() ;   
        
                    m_fqp_special.Add(fqp_spl);
                }
                if (!rd2.IsClosed)
			    {
				    rd2.Close();
			    }
                cmd2.Dispose();


            }
            catch (Exception ex)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadFQP_Special_CustomOptions", "QSRC");                
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadFQP_Special_CustomOptions", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }	
            finally
            {
                // Closes the reader again after the try. Closing an already closed reader has no
                // effect, and this also closes it when an exception left it open.
                if (rd2 != null) rd2.Close();
            }
        }
        /// <summary>
        /// Overwrites the quote-specific fields of fqp for one option of one ITP. Both ids arrive
        /// as strings and must parse as ints.
        /// </summary>
        public void GetFQPSpecialValues(ref FactoryQPlanSpecial fqp, string iOptionId, string iITPId)
        {
            string sSQL = "";
            try
            {
                sSQL = "SELECT ITP_OPTION_ID, ITP_TO_DOCUMENT, ITP_TO_RECORD, ITP_PERCENTAGE,";
                sSQL += "ITP_ORG1_WH, ITP_ORG2_WH,ITP_ORG3_WH , ACCEPT_CRITERIA,REVISION	,SAMPLING_PLAN , ITP_PROCEDURE FROM QUOTE_ITP_OPTIONWH WHERE ITP_ID = ";
                sSQL += "?";
                sSQL +=      " AND ITP_OPTION_ID = ?";
                                  
                

                OleDbCommand cmd2 = new OleDbCommand(sSQL, m_vnxconn);
                // Parameters are added in the order of the ? placeholders: ITP_ID first, then
                // ITP_OPTION_ID.
                cmd2.Parameters.AddWithValue("@ITP_ID", int.Parse(iITPId.ToString()));
                cmd2.Parameters.AddWithValue("@ITP_OPTION_ID", int.Parse(iOptionId.ToString()));
                OleDbDataReader rd2 = cmd2.ExecuteReader();
                // The reset runs before reading, so an option with no QUOTE_ITP_OPTIONWH row gets
                // false and empty strings. Without it, the entry would keep the values left by the
                // previous option in the caller's loop.
                fqp.bDoc = false;
                fqp.sORG1WH = "";
                fqp.sORG2WH = "";
                fqp.sORG3WH = "";
                fqp.sAcceptance = "";
                fqp.sProc = "";
                // If several rows match, the last one read overwrites the earlier ones.
                while (rd2.Read())
                {
                    fqp.bDoc = bool.Parse(rd2.GetValue(rd2.GetOrdinal("ITP_TO_DOCUMENT")).ToString());
                    fqp.sORG1WH = rd2.GetValue(rd2.GetOrdinal("ITP_ORG1_WH")).ToString();
                    fqp.sORG2WH = rd2.GetValue(rd2.GetOrdinal("ITP_ORG2_WH")).ToString();
                    fqp.sORG3WH = rd2.GetValue(rd2.GetOrdinal("ITP_ORG3_WH")).ToString();
                    fqp.sAcceptance = rd2.GetValue(rd2.GetOrdinal("ACCEPT_CRITERIA")).ToString();
                    fqp.sProc = rd2.GetValue(rd2.GetOrdinal("ITP_PROCEDURE")).ToString();
                }
                if (!rd2.IsClosed)
			    {
				    rd2.Close();
			    }
                cmd2.Dispose();
                return;

            }
            catch (Exception ex)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "GetFQPSpecialValues", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "GetFQPSpecialValues", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }	
        }

        /// <summary>
        /// Returns ITP_ID as a string for the header whose ITP_DESIGNATION matches. If several
        /// headers match, the first row read is used.
        /// </summary>
        public string getITPID(string sDegisnation)
        {
            string sSQL;
            string _ITPID = "";
            OleDbDataReader rd2 = null;
            try
            {
                sSQL = "Select ITP_ID from QUOTE_ITP_HEADER where ITP_DESIGNATION = ?";
                OleDbCommand cmd2 = new OleDbCommand(sSQL, m_vnxconn);
                cmd2.Parameters.AddWithValue("@ITP_DESIGNATION", sDegisnation.ToString());
                rd2 = cmd2.ExecuteReader();
                // The result of Read is not checked. With no matching header, GetValue throws, so
                // in mode 0 the method returns "" and in other modes the process exits.
                rd2.Read();
                _ITPID = rd2.GetValue(rd2.GetOrdinal("ITP_ID")).ToString();
                if (!rd2.IsClosed)
				{
				    rd2.Close();
				}
                cmd2.Dispose();
            }
            catch (Exception ex)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "getITPID", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "getITPID", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }	
            finally
            {
                if (rd2 != null) rd2.Close();
            }
            return _ITPID;
        }

        /// <summary>
        /// Looks up ITP_TYPE_ID for one ITP header. ITPID is an int and is written into the SQL
        /// text directly instead of being bound as a parameter.
        /// </summary>
        public int getITPTypeID(int ITPID)
        {
            string sSQL;
            string _ITPTypeID="0";
            OleDbDataReader rd2 = null;
            try
            {
                sSQL = "Select ITP_TYPE_ID from QUOTE_ITP_HEADER where ITP_ID = " + ITPID.ToString();
                OleDbCommand cmd2 = new OleDbCommand(sSQL, m_vnxconn);
                rd2 = cmd2.ExecuteReader();
                // As in getITPID, a missing header makes GetValue throw, and the outcome then
                // depends on the catch path and the default below.
                rd2.Read();
                _ITPTypeID = rd2.GetValue(rd2.GetOrdinal("ITP_TYPE_ID")).ToString();
                if (!rd2.IsClosed)
				{
				    rd2.Close();
				}
                cmd2.Dispose();
                
            }
            catch (Exception ex)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "getITPTypeID", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "getITPTypeID", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }	
            finally
            {
                if (rd2 != null) rd2.Close();
            }
            // The conversion runs outside the try. A handled failure leaves the id at 0, and a
            // type id above 32767 overflows Int16.
            return Convert.ToInt16( _ITPTypeID);
        }

        /// <summary>
        /// Rebuilds m_QPImpact for the ITP named by the QualityPlans.sITP parameter. It collects
        /// the options worth reporting and passes them, with the ITP id, to getQPImpact.
        /// </summary>
        public void LoadQp_Impact()
        {
            string sSQL, iNonStd_options,sDesignation;
            string sITP_ID = "";
            OleDbDataReader rd2 = null;
            try
            {
                // The default options of ITP type 1 are the baseline. An option in this set is
                // reported only when a value has been set on it.
                int[] iDefault_options = getITPDefaultOptions(1);
                sDesignation = GetParmValue("QualityPlans.sITP");
                // Clearing comes before the empty check, so an unset designation leaves m_QPImpact
                // empty and getQPImpact is not called.
                m_QPImpact.Clear();
                if (sDesignation.ToString() == "")
                {
                    return;
                }
                sSQL = "SELECT QUOTE_ITP_HEADER.ITP_DESIGNATION, QUOTE_ITP_HEADER.ITP_TYPE_ID, ";
                sSQL += "QUOTE_ITP_OPTIONWH.ITP_ORG1_WH, QUOTE_ITP_OPTIONWH.ITP_ORG2_WH, ";
                sSQL += "QUOTE_ITP_OPTIONWH.ITP_ORG3_WH,QUOTE_ITP_OPTIONWH.ITP_TO_DOCUMENT, QUOTE_ITP_OPTIONWH.ITP_OPTION_ID , QUOTE_ITP_OPTIONWH.ITP_ID ";
                sSQL += "FROM QUOTE_ITP_OPTIONWH INNER JOIN QUOTE_ITP_HEADER ON QUOTE_ITP_OPTIONWH.ITP_ID = QUOTE_ITP_HEADER.ITP_ID ";
                sSQL += "WHERE QUOTE_ITP_HEADER.ITP_DESIGNATION = ? ";

                OleDbCommand cmd2 = new OleDbCommand(sSQL, m_vnxconn);
                cmd2.Parameters.AddWithValue("@ITP_DESIGNATION", sDesignation.ToString());
                rd2 = cmd2.ExecuteReader();
                iNonStd_options = "";
                sITP_ID = "";
                while (rd2.Read())
                {
                   
                    // Overwritten on every row, so the ITP_ID of the last row read is the one
                    // passed to getQPImpact.
                    sITP_ID = rd2.GetValue(rd2.GetOrdinal("ITP_ID")).ToString();
                   
                    
                    string sOptionID = rd2.GetValue(rd2.GetOrdinal("ITP_OPTION_ID")).ToString();
                    string ORG1 = rd2.GetValue(rd2.GetOrdinal("ITP_ORG1_WH")).ToString();
                    string ORG2 = rd2.GetValue(rd2.GetOrdinal("ITP_ORG2_WH")).ToString();
                    string ORG3 = rd2.GetValue(rd2.GetOrdinal("ITP_ORG3_WH")).ToString(); 
                    Boolean bDoc = bool.Parse(rd2.GetValue(rd2.GetOrdinal("ITP_TO_DOCUMENT")).ToString()); 

                    bool blnDefExist = false;
                    // Linear search over the defaults. int.Parse throws on a non-numeric option
                    // id, which sends the method to the catch path.
                    for (int intCounter = 0; intCounter < iDefault_options.Length; intCounter++)
                    {
                        if (iDefault_options[intCounter] == int.Parse(sOptionID))
                        {
                            blnDefExist = true;
                        }                    
                    }
                    // Example: with defaults {5, 7}, rows for option 3 (not default), 5 (default,
                    // all ORG values blank, bDoc false) and 7 (default, ORG2 "X") build "3,7,".
                    // Option 5 is dropped because it has no warehouse values and is not marked for
                    // documents.
                    if (!blnDefExist)
                    {
                        iNonStd_options += sOptionID;
                        iNonStd_options += ",";
                    }
                    else
                    {
                        if(( ORG1 != "") ||( ORG2 != "") ||( ORG3 != "") || bDoc)
                        {
                            iNonStd_options += sOptionID;
                            iNonStd_options += ",";
                        }
                    }
                    
                }
              
                // Strips the trailing comma, so "3,7," becomes "3,7". If no option qualifies, the
                // list stays "" and this step is skipped.
                if (iNonStd_options.Length > 0)
                {
                    iNonStd_options = iNonStd_options.Substring(0, iNonStd_options.Length - 1);
                }

                if (!rd2.IsClosed)
			    {
				    rd2.Close();
			    }
                cmd2.Dispose();
                // Called after the reader is closed. With no rows at all, both arguments are empty
                // strings; with rows but none qualifying, only the option list is empty.
                getQPImpact(iNonStd_options.ToString(),sITP_ID);


            }
            catch (Exception ex)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadQp_Impact", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadQp_Impact", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            finally
            {
                if (rd2 != null) rd2.Close();
            }
        }
	}
}
