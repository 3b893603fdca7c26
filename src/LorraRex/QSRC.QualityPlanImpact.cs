/*
 * Builds the quality-plan impact list in the shared m_QPImpact collection and checks whether a
 * sales line and its ITP are valid. getQPImpact fills the list in four passes, always in this
 * order: standard options with BOM or routing impact, then options with no impact that have
 * inspection points, then custom quote options, then standard options with inspection points. For
 * the standard passes, each row is completed by getITP_InspectionPoints, which returns warehouse,
 * procedure and acceptance values through ref parameters. Option text comes from m_mnssconn, while
 * quote, config and line data come from the OleDb connection m_vnxconn. When iAppMode is 0, each
 * catch block passes errors to ExceptionHandler; in any other mode it logs them and ends the
 * process.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Security.Principal;

using C1.Win.C1Ribbon;
using C1.Win.C1Input;




namespace LorraRex
{	
    public partial class QSRC : Component 
	{		
		/// <summary>
		/// sOptions is a comma-separated list of option IDs, and iITP_ID must parse as an int. An
		/// empty sOptions returns before any pass runs, so even custom options are skipped. A null
		/// sOptions passes the check and then fails in getIdList, which lands in the catch. Rows
		/// are only appended to m_QPImpact and never cleared here, so each call adds to what is
		/// already there.
		/// </summary>
		public void getQPImpact(string sOptions, string iITP_ID)
		{
			// These locals are reused by all four passes. The ref strings are reset before every
			// getITP_InspectionPoints call.
			string SQLstatement = "";
		    string QID = ""; 
		    string sORG1 = "";
		    string sORG2 = "";
		    string sORG3 = "";
		    string sProc = "";
		    string sAcceptance = "";
		    bool bDocs = false;
			string sInspPointOpt = "";

			// Two reader variables are kept, one per connection, so the finally block can close
			// whichever one is still open when an exception occurs.
			IDataReader oReader = null;
			OleDbDataReader oDataReader = null;
			try
	        {
		        // One instance is reused for every row in every pass. Each pass assigns every
		        // field it uses before each Add, so no values carry over from an earlier row.
		        typeQPImpact  QPI;
                QPI = new typeQPImpact();		

	            if(sOptions == "") 
	                return;

	     		// The query joins the language tables for category, subcategory (alias A), UI
	     		// sub-subcategory (alias B), requirement, standard, acceptance, sampling plan and
	     		// procedure to ITP_OPTION_M. Grp is derived from the two impact flags: 'A' when
	     		// both are True, 'B' when only BOM is True, and 'C' otherwise. Because the WHERE
	     		// clause keeps only rows with at least one impact, 'C' here means routing-only.
	     		// For example, BOM=True and ROUTING=False give 'B'.
	     		SQLstatement = "SELECT ITP_OPTION_M.ITP_OPTION_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_DESC, A.ITP_SUBCATEGORY_ID AS SUBCATEGORY_ID, ";
	     		SQLstatement = SQLstatement + "A.ITP_SUBCATEGORY_DESC AS SUBCATEGORY, B.ITP_SUBCATEGORY_ID AS SUBSUBCATEGORY_ID, B.ITP_SUBCATEGORY_DESC AS SUBSUBCATEGORY,";
	            SQLstatement = SQLstatement +  "ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID, ITP_REQUIREMENT_LNG.ITP_REQUIREMENT, ITP_STANDARDS_LNG.ITP_STANDARD_ID, ITP_STANDARDS_LNG.ITP_STANDARD,";
	            SQLstatement = SQLstatement +  "ITP_ACCEPT_LNG.ITP_ACCEPT_ID, ITP_ACCEPT_LNG.ITP_ACCEPT, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING, ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID,";
	            SQLstatement = SQLstatement +  "ITP_PROCEDURES_LNG.ITP_PROCEDURE, ITP_OPTION_M.ITP_BOM_IMPACT, ITP_OPTION_M.ITP_ROUTING_IMPACT,IIF (ITP_OPTION_M.ITP_BOM_IMPACT = True And  ITP_OPTION_M.ITP_ROUTING_IMPACT = True , 'A',IIF (ITP_OPTION_M.ITP_BOM_IMPACT = True  AND  ITP_OPTION_M.ITP_ROUTING_IMPACT = False , 'B','C') ) as Grp ";
	            SQLstatement = SQLstatement + "FROM ITP_CATEGORY_LNG, ITP_SUBCATEGORY_LNG AS A, ITP_SUBCATEGORY_LNG AS B, ITP_REQUIREMENT_LNG, ITP_STANDARDS_LNG,";
	            SQLstatement = SQLstatement + "ITP_ACCEPT_LNG, ITP_SAMPLING_PLAN_LNG, ITP_PROCEDURES_LNG, ITP_OPTION_M, ITP_CATEGORY_M, ITP_SUBCATEGORY_M AS C, ITP_SUBCATEGORY_M AS D, ITP_REQUIREMENT_M, ITP_STANDARDS_M WHERE (((ITP_CATEGORY_LNG.ITP_CATEGORY_ID) = ITP_OPTION_M.ITP_CATEGORY_ID)";
	            SQLstatement = SQLstatement + "AND ((A.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORY_ID) AND ((B.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORYUI_ID) AND ((ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID) = ITP_OPTION_M.ITP_REQUIREMENT_ID) AND ";
	            SQLstatement = SQLstatement + "((ITP_STANDARDS_LNG.ITP_STANDARD_ID) = ITP_OPTION_M.ITP_STANDARD_ID) AND ((ITP_ACCEPT_LNG.ITP_ACCEPT_ID) = ITP_OPTION_M.ITP_ACCEPTCRITERIA_ID) AND ((ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID) = ITP_OPTION_M.ITP_SAMPLINGPLAN_ID) AND ((ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID) = ITP_OPTION_M.ITP_PROCEDURE_ID))";
	            SQLstatement = SQLstatement + "AND ITP_CATEGORY_LNG.ITP_CATEGORY_ID = ITP_CATEGORY_M.ITP_CATEGORY_ID AND A.ITP_SUBCATEGORY_ID =C.ITP_SUBCATEGORY_ID AND B.ITP_SUBCATEGORY_ID = D.ITP_SUBCATEGORY_ID AND ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID = ITP_REQUIREMENT_M.ITP_REQUIREMENT_ID AND ITP_STANDARDS_M.ITP_STANDARD_ID = ITP_STANDARDS_LNG.ITP_STANDARD_ID AND (ITP_OPTION_M.ITP_BOM_IMPACT = TRUE or ITP_OPTION_M.ITP_ROUTING_IMPACT = TRUE ) AND ";
	            // Every language table is filtered to m_LanguageID. The option list goes through
	            // getIdList, so only integer text reaches the IN clause.
	            SQLstatement = SQLstatement + "ITP_CATEGORY_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND A.LANGUAGE_ID = (" + m_LanguageID + ") AND B.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_REQUIREMENT_LNG.LANGUAGE_ID = (" +m_LanguageID + ") AND ITP_STANDARDS_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_ACCEPT_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_SAMPLING_PLAN_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_PROCEDURES_LNG.LANGUAGE_ID = (" + m_LanguageID + ") and ITP_OPTION_M.ITP_OPTION_ID IN (" + getIdList(sOptions) + ")" ; 
	            SQLstatement = SQLstatement + "ORDER BY ITP_OPTION_M.ITP_OPTION_ID ;";

				DbCommand oCmd = m_mnssconn.CreateCommand();
				oCmd.CommandText = SQLstatement;
				oReader = oCmd.ExecuteReader();
				while(oReader.Read())
	            {	
					// QID stays a string because getITP_InspectionPoints parses it itself.
					QID = oReader.GetValue(oReader.GetOrdinal("ITP_OPTION_ID")).ToString();

					// iCategoryID and sCategory take the subcategory columns, not ITP_CATEGORY_ID
					// or its description. A DBNull value becomes "" through ToString, which makes
					// int.Parse throw.
					QPI.iCategoryID = int.Parse(oReader.GetValue(oReader.GetOrdinal("SUBCATEGORY_ID")).ToString());
					QPI.sCategory = oReader.GetValue(oReader.GetOrdinal("SUBCATEGORY")).ToString();
	                QPI.sQRequirment = oReader.GetValue(oReader.GetOrdinal("ITP_REQUIREMENT")).ToString();
					// bool.Parse accepts only "True" or "False" text, ignoring case. Any other
					// text, including "" from DBNull, throws and ends all remaining passes through
					// the catch.
					QPI.bBOBImpact = bool.Parse(oReader.GetValue(oReader.GetOrdinal("ITP_BOM_IMPACT")).ToString());
					QPI.bRoutingImpact = bool.Parse(oReader.GetValue(oReader.GetOrdinal("ITP_ROUTING_IMPACT")).ToString());
					QPI.sStandard = oReader.GetValue(oReader.GetOrdinal("ITP_STANDARD")).ToString();
					QPI.sGrp = oReader.GetValue(oReader.GetOrdinal("Grp")).ToString();

					// When no warehouse row exists for this option, the values stay empty. If
					// several rows exist, the last row read wins.
					sORG1 = sORG2 = sORG3 = sProc = sAcceptance = "";
					// The option's warehouse values are read from QUOTE_ITP_OPTIONWH for this ITP.
					getITP_InspectionPoints( iITP_ID, QID, ref sORG1, ref sORG2, ref sORG3, ref bDocs, ref sProc,ref sAcceptance);

					QPI.sORG1 = sORG1;
					QPI.sORG2 = sORG2;
					QPI.sORG3 = sORG3;
					QPI.sProc = sProc;
					QPI.sAcceptance = sAcceptance;

					m_QPImpact.Add(QPI);					
	            }
				// The reader must be closed before oReader is reassigned to the next query's
				// reader.
				if(oReader.IsClosed == false)
					oReader.Close();

				//insert inspection points not defined as an option but only had inspection point
				sInspPointOpt = getNONStandardITPOptions(int.Parse(iITP_ID.ToString()));
				// An empty list skips this whole pass.
				if(sInspPointOpt != "")
				{
					SQLstatement = "SELECT ITP_OPTION_M.ITP_OPTION_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_DESC, A.ITP_SUBCATEGORY_ID AS SUBCATEGORY_ID, ";
		     		SQLstatement = SQLstatement + "A.ITP_SUBCATEGORY_DESC AS SUBCATEGORY, B.ITP_SUBCATEGORY_ID AS SUBSUBCATEGORY_ID, B.ITP_SUBCATEGORY_DESC AS SUBSUBCATEGORY,";
		            SQLstatement = SQLstatement +  "ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID, ITP_REQUIREMENT_LNG.ITP_REQUIREMENT, ITP_STANDARDS_LNG.ITP_STANDARD_ID, ITP_STANDARDS_LNG.ITP_STANDARD,";
		            SQLstatement = SQLstatement +  "ITP_ACCEPT_LNG.ITP_ACCEPT_ID, ITP_ACCEPT_LNG.ITP_ACCEPT, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING, ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID,";
		            SQLstatement = SQLstatement +  "ITP_PROCEDURES_LNG.ITP_PROCEDURE, ITP_OPTION_M.ITP_BOM_IMPACT, ITP_OPTION_M.ITP_ROUTING_IMPACT FROM ITP_CATEGORY_LNG, ITP_SUBCATEGORY_LNG AS A, ITP_SUBCATEGORY_LNG AS B, ITP_REQUIREMENT_LNG, ITP_STANDARDS_LNG,";
		            SQLstatement = SQLstatement + "ITP_ACCEPT_LNG, ITP_SAMPLING_PLAN_LNG, ITP_PROCEDURES_LNG, ITP_OPTION_M, ITP_CATEGORY_M, ITP_SUBCATEGORY_M AS C, ITP_SUBCATEGORY_M AS D, ITP_REQUIREMENT_M, ITP_STANDARDS_M WHERE (((ITP_CATEGORY_LNG.ITP_CATEGORY_ID) = ITP_OPTION_M.ITP_CATEGORY_ID)";
		            SQLstatement = SQLstatement + "AND ((A.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORY_ID) AND ((B.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORYUI_ID) AND ((ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID) = ITP_OPTION_M.ITP_REQUIREMENT_ID) AND ";
		            SQLstatement = SQLstatement + "((ITP_STANDARDS_LNG.ITP_STANDARD_ID) = ITP_OPTION_M.ITP_STANDARD_ID) AND ((ITP_ACCEPT_LNG.ITP_ACCEPT_ID) = ITP_OPTION_M.ITP_ACCEPTCRITERIA_ID) AND ((ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID) = ITP_OPTION_M.ITP_SAMPLINGPLAN_ID) AND ((ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID) = ITP_OPTION_M.ITP_PROCEDURE_ID))";
		            // This pass keeps only options where neither impact flag is True, which is the
		            // reverse of the first query's filter.
		            SQLstatement = SQLstatement + "AND ITP_CATEGORY_LNG.ITP_CATEGORY_ID = ITP_CATEGORY_M.ITP_CATEGORY_ID AND A.ITP_SUBCATEGORY_ID =C.ITP_SUBCATEGORY_ID AND B.ITP_SUBCATEGORY_ID = D.ITP_SUBCATEGORY_ID AND ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID = ITP_REQUIREMENT_M.ITP_REQUIREMENT_ID AND ITP_STANDARDS_M.ITP_STANDARD_ID = ITP_STANDARDS_LNG.ITP_STANDARD_ID AND (ITP_OPTION_M.ITP_BOM_IMPACT <> TRUE AND ITP_OPTION_M.ITP_ROUTING_IMPACT <> TRUE ) AND ";
		            SQLstatement = SQLstatement + "ITP_CATEGORY_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND A.LANGUAGE_ID = (" + m_LanguageID + ") AND B.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_REQUIREMENT_LNG.LANGUAGE_ID = (" +m_LanguageID + ") AND ITP_STANDARDS_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_ACCEPT_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_SAMPLING_PLAN_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_PROCEDURES_LNG.LANGUAGE_ID = (" + m_LanguageID + ") and ITP_OPTION_M.ITP_OPTION_ID IN (" + sInspPointOpt.ToString() + ")" ; 
		            SQLstatement = SQLstatement + "ORDER BY ITP_OPTION_M.ITP_OPTION_ID ;";

					oCmd = m_mnssconn.CreateCommand();
					oCmd.CommandText = SQLstatement;
			        oReader = oCmd.ExecuteReader();
					while(oReader.Read())
		            {	
						QID = oReader.GetValue(oReader.GetOrdinal("ITP_OPTION_ID")).ToString();

						QPI.iCategoryID = int.Parse(oReader.GetValue(oReader.GetOrdinal("SUBCATEGORY_ID")).ToString());
						QPI.sCategory = oReader.GetValue(oReader.GetOrdinal("SUBCATEGORY")).ToString();
		                QPI.sQRequirment = oReader.GetValue(oReader.GetOrdinal("ITP_REQUIREMENT")).ToString();
						// The master table marks these options as having no impact, yet they are
						// reported as full-impact entries in group 'A'.
						QPI.bBOBImpact = true;
						QPI.bRoutingImpact = true;
						QPI.sGrp = "A";
						QPI.sStandard = oReader.GetValue(oReader.GetOrdinal("ITP_STANDARD")).ToString();

						sORG1 = sORG2 = sORG3 = sProc = sAcceptance = "";
						getITP_InspectionPoints( iITP_ID, QID, ref sORG1, ref sORG2, ref sORG3, ref bDocs, ref sProc,ref sAcceptance);

						QPI.sORG1 = sORG1;
						QPI.sORG2 = sORG2;
						QPI.sORG3 = sORG3;
						QPI.sProc = sProc;
						QPI.sAcceptance = sAcceptance;

						m_QPImpact.Add(QPI);					
		            }
					if(oReader.IsClosed == false)
						oReader.Close();

				    oCmd.Dispose();
				}

	     		// Custom options come from QUOTE_ITP_OPTIONWH joined to QUOTE_ITP_CUSTOM_OPTION on
	     		// both ITP_ID and ITP_OPTION_ID. These rows carry their own warehouse, procedure
	     		// and acceptance columns, so getITP_InspectionPoints is not called in this pass.
	     		SQLstatement = "SELECT QUOTE_ITP_OPTIONWH.ITP_ID, QUOTE_ITP_OPTIONWH.ITP_OPTION_ID, QUOTE_ITP_OPTIONWH.ITP_TO_DOCUMENT, QUOTE_ITP_OPTIONWH.ITP_TO_RECORD, ";
	     		SQLstatement = SQLstatement + "QUOTE_ITP_OPTIONWH.REVISION ,QUOTE_ITP_OPTIONWH.ITP_PERCENTAGE, QUOTE_ITP_OPTIONWH.ITP_ORG1_WH, QUOTE_ITP_OPTIONWH.ITP_ORG2_WH, QUOTE_ITP_OPTIONWH.ITP_ORG3_WH, QUOTE_ITP_OPTIONWH.ITP_PROCEDURE, ";
	     		SQLstatement = SQLstatement + "QUOTE_ITP_OPTIONWH.ACCEPT_CRITERIA,QUOTE_ITP_OPTIONWH.SAMPLING_PLAN, QUOTE_ITP_CUSTOM_OPTION.ITP_CATEGORY_ID, QUOTE_ITP_CUSTOM_OPTION.ITP_SUBCATEGORY_ID,QUOTE_ITP_CUSTOM_OPTION.ITP_SUBCATEGORYUI_ID, ";
	     		SQLstatement = SQLstatement + "QUOTE_ITP_CUSTOM_OPTION.ITP_REQUIREMENT_ID,QUOTE_ITP_CUSTOM_OPTION.ITP_REQUIREMENT,  QUOTE_ITP_CUSTOM_OPTION.ITP_STANDARD";
		        SQLstatement = SQLstatement + " FROM QUOTE_ITP_OPTIONWH, QUOTE_ITP_CUSTOM_OPTION ";
		        SQLstatement = SQLstatement + " WHERE (((QUOTE_ITP_OPTIONWH.ITP_ID)=[QUOTE_ITP_CUSTOM_OPTION].[ITP_ID]) AND ((QUOTE_ITP_OPTIONWH.ITP_OPTION_ID)=[QUOTE_ITP_CUSTOM_OPTION].[ITP_OPTION_ID])) AND ";
				SQLstatement = SQLstatement + " QUOTE_ITP_OPTIONWH.ITP_ID = ?";
				
				// OleDb binds parameters by position, not by name. The single ? receives this
				// value, and "@ITP_ID" serves only as a label.
				OleDbCommand oCommand = new OleDbCommand(SQLstatement, m_vnxconn);
				oCommand.Parameters.AddWithValue("@ITP_ID", int.Parse(iITP_ID.ToString()));
			    oDataReader = oCommand.ExecuteReader();
				while(oDataReader.Read())
	            {	
					QID = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_OPTION_ID")).ToString();
					QPI.iCategoryID = int.Parse(oDataReader.GetValue(oDataReader.GetOrdinal("ITP_SUBCATEGORY_ID")).ToString());
					// Custom rows get "** " in front of the description that getCustomDesc returns
					// for the subcategory ID. That prefix is how they can be told apart from
					// standard rows in sCategory.
					QPI.sCategory = "** " + getCustomDesc(QPI.iCategoryID,2);
	                QPI.sQRequirment = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_REQUIREMENT")).ToString();
					QPI.bBOBImpact = true;
					QPI.bRoutingImpact = true;
					QPI.sGrp = "A";
					QPI.sStandard = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_STANDARD")).ToString();
					QPI.sORG1 = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_ORG1_WH")).ToString();
					QPI.sORG2 = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_ORG2_WH")).ToString();
					QPI.sORG3 = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_ORG3_WH")).ToString();
					QPI.sProc = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_PROCEDURE")).ToString();
					QPI.sAcceptance = oDataReader.GetValue(oDataReader.GetOrdinal("ACCEPT_CRITERIA")).ToString();

					m_QPImpact.Add(QPI);					
	            }
				if(oDataReader.IsClosed == false)
					oDataReader.Close();

				oCommand.Dispose();

				// The final pass uses the same no-impact filter as the second pass, but takes its
				// option list from getStandardOptsWthInsp_points.
				sInspPointOpt = getStandardOptsWthInsp_points(int.Parse(iITP_ID.ToString()));
				if(sInspPointOpt != "")
				{
		     		SQLstatement = "SELECT ITP_OPTION_M.ITP_OPTION_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_ID, ITP_CATEGORY_LNG.ITP_CATEGORY_DESC, A.ITP_SUBCATEGORY_ID AS SUBCATEGORY_ID, ";
		     		SQLstatement = SQLstatement + "A.ITP_SUBCATEGORY_DESC AS SUBCATEGORY, B.ITP_SUBCATEGORY_ID AS SUBSUBCATEGORY_ID, B.ITP_SUBCATEGORY_DESC AS SUBSUBCATEGORY,";
		            SQLstatement = SQLstatement +  "ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID, ITP_REQUIREMENT_LNG.ITP_REQUIREMENT, ITP_STANDARDS_LNG.ITP_STANDARD_ID, ITP_STANDARDS_LNG.ITP_STANDARD,";
		            SQLstatement = SQLstatement +  "ITP_ACCEPT_LNG.ITP_ACCEPT_ID, ITP_ACCEPT_LNG.ITP_ACCEPT, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID, ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING, ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID,";
		            SQLstatement = SQLstatement +  "ITP_PROCEDURES_LNG.ITP_PROCEDURE, ITP_OPTION_M.ITP_BOM_IMPACT,ITP_OPTION_M.ITP_ROUTING_IMPACT FROM ITP_CATEGORY_LNG, ITP_SUBCATEGORY_LNG AS A, ITP_SUBCATEGORY_LNG AS B, ITP_REQUIREMENT_LNG, ITP_STANDARDS_LNG,";
		            SQLstatement = SQLstatement + "ITP_ACCEPT_LNG, ITP_SAMPLING_PLAN_LNG, ITP_PROCEDURES_LNG, ITP_OPTION_M, ITP_CATEGORY_M, ITP_SUBCATEGORY_M AS C, ITP_SUBCATEGORY_M AS D, ITP_REQUIREMENT_M, ITP_STANDARDS_M WHERE (((ITP_CATEGORY_LNG.ITP_CATEGORY_ID) = ITP_OPTION_M.ITP_CATEGORY_ID)";
		            SQLstatement = SQLstatement + "AND ((A.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORY_ID) AND ((B.ITP_SUBCATEGORY_ID) = ITP_OPTION_M.ITP_SUBCATEGORYUI_ID) AND ((ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID) = ITP_OPTION_M.ITP_REQUIREMENT_ID) AND ";
		            SQLstatement = SQLstatement + "((ITP_STANDARDS_LNG.ITP_STANDARD_ID) = ITP_OPTION_M.ITP_STANDARD_ID) AND ((ITP_ACCEPT_LNG.ITP_ACCEPT_ID) = ITP_OPTION_M.ITP_ACCEPTCRITERIA_ID) AND ((ITP_SAMPLING_PLAN_LNG.ITP_SAMPLING_ID) = ITP_OPTION_M.ITP_SAMPLINGPLAN_ID) AND ((ITP_PROCEDURES_LNG.ITP_PROCEDURE_ID) = ITP_OPTION_M.ITP_PROCEDURE_ID))";
		            SQLstatement = SQLstatement + "AND ITP_CATEGORY_LNG.ITP_CATEGORY_ID = ITP_CATEGORY_M.ITP_CATEGORY_ID AND A.ITP_SUBCATEGORY_ID =C.ITP_SUBCATEGORY_ID AND B.ITP_SUBCATEGORY_ID = D.ITP_SUBCATEGORY_ID AND ITP_REQUIREMENT_LNG.ITP_REQUIREMENT_ID = ITP_REQUIREMENT_M.ITP_REQUIREMENT_ID AND ITP_STANDARDS_M.ITP_STANDARD_ID = ITP_STANDARDS_LNG.ITP_STANDARD_ID AND (ITP_OPTION_M.ITP_BOM_IMPACT <> TRUE AND ITP_OPTION_M.ITP_ROUTING_IMPACT <> TRUE ) AND ";
		            SQLstatement = SQLstatement + "ITP_CATEGORY_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND A.LANGUAGE_ID = (" + m_LanguageID + ") AND B.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_REQUIREMENT_LNG.LANGUAGE_ID = (" +m_LanguageID + ") AND ITP_STANDARDS_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_ACCEPT_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_SAMPLING_PLAN_LNG.LANGUAGE_ID = (" + m_LanguageID + ") AND ITP_PROCEDURES_LNG.LANGUAGE_ID = (" + m_LanguageID + ") and ITP_OPTION_M.ITP_OPTION_ID IN (" + sInspPointOpt.ToString() + ")" ; 
		            SQLstatement = SQLstatement + "ORDER BY ITP_OPTION_M.ITP_OPTION_ID ;";

					oCmd = m_mnssconn.CreateCommand();
					oCmd.CommandText = SQLstatement;
			        oReader = oCmd.ExecuteReader();

					while(oReader.Read())
		            {	
						QID = oReader.GetValue(oReader.GetOrdinal("ITP_OPTION_ID")).ToString();

						QPI.iCategoryID = int.Parse(oReader.GetValue(oReader.GetOrdinal("SUBCATEGORY_ID")).ToString());
						QPI.sCategory = oReader.GetValue(oReader.GetOrdinal("SUBCATEGORY")).ToString();
		                QPI.sQRequirment = oReader.GetValue(oReader.GetOrdinal("ITP_REQUIREMENT")).ToString();
						// These rows are forced to routing-only. That matches what group 'C' means
						// for rows from the first pass.
						QPI.bBOBImpact = false;
						QPI.bRoutingImpact = true;
						QPI.sGrp = "C";

						QPI.sStandard = oReader.GetValue(oReader.GetOrdinal("ITP_STANDARD")).ToString();

						sORG1 = sORG2 = sORG3 = sProc = sAcceptance = "";
						getITP_InspectionPoints( iITP_ID, QID, ref sORG1, ref sORG2, ref sORG3, ref bDocs, ref sProc,ref sAcceptance);

						QPI.sORG1 = sORG1;
						QPI.sORG2 = sORG2;
						QPI.sORG3 = sORG3;
						QPI.sProc = sProc;
						QPI.sAcceptance = sAcceptance;

						m_QPImpact.Add(QPI);					
		            }
					if(oReader.IsClosed == false)
						oReader.Close();

				    oCmd.Dispose();
				}
			}
		    catch (System.Exception Ex)
		    {                   
				// In mode 0 the method returns after the handler runs. Any rows already added stay
				// in m_QPImpact.
				if(iAppMode == 0)   //PDE client invoking method
					ExceptionHandler.HandleException(iAppMode, Ex,"getQPImpact","QSRC");
				else    //iAppMode = 1 from service
				{	
					ExceptionHandler.WriteLog(Ex.Message,"getQPImpact","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);     //status 7 - print report runtime error						
				}
		    }
		    finally
		    {
				// This is where a reader left open by an exception gets closed. Readers already
				// closed in the try block are closed again here.
				if (oReader != null) oReader.Close();
				if (oDataReader != null) oDataReader.Close();
		    }
		}

		/// <summary>
		/// Each comma-separated entry is trimmed, parsed as a long in invariant culture, and
		/// written back. For example, " 12, 7" becomes "12,7". An empty entry such as the middle of
		/// "12,,7", or any text that is not a number, throws FormatException. A value outside the
		/// long range throws OverflowException.
		/// </summary>
		private static string getIdList(string sList)
		{
			string[] parts = sList.Split(',');
			for (int i = 0; i < parts.Length; i++)
				parts[i] = long.Parse(parts[i].Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
			return string.Join(",", parts);
		}

		/// <summary>
		/// The ref values are assigned only when a matching row exists, which is why callers reset
		/// them first. If several rows match, each one overwrites the previous, so the last row
		/// wins. ITP_ID and ITP_OptionID must parse as int; otherwise the catch runs and, in mode
		/// 0, the caller continues with whatever values it had.
		/// </summary>
		public void getITP_InspectionPoints(string ITP_ID, string ITP_OptionID, 
														  ref string sORG1_Value, ref string sORG2_Value, ref string sORG3_Value, ref bool bDoc,ref string sProc_Value,ref string sAcceptance_Value)
		{			
			OleDbDataReader oDataReader = null;
			try
			{
				string  SQLst ="";

	            SQLst = "SELECT ITP_ORG1_WH,ITP_ORG2_WH,ITP_ORG3_WH,ITP_PROCEDURE,ACCEPT_CRITERIA,ITP_TO_DOCUMENT,ITP_TO_RECORD FROM QUOTE_ITP_OPTIONWH ";
	            // The parameters are added in the same order as the two ? placeholders, ITP_ID
	            // first. That order is required for correct binding.
	            SQLst += "WHERE ITP_ID = (?) AND ITP_OPTION_ID = (?) ";

			    OleDbCommand oCommand = new OleDbCommand(SQLst, m_vnxconn);
				oCommand.Parameters.AddWithValue("@ITP_ID", int.Parse(ITP_ID));
				oCommand.Parameters.AddWithValue("@ITP_OPTION_ID", int.Parse(ITP_OptionID));
			    oDataReader = oCommand.ExecuteReader();
				while(oDataReader.Read())
	            {	
					sORG1_Value = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_ORG1_WH")).ToString();
					sORG2_Value = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_ORG2_WH")).ToString();
					sORG3_Value = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_ORG3_WH")).ToString();
					// bool.Parse throws on a null or non-boolean ITP_TO_DOCUMENT, and that skips
					// the two assignments after it for that row.
					bDoc =  bool.Parse(oDataReader.GetValue(oDataReader.GetOrdinal("ITP_TO_DOCUMENT")).ToString());
					sProc_Value = oDataReader.GetValue(oDataReader.GetOrdinal("ITP_PROCEDURE")).ToString();
					sAcceptance_Value = oDataReader.GetValue(oDataReader.GetOrdinal("ACCEPT_CRITERIA")).ToString();
				}
				if(oDataReader.IsClosed == false)
					oDataReader.Close();

				oCommand.Dispose();
			}
			catch (System.Exception ex)
			{
				if(iAppMode == 0)   //PDE client invoking method
					ExceptionHandler.HandleException(iAppMode, ex,"getITP_InspectionPoints","QSRC");
				else    //iAppMode = 1 from service
				{	
					ExceptionHandler.WriteLog(ex.Message,"getITP_InspectionPoints","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);     //status 7 - print report runtime error						
				}
			}			
			finally
			{
				if (oDataReader != null) oDataReader.Close();
			}

		}

		/// <summary>
		/// Each factory note linked to m_currentline.lineno is appended to m_QPImpact with category
		/// ID 0 and the category text "Technical Notes". The requirement text is the note's title,
		/// a newline, then its description. For example, "Paint" and "Use primer" give "Paint\nUse
		/// primer". sGrp and sAcceptance are never set, so they keep whatever new typeQPImpact()
		/// gave them.
		/// </summary>
		public void Load_Technical_notes()
		{
			try
			{
	            string SQLstatement;

				typeQPImpact qp = new typeQPImpact();

	            SQLstatement = "SELECT CO_LINE_FN.LINE_NO, CO_LINE_FN.FACTORY_NOTE_ID, FACTORY_NOTES.TITLE, FACTORY_NOTES.DESCRIPTION ";	
	            SQLstatement = SQLstatement + "FROM FACTORY_NOTES INNER JOIN CO_LINE_FN ON FACTORY_NOTES.FACTORY_NOTE_ID = CO_LINE_FN.FACTORY_NOTE_ID ";
	            // The line number is appended to the SQL text as its integer string.
	            SQLstatement = SQLstatement + "WHERE LINE_NO = " + m_currentline.lineno.ToString();
			    OleDbCommand oCommand = new OleDbCommand(SQLstatement, m_vnxconn);
			    OleDbDataReader oDataReader = oCommand.ExecuteReader();
			    while(oDataReader.Read())
	            {	

					qp.iCategoryID = 0;
					qp.sCategory = "Technical Notes";

					string sTemp = oDataReader.GetValue(oDataReader.GetOrdinal("TITLE")).ToString();
					sTemp += "\n";
					sTemp += oDataReader.GetValue(oDataReader.GetOrdinal("DESCRIPTION")).ToString();

					qp.sQRequirment = sTemp.ToString();
					qp.bBOBImpact = true;
					qp.bRoutingImpact = false;
					qp.sStandard = "";
					qp.sProc = "";
					qp.sORG1 = "";
					qp.sORG2 = "";
					qp.sORG3 = "";
					m_QPImpact.Add(qp);					
	            }
				if(oDataReader.IsClosed == false)
					oDataReader.Close();

				oCommand.Dispose();
			}
			catch (System.Exception ex)
			{
				if(iAppMode == 0)   //PDE client invoking method
					ExceptionHandler.HandleException(iAppMode, ex,"Load_Technical_notes","QSRC");
				else    //iAppMode = 1 from service
				{	
					ExceptionHandler.WriteLog(ex.Message,"Load_Technical_notes","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);     //status 7 - print report runtime error						
				}
			}			
		}

		/// <summary>
		/// The line's CHAR4 and LINE_STATUS values are read, and the isFreezed field is set as a
		/// side effect. The result depends only on whether CHAR4 contains a '0'. If no row exists,
		/// GetValue throws. In mode 0 execution then continues with sCHAR4 as "", so the method
		/// returns true and leaves isFreezed unchanged.
		/// </summary>
		public bool isLineVaild(int Lineno)
		{
	        string sCHAR4 = "";
	        string status  = "";
	        bool bIsLineOk = true;

			try
			{
				string SQLstatement;			
				
		        SQLstatement = "SELECT CHAR4,LINE_STATUS FROM CO_LINE WHERE LINE_NO = " + Lineno.ToString();
			    OleDbCommand oCommand = new OleDbCommand(SQLstatement, m_vnxconn);
			    OleDbDataReader oDataReader = oCommand.ExecuteReader();
				oDataReader.Read();		
				sCHAR4 = oDataReader.GetValue(oDataReader.GetOrdinal("CHAR4")).ToString();
		        status = oDataReader.GetValue(oDataReader.GetOrdinal("LINE_STATUS")).ToString();
				if(oDataReader.IsClosed == false)
				    oDataReader.Close();
				oCommand.Dispose();

				if(status.Equals("1"))  //line is freezed - from sales order - not allowed to modify
					isFreezed = true;
				else
					isFreezed = false;
			}
			catch (System.Exception ex)
			{
				if(iAppMode == 0)   //PDE client invoking method
					ExceptionHandler.HandleException(iAppMode, ex,"isLineVaild","QSRC");
				else    //iAppMode = 1 from service
				{						
					ExceptionHandler.WriteLog(ex.Message,"isLineVaild","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);     //status 7 - print report runtime error						
				}				
			}

			string sQSpe_File = "", sMainFile ="";			
			// The edition check compares lowercase text, so "Standard" and "STANDARD" both take
			// the trimming branch.
			getValspeQEdition(ref sQSpe_File, ref sMainFile);

			if(sQSpe_File.ToLower() == "standard")
			{
				//standard Q.Spe has only 13 chars; ie, no rubber soul material - remove material field checking char#5 and char#16 from char index at start of loop
				System.Text.StringBuilder sb = new System.Text.StringBuilder(sCHAR4);
				// After the first Remove, later characters shift left by one. Index 15 therefore
				// removes the character originally at index 16. For "ABCD0EFGHIJKLMNO0P", both
				// '0's are removed. A shorter CHAR4 loses only the characters it holds.
				if(sb.Length > 4)
					sb.Remove(4, 1);
				if(sb.Length > 15)
					sb.Remove(15,1);
				sCHAR4 = sb.ToString();

				// Any '0' still left makes the line invalid. For example, "ABC1" returns true and
				// "AB0C" returns false.
				if(sCHAR4.IndexOf("0") != -1)  //no option not selected found      
					bIsLineOk  = false;			
				else
					bIsLineOk  = true;
			}
			else
			{			
				// Other editions check every character of CHAR4 with no positions removed.
				if(sCHAR4.IndexOf("0") != -1)  //no option not selected found      
					bIsLineOk  = false;			
				else
					bIsLineOk  = true;
			}

			return bIsLineOk;
		}

		/// <summary>
		/// Accessory items return true without any query. Otherwise, the line's CONFIG value for
		/// 'QualityPlans.sITP' is matched to a QUOTE_ITP_HEADER designation, and the method returns
		/// true only when that header is valid for both raw parts and regulation. If no row
		/// matches, both flags stay false and the result is false. If several rows match, the last
		/// one read decides.
		/// </summary>
		public bool isITPVaild(int Lineno)
		{
			bool ReguOk = false;
	        bool bIsRawpartOk  = false;    

			try
			{
				string SQLstatement;
					
				if(isAccessoryItem(Lineno))
					return true;

	            SQLstatement = "SELECT C.PARAMVALUE ,I.IS_REGULATIONVALID,I.IS_RAWPARTVALID  FROM CONFIG C , QUOTE_ITP_HEADER I ";
		        SQLstatement = SQLstatement + "WHERE C.PARAMNAME = 'QualityPlans.sITP' AND I.ITP_DESIGNATION = C.PARAMVALUE AND C.LINE = " + Lineno.ToString();
			    OleDbCommand oCommand = new OleDbCommand(SQLstatement, m_vnxconn);
			    OleDbDataReader oDataReader = oCommand.ExecuteReader();
			    // Each row overwrites both flags. bool.Parse throws on DBNull or non-boolean text,
			    // and in mode 0 the method then returns based on the flags read so far.
			    while(oDataReader.Read())
	            {					
					ReguOk = bool.Parse(oDataReader.GetValue(oDataReader.GetOrdinal("IS_REGULATIONVALID")).ToString());
					bIsRawpartOk =  bool.Parse(oDataReader.GetValue(oDataReader.GetOrdinal("IS_RAWPARTVALID")).ToString());
					 
	            }
				if(oDataReader.IsClosed == false)
				    oDataReader.Close();
				oCommand.Dispose();			
			}
			catch (System.Exception ex)
			{
				if(iAppMode == 0)   //PDE client invoking method
					ExceptionHandler.HandleException(iAppMode, ex,"isITPVaild","QSRC");
				else    //iAppMode = 1 from service
				{					
					ExceptionHandler.WriteLog(ex.Message,"isITPVaild","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);     //status 7 - print report runtime error						
				}
			}	
			
			// The result equals bIsRawpartOk && ReguOk. For example, raw part true with regulation
			// false returns false.
			if(bIsRawpartOk == true)
			{
				if(ReguOk == true)
					return true;
				else
					return false;
			}
			return false;			
		}		
	}
}
