/*
 * Looks up order-line details from an OLE DB database, mostly through the shared connection
 * m_vnxconn. It covers a product check, a flag check, which selected lines a note applies to, tag
 * and serial lists, validation detail, ITP comments and criteria, and SAP line numbers read from
 * the TAG table's CHAR2 column. Each method builds a query and reads the rows with an
 * OleDbDataReader. It then either returns a string, usually comma-joined with the trailing comma
 * cut off, or fills a class field such as m_Tags_list, m_ItemTags or m_co_validation. Errors
 * inside each method's try block are handled alike. When iAppMode is 0 they go to
 * ExceptionHandler.HandleException, and if that returns, the method returns what it had built so
 * far. Otherwise a log entry is written and the process ends with exit code 7.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb;

namespace LorraRex
{
	public partial class QSRC : System.ComponentModel.Component
	{
		/// <summary>
		/// Returns true when the Product value of the co_line row for Lineno is greater than 2. If
		/// there is no row, or the query fails in mode 0, nProduct stays 0 and the result is false.
		/// </summary>
		public bool isAccessoryItem(int Lineno)
		{
			string sSQL;
			int nProduct = 0;
			OleDbDataReader myReader = null;
			try
			{
				sSQL = "SELECT Product from co_line where line_no = " + Lineno.ToString();
				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				myReader = myCommand.ExecuteReader();
				// If several rows match, each one overwrites nProduct, so the last row read
				// decides the result; a Product that int.Parse cannot read throws and ends up in
				// the catch.
				while(myReader.Read())
				{
					nProduct = int.Parse(myReader.GetValue(myReader.GetOrdinal("Product")).ToString());	
				}
				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				myCommand.Dispose();
			}
			catch(Exception ex)
			{
				// iAppMode 0 reports the error and carries on to the return below; any other mode
				// logs and terminates the process, so code after the catch never runs there.
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"isAccessoryItem","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"isAccessoryItem","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			finally
			{
				if (myReader != null) myReader.Close();
			}

			// Worked example: Product 3 gives true; Product 2 or 1 gives false.
			if(nProduct > 2)
				return true;
			else
				return false;
			
		}
		/// <summary>
		/// Reads LOGI2 for the line and returns true only when its text is exactly "1". A missing
		/// row, a DBNull (which gives "") or a failed query all give false.
		/// </summary>
		public bool isGuidedSell(int Lineno)
		{
			string sSQL;
			string sPartNumber = "";
			try
			{
				sSQL = "SELECT LOGI2 from co_line where line_no = " + Lineno.ToString();
				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				while(myReader.Read())
				{
					sPartNumber = Convert.ToString(myReader.GetValue(myReader.GetOrdinal("LOGI2")).ToString());	
				}
				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				myCommand.Dispose();
			}
			catch(Exception ex)
			{
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"isGuidedSell","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"isGuidedSell","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}

			// Compares the text form, so a stored value such as "1.0" or " 1" would not count as
			// true.
			if(sPartNumber == "1")
				return true;
			else
				return false;
			
		}

		/// <summary>
		/// Rebuilds a comma-separated line list by passing each part through int.Parse, so only
		/// integers reach the IN (...) clauses it is spliced into. Example: " 12, 5" becomes
		/// "12,5". An empty string or any non-numeric part throws FormatException, which the
		/// calling method's catch handles.
		/// </summary>
		private static string ToLineList(string sLines)
		{
			string[] sParts = sLines.Split(',');
			for(int i = 0; i < sParts.Length; i++)
			{
				sParts[i] = int.Parse(sParts[i]).ToString();
			}
			return string.Join(",", sParts);
		}

		 /// <summary>
		 /// Two steps. First the selected lines are narrowed to those with a CO_LINE_FN row for the
		 /// reference szRefno. Then, for each line, one display value is picked from item, tag or
		 /// line number, in the order given by sValidForOrder. The result is a comma-joined list,
		 /// or "" when no selected line matches the reference.
		 /// </summary>
		 public string getNoteAppliedFor(string szRefno, string sSelectedLines)
		{
			string sLines="";
			string sITEMS="";
			string sItemno;
			string sTagno;
			string sSQL;
			string sLineNumber;
			try
			{


				
				// The reference is bound as a parameter; the line list is spliced in as text after
				// ToLineList has turned every part into an integer.
				sSQL =	"SELECT LINE_NO FROM CO_LINE_FN " +
				 	"WHERE REFERENCE = ? AND LINE_NO IN ("+ ToLineList(sSelectedLines) + ") " ;

				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				myCommand.Parameters.AddWithValue("?", szRefno.ToString());
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				while(myReader.Read())
				{
					sLines += myReader.GetValue(myReader.GetOrdinal("LINE_NO")).ToString();
					sLines += ",";
				}
				// Drops the trailing comma left by the loop, e.g. "4,7," becomes "4,7".
				if(sLines.Length > 0)
					sLines= sLines.Substring(0,sLines.Length-1);

				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}

				// Returning here also skips the second query; an empty IN () list would not be
				// valid SQL.
				if(sLines=="")
				{
					return "";

				}
				
				// Joins each line's CONFIG item value with its TAG serial numbers. IIF picks the
				// CONFIG parameter name from the line's PRODUCT: 1, 10 or 35 use the ItemData
				// item, any other product uses the service-level item. A line with several tags
				// yields one row per distinct item/tag pair.
				sSQL =	" SELECT DISTINCT A.LINE AS LINENO, A.PARAMVALUE AS ITEM , TAG.SERIAL_NUM AS TAG FROM CONFIG A , TAG, co_line " +
						" WHERE A.LINE = TAG.LINE_NO AND" +
						" IIF ( PRODUCT = 1 OR PRODUCT = 10 OR PRODUCT = 35  , A.PARAMNAME  =  'Parameters.ItemData.sItem' , " +
						" A.PARAMNAME = 'SERVICELEVEL.SITEM') AND " +
						" A.LINE = CO_LINE.LINE_NO AND " +
						" A.LINE IN (" + sLines.ToString() + ") order by a.line " ;
	

				myCommand = new OleDbCommand(sSQL,m_vnxconn);
				myReader  = myCommand.ExecuteReader();
				while(myReader.Read())
				{
					sItemno = myReader.GetValue(myReader.GetOrdinal("ITEM")).ToString();
					sTagno = myReader.GetValue(myReader.GetOrdinal("TAG")).ToString();
					sLineNumber = myReader.GetValue(myReader.GetOrdinal("LINENO")).ToString();

					// Guards the loop below so that only the first non-empty choice in
					// sValidForOrder is appended for this row.
					bool bReturnValueFound = false ; 

					// Example: with sValidForOrder {"Tag No","Item No"}, a row with tag "" and
					// item "A1" appends "A1". Entries other than the three cases are skipped.
					for(int j = 0;j<sValidForOrder.Length;j++)
					{
						if(bReturnValueFound == false)
						{

							switch(sValidForOrder[j].ToString())
							{
								case "Item No":
									if(sItemno.ToString() != "")
									{
										sITEMS += sItemno;
										bReturnValueFound = true;
									}
									break;
								case "Tag No":
									if(sTagno.ToString() != "")
									{
										sITEMS += sTagno;
										bReturnValueFound = true;
									}
									break;
								case "Line No":
									if(sLineNumber.ToString()!= "")
									{
										sITEMS+= sLineNumber;
										bReturnValueFound = true;
									}
									break;
							}
						
						}
					}


					// The comma is appended even when nothing matched, so such a row shows up as
					// an empty entry, e.g. "A1,,T9".
					sITEMS +=	",";
				}
				if(sITEMS.Length > 0)
					sITEMS= sITEMS.Substring(0,sITEMS.Length-1);

				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}



				myCommand.Dispose();

			}
			catch(Exception ex)
			{
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"getNoteAppliedFor","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"getNoteAppliedFor","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			return sITEMS;
		}

		 

		 /// <summary>
		 /// Finds which selected lines carry the painting note szRefno and returns one display
		 /// value per line, chosen by sValidForOrder as in getNoteAppliedFor. Reference "6" also
		 /// requires a matching custom paint-note reference taken from szCustRef. An empty
		 /// selection returns a single space, not "".
		 /// </summary>
		 public string getPaintNoteAppliedFor(string szCategory,string szRefno, string szCustRef, string sSelectedLines)
		 {
			 
		 	string sLines="";
		 	string sITEMS="";
		 	string sItemno;
		  	string sTagno;
		 	string sSQL;
		 	string sLineNumber;
		 	string sParamValue;
		 	try
		 	{
		 		if(sSelectedLines.Length == 0)
		 			return " ";
		 		

				// For reference "6", a szCustRef starting with "P06" is cut down to the text
				// between the first '(' and the last ')'. Example: "P06 (AB12)" becomes "AB12".
				// With no '(' the whole string is kept, because IndexOf returns -1 and -1+1 is 0.
				// With no ')' Substring throws and the value becomes " ".
				if(szRefno == "6")
				{
		 			if(szCustRef.Length>3 && szCustRef.Substring(0,3)=="P06")
		 			{
		 				try
		 				{
		 					szCustRef = szCustRef.Substring(szCustRef.IndexOf('(')+1);
		 					szCustRef = szCustRef.Substring(0,szCustRef.LastIndexOf(')'));
		 				}
		 				catch(Exception)
		 				{
		 					szCustRef =" ";
		 				}
		 			}
		 		 
				 
		 			// Self-join on CONFIG: row A must carry the painting parameter with value
		 			// szRefno, and row B on the same line must carry the custom paint-note
		 			// reference equal to the bound szCustRef.
		 			sSQL	= " SELECT A.LINE FROM CONFIG A ,CONFIG  B "+
		 						"  WHERE A.PARAMVALUE = '" + szRefno.ToString() + "' AND A.LINE IN (" + ToLineList(sSelectedLines) 
				 					+" ) ";
				    sSQL	= sSQL +    " AND A.PARAMNAME = 'PARAMETERS.FACTORYDATA.QUALITYPLANS.GENERAL.PAINTING.IPAINTING' AND " + 
				 				"  B.PARAMNAME = 'QUALITYPLANS.SCUSTOMPAINTNOTEREF' AND B.PARAMVALUE = ? AND A.LINE = B.LINE " +

				  				" ORDER BY A.LINE " ;
				    sParamValue = szCustRef.ToString();
				}
				else
				{
					// Outside reference "6", an empty szCustRef returns "" straight away, before
					// any query runs.
					if(szCustRef == "")
					{
						return sITEMS;
					}

					szCustRef = szCustRef.Replace('(','-');
					szCustRef = szCustRef.Replace(')',' ');
		 
		 			sSQL = "SELECT LINE FROM CONFIG WHERE ";
		 				
				 		// Here only the painting parameter is tested, and the value bound to the
				 		// placeholder is szRefno itself.
				 		sSQL = sSQL +   "(PARAMNAME = 'PARAMETERS.FACTORYDATA.QUALITYPLANS.GENERAL.PAINTING.IPAINTING' "+
		 				"AND PARAMVALUE = ?)  AND LINE IN (" +  ToLineList(sSelectedLines)  + " ) " ;
		 			sParamValue = szRefno.ToString();
				}
		 		
		 		
		 		OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
		 		myCommand.Parameters.AddWithValue("?", sParamValue);
		 		OleDbDataReader myReader  = myCommand.ExecuteReader();
		 		while(myReader.Read())
		 		{
		 			sLines += myReader.GetValue(myReader.GetOrdinal("LINE")).ToString();
		 			sLines += ",";
		 		}
		 		
		 		if(myReader.IsClosed == false)
		 		{
		 			myReader.Close();
		 		}

				// No qualifying lines means "" is returned and the second query is skipped.
				if(sLines.Length > 0)
				{
					sLines = sLines.Substring(0,sLines.Length-1);
				}
				else
				{
					return sITEMS;
				}


				// Pairs each line's item with its tag, both taken from CONFIG. For PRODUCT 1 or 10
				// the ItemData item and valve tag are used, for other products the service-level
				// item and tag. Unlike getNoteAppliedFor there is no DISTINCT and PRODUCT 35 falls
				// into the service-level branch.
				sSQL =	" SELECT A.LINE AS LINENO, A.PARAMVALUE AS ITEM ,B.PARAMVALUE AS TAG FROM CONFIG A ,CONFIG B, co_line " +
						" WHERE " +
						" IIF ( PRODUCT = 1  OR  PRODUCT = 10 , A.PARAMNAME  =  'Parameters.ItemData.sItem' , " +
						" A.PARAMNAME = 'SERVICELEVEL.SITEM') AND " +
						" IIF (PRODUCT = 1  OR  PRODUCT = 10  ,B.PARAMNAME = 'Parameters.ItemData.sValveTag', B.PARAMNAME = 'ServiceLevel.sTag') " +
						" AND A.LINE = B.LINE AND A.LINE = CO_LINE.LINE_NO AND  B.LINE = CO_LINE.LINE_NO AND " +
						" A.LINE IN (" + sLines.ToString() + ") order by a.line ";
		 

		 		myCommand = new OleDbCommand(sSQL,m_vnxconn);
		 		myReader  = myCommand.ExecuteReader();
		 		while(myReader.Read())
		 		{
		 			sItemno = myReader.GetValue(myReader.GetOrdinal("ITEM")).ToString();
		 			sTagno = myReader.GetValue(myReader.GetOrdinal("TAG")).ToString();
		 			sLineNumber = myReader.GetValue(myReader.GetOrdinal("LINENO")).ToString();

					// Same first-non-empty selection as in getNoteAppliedFor: one value per row,
					// and a comma even when nothing was found.
					bool bReturnValueFound = false ; 

					for(int j = 0;j<sValidForOrder.Length;j++)
					{
						if(bReturnValueFound == false)
						{

							switch(sValidForOrder[j].ToString())
							{
								case "Item No":
									if(sItemno.ToString() != "")
									{
										sITEMS += sItemno;
										bReturnValueFound = true;
									}
									break;
								case "Tag No":
									if(sTagno.ToString() != "")
									{
										sITEMS += sTagno;
										bReturnValueFound = true;
									}
									break;
								case "Line No":
									if(sLineNumber.ToString()!= "")
									{
										sITEMS+= sLineNumber;
										bReturnValueFound = true;
									}
									break;
							}
						
						}
					}


			        sITEMS +=	",";
		 		}
		 		if(sITEMS.Length > 0)
		 			sITEMS= sITEMS.Substring(0,sITEMS.Length-1);
		 		
		 		if(myReader.IsClosed == false)
		 		{
		 			myReader.Close();
		 		}

		 		
		 		myCommand.Dispose();

		 	}
		 	catch(Exception ex)
		 	{
		 		if(iAppMode == 0)
		 		{
		 			ExceptionHandler.HandleException(iAppMode,ex,"getPaintNoteAppliedFor","QSRC");
		 		}
		 		else
		 		{
		 			ExceptionHandler.WriteLog(ex.Message,"getPaintNoteAppliedFor","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
		 			System.Environment.Exit(7);
		 		}
		 	}
		 	return sITEMS;
		 }

		 

		 /// <summary>
		 /// Returns the line's non-empty TAG serial numbers as a comma-joined string, read over a
		 /// separate connection built from m_vnxconn's connection string.
		 /// </summary>
		 public string getAdditionalTags(string sLine)
		{
			string sSQL;
			string sTags ="" ;
			OleDbConnection myConnection2  = new OleDbConnection();
			try
			{
				myConnection2.ConnectionString = m_vnxconn.ConnectionString;
				myConnection2.Open();

				// int.Parse limits the spliced value to an integer. VAL(TAG_NUM) sorts tag numbers
				// numerically, so "10" comes after "9" rather than after "1".
				sSQL = 	"SELECT SERIAL_NUM FROM TAG WHERE LINE_NO = " + int.Parse(sLine).ToString() + " ORDER BY VAL(TAG_NUM) " ;

				OleDbCommand myCommand = new OleDbCommand(sSQL,myConnection2);
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				while(myReader.Read())
				{
					// Empty serials are skipped, so the result has no blank entries; no tags gives
					// "".
					if(myReader.GetValue(myReader.GetOrdinal("SERIAL_NUM")).ToString() != "")
					{
						sTags += myReader.GetValue(myReader.GetOrdinal("SERIAL_NUM")).ToString();
						sTags += ",";
					}

				}
				if(sTags.Length > 0)
					sTags= sTags.Substring(0,sTags.Length-1);
				
				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				myConnection2.Dispose();
			}
			catch(Exception ex)
			{
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"getAdditionalTags","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"getAdditionalTags","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			 
			return sTags;
		}

		 /// <summary>
		 /// Clears the validation fields of m_co_validation, then fills them from the
		 /// CO_LINE_VALIDATION_DETAIL row that has the highest VALIDATION_ID and the given line.
		 /// When that table does not exist in the database, the fields stay "".
		 /// </summary>
		 public void get_nodestatusend(string lineno)
		 {
		 	int validation_id = 0 ;
		 	string sSQL;
		 	// The connection is opened before the try block, so a failure to open goes straight to
		 	// the caller and is not handled here.
		 	OleDbConnection myConnection2  = new OleDbConnection();
		 	myConnection2.ConnectionString = m_vnxconn.ConnectionString;
		 	myConnection2.Open();
		 	try
		 	{
		 		// Reset first, so values from an earlier line never remain when the table, the row
		 		// or a column value is missing.
		 		m_co_validation.NODE_STATUS_END = "";
		 		m_co_validation.SIZING_CALC_CHANGE=  "";
		 		m_co_validation.SIZING_MSG_CHANGE = "";
		 		m_co_validation.ACT_CALC_CHANGE = "";
		 		m_co_validation.ACT_MSG_CHANGE = "";
		 		m_co_validation.LIST_PRICE_START="" ;
		 		m_co_validation.LIST_PRICE_END = "";
		 		m_co_validation.LEAD_TIME_START = "";
		 		m_co_validation.LEAD_TIME_END = "";
		 		m_co_validation.CONFIG_VERSION_START = "";
		 		 System.Collections.ArrayList list = new System.Collections.ArrayList();
		 		DataTable table = new DataTable();
		 		// Reads the database schema to list its plain tables; views and system tables are
		 		// left out by the TABLE_TYPE test.
		 		table = m_vnxconn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
		 		 
		 		foreach (DataRow row in table.Rows)
		 		{
		 		    // Extract the name and type of the object.
		 		    string name = row["TABLE_NAME"].ToString();
		 		 
		 		    if(row["TABLE_TYPE"].ToString() == "TABLE")
		 		    {
		 		    	list.Add(name);
		 		    	 
		 		    }
		 		}
		 
		 		// ArrayList.Contains compares strings exactly, so the name must match in case as
		 		// well.
		 		if(list.Contains("CO_LINE_VALIDATION_DETAIL"))
		 		{
		 			// The highest VALIDATION_ID over the whole table, not just this line, chooses
		 			// the run that is read.
		 			sSQL = "Select Max(VALIDATION_ID) as VALIDATION_ID from CO_LINE_VALIDATION_DETAIL";
		 			OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
		 			OleDbDataReader myReader  = myCommand.ExecuteReader();
		 			while(myReader.Read())
		 			{
		 				// An empty table gives a DBNull maximum, whose text is "", so
		 				// validation_id stays 0 and the next query looks for ID 0.
		 				if(myReader.GetValue(myReader.GetOrdinal("VALIDATION_ID")).ToString() != "")
		 				{
		 					validation_id = Convert.ToInt32(myReader.GetValue(myReader.GetOrdinal("VALIDATION_ID")).ToString());
		 				}
		 			}

		 			if(myReader.IsClosed == false)
		 			{
		 				myReader.Close();
		 			}
		 			myCommand.Dispose();
		 			// Both values are integers, so the concatenated text can only hold numbers.
		 			sSQL="Select NODE_STATUS_END,SIZING_CALC_CHANGE,SIZING_MSG_CHANGE,ACT_CALC_CHANGE,ACT_MSG_CHANGE,LIST_PRICE_START,LIST_PRICE_END,LEAD_TIME_START,LEAD_TIME_END,CONFIG_VERSION_START from CO_LINE_VALIDATION_DETAIL where VALIDATION_ID="+ validation_id +" and LINE="+ int.Parse(lineno);
		 			OleDbCommand myCommand1 = new OleDbCommand(sSQL,m_vnxconn);
		 			OleDbDataReader myReader1  = myCommand1.ExecuteReader();
		 			while(myReader1.Read())
		 			{
		 				// Each field is set only when its column is non-empty; otherwise the ""
		 				// set above remains.
		 				if(myReader1.GetValue(myReader1.GetOrdinal("NODE_STATUS_END")).ToString() != "")
		 				{
		 					m_co_validation.NODE_STATUS_END = myReader1.GetValue(myReader1.GetOrdinal("NODE_STATUS_END")).ToString();
		 				}
		 				if(myReader1.GetValue(myReader1.GetOrdinal("SIZING_CALC_CHANGE")).ToString() !="")
		 				{
		 					m_co_validation.SIZING_CALC_CHANGE = myReader1.GetValue(myReader1.GetOrdinal("SIZING_CALC_CHANGE")).ToString();
		 				}
		 				if(myReader1.GetValue(myReader1.GetOrdinal("SIZING_MSG_CHANGE")).ToString() !="")
		 				{
		 					m_co_validation.SIZING_MSG_CHANGE = myReader1.GetValue(myReader1.GetOrdinal("SIZING_MSG_CHANGE")).ToString();
		 				}
		 				if(myReader1.GetValue(myReader1.GetOrdinal("ACT_CALC_CHANGE")).ToString() != "")
		 				{
		 					m_co_validation.ACT_CALC_CHANGE = myReader1.GetValue(myReader1.GetOrdinal("ACT_CALC_CHANGE")).ToString();
		 				}
		 				if(myReader1.GetValue(myReader1.GetOrdinal("ACT_MSG_CHANGE")).ToString() != "")
		 				{
		 					m_co_validation.ACT_MSG_CHANGE = myReader1.GetValue(myReader1.GetOrdinal("ACT_MSG_CHANGE")).ToString();
		 				}
		 				if(myReader1.GetValue(myReader1.GetOrdinal("LIST_PRICE_START")).ToString() != "")
		 				{
		 					m_co_validation.LIST_PRICE_START = myReader1.GetValue(myReader1.GetOrdinal("LIST_PRICE_START")).ToString();
		 				}
		 				if(myReader1.GetValue(myReader1.GetOrdinal("LIST_PRICE_END")).ToString() != "")
		 				{
		 					m_co_validation.LIST_PRICE_END = myReader1.GetValue(myReader1.GetOrdinal("LIST_PRICE_END")).ToString();
		 				}
		 				if(myReader1.GetValue(myReader1.GetOrdinal("LEAD_TIME_START")).ToString() !="")
		 				{
		 					m_co_validation.LEAD_TIME_START = myReader1.GetValue(myReader1.GetOrdinal("LEAD_TIME_START")).ToString();
		 				}
		 				if(myReader1.GetValue(myReader1.GetOrdinal("LEAD_TIME_END")).ToString() != "")
		 				{
		 					m_co_validation.LEAD_TIME_END = myReader1.GetValue(myReader1.GetOrdinal("LEAD_TIME_END")).ToString();
		 				}
		 				if(myReader1.GetValue(myReader1.GetOrdinal("CONFIG_VERSION_START")).ToString() != "")
		 				{
		 					m_co_validation.CONFIG_VERSION_START = myReader1.GetValue(myReader1.GetOrdinal("CONFIG_VERSION_START")).ToString();
		 				}
		 		 		 
		 			}
		 			if(myReader1.IsClosed == false)
		 			{
		 				myReader1.Close();
		 			}
		 			myCommand1.Dispose();
		 			myConnection2.Close();
		 		}
		 	 
		 	}
		 	catch(Exception ex)
		 	{
		 		if(iAppMode == 0)
		 		{
		 			ExceptionHandler.HandleException(iAppMode,ex,"get_nodestatusend","QSRC");
		 		}
		 		else
		 		{
		 			ExceptionHandler.WriteLog(ex.Message,"get_nodestatusend","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
		 			System.Environment.Exit(7);
		 		}
		 	}
		 	finally
		 	{
		 		myConnection2.Close();
		 	}
		 }

		 

		 


		 /// <summary>
		 /// Same as getAdditionalTags but reads CHAR1 instead of SERIAL_NUM: a comma-joined list of
		 /// the line's non-empty CHAR1 values, sorted by numeric tag number.
		 /// </summary>
		 public string getAdditionalSerialNo(string sLine)
		 {
			string sSQL;
			string sTags ="" ;
			 OleDbConnection myConnection2  = new OleDbConnection();
		 	try
		 	{
				
				myConnection2.ConnectionString = m_vnxconn.ConnectionString;
				myConnection2.Open();

		 		// VAL(TAG_NUM) keeps the same numeric order as getAdditionalTags, so the entries
		 		// of both lists line up for lines whose tags all have both values.
		 		sSQL = 	"SELECT CHAR1 FROM TAG WHERE LINE_NO = " + int.Parse(sLine).ToString() + " ORDER BY VAL(TAG_NUM) " ;
		 
		 		OleDbCommand myCommand = new OleDbCommand(sSQL,myConnection2);
		 		OleDbDataReader myReader  = myCommand.ExecuteReader();
		 		while(myReader.Read())
		 		{
		 			if(myReader.GetValue(myReader.GetOrdinal("CHAR1")).ToString() != "")
		 			{
		 				sTags += myReader.GetValue(myReader.GetOrdinal("CHAR1")).ToString();
		 				sTags += ",";
		 			}
		 			
		 		}
		 		if(sTags.Length > 0)
		 			sTags= sTags.Substring(0,sTags.Length-1);
		 		
		 		if(myReader.IsClosed == false)
		 		{
		 			myReader.Close();
		 		}
		 		myConnection2.Dispose();
		 	}
		 	catch(Exception ex)
		 	{
		 		if(iAppMode == 0)
		 		{
		 			ExceptionHandler.HandleException(iAppMode,ex,"getAdditionalTags","QSRC");
		 		}
		 		else
		 		{
		 			ExceptionHandler.WriteLog(ex.Message,"getAdditionalTags","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
		 			System.Environment.Exit(7);
		 		}
			}
		 
		 	return sTags;
		 }

		 

		/// <summary>
		/// Joins all ITP_COMMENT rows for the designation. If the text before the first 'œ' is
		/// exactly the fixed English paragraph below, that part is replaced with the paragraph for
		/// m_LanguageID and the rest is reattached after 'œ'. A language ID outside 2–6, or a
		/// comment with no 'œ', is returned unchanged.
		/// </summary>
		public string getITPComments(string sITPDegisnation)
		{
			string sSQL;
			string sComments ="";
			string sLanguageComments = "";
			string sOtherComments = "";
			// Must match the stored text character for character, or no replacement happens.
			string sEnglishComments = "Solreria conducts all hydrostatic testing in the unpainted/uncoated condition. In accordance " +
				"with the requirement of ASME B16-34 §7.4 the witness of a hydrostatic operation on a previously tested value may be " +
				"painted or coated at this witness/hold point.";
			
			try
			{
				
				sSQL = 	"SELECT ITP_COMMENT FROM QUOTE_ITP_HEADER WHERE ITP_DESIGNATION = ? " ;
			
				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				myCommand.Parameters.AddWithValue("?", sITPDegisnation.ToString());
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				while(myReader.Read())
				{
					sComments += myReader.GetValue(myReader.GetOrdinal("ITP_COMMENT")).ToString();
					
				}
				
				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				
				myCommand.Dispose();
				
				// Splits at the first 'œ' only; any later 'œ' stays in sOtherComments and is
				// carried through unchanged.
				if(sComments != "" && sComments.IndexOf('œ') != -1) 
				{
					sLanguageComments = sComments.Substring(0,sComments.IndexOf('œ'));
					sOtherComments = sComments.Substring(sComments.IndexOf('œ')+1);
				}
				if(sLanguageComments != "" && sEnglishComments == sLanguageComments )
				{
						// Each case rebuilds the comment as the fixed paragraph, then 'œ', then
						// the original remainder.
						switch(m_LanguageID)
						{
						case 2:
							sComments =  "Solreria réalise toutes ses épreuves hydrostatiques sur des produits non peints. Conformément à l’ASME B16-34 § 7-4 l’inspection de l’épreuve hydrostatique d’une vanne préalablement éprouvée pourra avoir lieu sur une vanne peinte";
							sComments = sComments + 'œ' + sOtherComments;
							break;
						case 3:
							sComments = "Solreria fuehrt alle Druckproben an Ventilkoerpern im nicht grundierten bzw. unlackierten Zustand aus. In Uebereinstimmung mit den Anforderungen gemaess ASME B16-34/7.4 kann die Ueberpruefung der Druckprobe zum Inspektionszeitpunkt (Hold/Witness Point) an einem zuvor ueberprueften Ventil auch an einem bereits grundierten bzw. lackierten Ventil erfolgen.";
							sComments = sComments + 'œ' + sOtherComments;
							break;
						case 4:
							sComments = "Solreria lleva a cabo la prueba hidrostática en condición no pintado/no imprimado. De acuerdo con lo requerido en ASME B16-34/7.4 la inspección presencial de una prueba hidrostática en una válvula previamente verificada, puede realizarse con la válvula pintada o imprimada, en el momento de este Punto de Inspección Presencial/Punto de Parada.";
							sComments = sComments + 'œ' + sOtherComments;
							break;
						case 5:
							sComments = "Le valvole devono essere testate quando completamente assemblate. Le valvole assemblate non devono essere verniciate e " +
										"devono essere prive di qualsiasi elemento contaminante che potrebbe celare errori relativi alla prova. Le valvole assemblate con " +
										"componenti testati separatamente prima di essere stati verniciati o rivestiti, possono essere verniciate o rivestite prima della " +
										"prova finale. I componenti non devono essere verniciati e devono essere privi di qualsiasi elemento contaminante che potrebbe celare " +
										"errori relativi alla prova.";
							sComments = sComments + 'œ' + sOtherComments;
							break;
						case 6:
							sComments = "A Solreria conduz todos os testes hidrostáticos na condição sem pintura/sem revestimento. De acordo com o que estabelece " +
										"a Norma ASME B16-34/7.4, o testemunho de um teste hidrostático numa válvula previamente testada pode ser com a mesma pintada " +
										"ou revestida neste ponto de espera/testemunho.";
							sComments = sComments + 'œ' + sOtherComments;
							break;
						}

					
				}
			}
			catch(Exception ex)
			{
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"getITPComments","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"getITPComments","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			return sComments;
		}



		 /// <summary>
		 /// Fills m_ITPAcceptanceCrertia with the non-empty ACCEPT_CRITERIA values for the ITP ID,
		 /// in ITP_OPTION_ID order; it returns nothing.
		 /// </summary>
		 public void getITPAcceptanceCriteria(string sITP_ID)
		{
			string sSQL;
			string sCriteria="";
			try
			{
				
				sSQL = 	"SELECT ACCEPT_CRITERIA FROM QUOTE_ITP_OPTIONWH WHERE ITP_ID = " + int.Parse(sITP_ID).ToString() + "  ORDER BY ITP_OPTION_ID " ;

				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				// The list is cleared only after the query has started, so if the query fails the
				// previous contents stay in place.
				m_ITPAcceptanceCrertia.Clear();
				
				while(myReader.Read())
				{
					sCriteria = myReader.GetValue(myReader.GetOrdinal("ACCEPT_CRITERIA")).ToString();
					// Empty criteria are skipped, so list positions do not always match option
					// positions.
					if(sCriteria != "")
					{
						m_ITPAcceptanceCrertia.Add(sCriteria);
					}
				}
				
				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				myCommand.Dispose();
			}
			catch(Exception ex)
			{
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"getITPAcceptanceCriteria","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"getITPAcceptanceCriteria","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			
		}



		/// <summary>
		/// Replaces m_Tags_list with every SERIAL_NUM for the line, empty values included. The
		/// query has no ORDER BY, so the order is whatever the provider returns.
		/// </summary>
		public void getAllAdditionalTags(string sLine)
		 {
			 try
			 {
				m_Tags_list.Clear();
				OleDbConnection myConnection1  = new OleDbConnection();
				myConnection1.ConnectionString = m_vnxconn.ConnectionString;
				myConnection1.Open();
				// int.Parse limits the spliced value to an integer; non-numeric input throws
				// before any row is read, after the list has already been cleared.
				string sSQL = 	"SELECT SERIAL_NUM FROM TAG WHERE LINE_NO = " + int.Parse(sLine).ToString() + " "  ;
			 
				 

				string tag_string;
				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				while(myReader.Read())
				{
					tag_string = myReader.GetValue(myReader.GetOrdinal("SERIAL_NUM")).ToString();
                    // Unlike getAdditionalTags, empty serials are kept here, so the list has one
                    // entry per TAG row.
                    m_Tags_list.Add(tag_string);

				}

				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				 
				myConnection1.Dispose();
				myCommand.Dispose();

			 }
			 catch(Exception ex)
			 {
			 	if(iAppMode == 0)
			 	{
			 		ExceptionHandler.HandleException(iAppMode,ex,"getAllAdditionalTags","QSRC");
			 	}
			 	else
			 	{
			 		ExceptionHandler.WriteLog(ex.Message,"getAllAdditionalTags","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					 System.Environment.Exit(7);
			 	}
			 }
			 
			 
 
				 

		 }

		 

		 /// <summary>
		 /// Same query as getAllAdditionalTags, but fills m_ItemTags and uses m_vnxconn only.
		 /// </summary>
		 public void getSecondryTagList(string sLine)
		 {
			
			try
			{

				// Cleared before the query, so after a failure in mode 0 the list is empty rather
				// than stale.
				m_ItemTags.Clear();
				string sSQL = 	"SELECT SERIAL_NUM FROM TAG WHERE LINE_NO = " + int.Parse(sLine).ToString() + " "  ;
			 
		 
				string tag_string;
				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				while(myReader.Read())
				{
					tag_string = myReader.GetValue(myReader.GetOrdinal("SERIAL_NUM")).ToString();
					m_ItemTags.Add(tag_string);

				}
				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				myCommand.Dispose();

			}
			catch(Exception ex)
			{
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"getSecondryTagList","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"getSecondryTagList","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
 
				 

		 }

		 

		 

		 /// <summary>
		 /// Fills m_ItemSerialNo with every CHAR1 value for the line, empty ones included, in the
		 /// same unordered query form as getSecondryTagList.
		 /// </summary>
		 public void getSecondrySerialNoList(string sLine)
		 {
			
			try
			{

				// Cleared first, so a failed query leaves the list empty.
				m_ItemSerialNo.Clear();
				string sSQL = 	"SELECT CHAR1 FROM TAG WHERE LINE_NO = " + int.Parse(sLine).ToString() + " "  ;
			 
		 
				string tag_string;
				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				while(myReader.Read())
				{
					tag_string = myReader.GetValue(myReader.GetOrdinal("CHAR1")).ToString();
					m_ItemSerialNo.Add(tag_string);

				}
				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				
				myCommand.Dispose();

			}
			catch(Exception ex)
			{
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"getSecondrySerialNoList","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"getSecondrySerialNoList","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
 
				 

		 }

		 
		 /// <summary>
		 /// Returns the CHAR2 value of the line's CO_SEQ 0 tag row whose serial number equals
		 /// tagno. The result is also stored in SAPLinenumber.
		 /// </summary>
		 public string getSAPLineno(int sLine,string tagno)
		 {
			
			try
			{
				// Reset first, so a line or tag with no match, or a failed query in mode 0,
				// returns "".
				SAPLinenumber = "";
				// Ordered by TAG_NUM as stored, not by VAL(TAG_NUM) as in the tag lists.
				string sSQL = 	"SELECT CHAR2 FROM TAG WHERE LINE_NO = " + sLine.ToString() + " AND CO_SEQ = 0  AND SERIAL_NUM = ? ORDER BY TAG_NUM ASC"  ;

				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				// A null tagno is bound as "", so it matches only rows whose serial is an empty
				// string.
				myCommand.Parameters.AddWithValue("?", tagno ?? "");
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				// When several rows match, each non-empty CHAR2 overwrites the last, so the
				// highest TAG_NUM with a value wins.
				while(myReader.Read())
				{
					if(myReader.GetValue(myReader.GetOrdinal("CHAR2")).ToString() !="")
					{
						SAPLinenumber = myReader.GetValue(myReader.GetOrdinal("CHAR2")).ToString();
					}
				}

				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				myCommand.Dispose();
			}
			catch(Exception ex)
			{
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"getSAPLineno","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"getSAPLineno","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			return SAPLinenumber;
		}

		/// <summary>
		/// Returns the non-empty CHAR2 values of the line's CO_SEQ 0 tag rows, comma-joined in
		/// TAG_NUM order, and also stores them in SAPLinenos.
		/// </summary>
		public string getAllSAPLinenumbers(int sLine)
		 {
			
			try
			{
		        SAPLinenos = "";
				string sSQL = 	"SELECT CHAR2 FROM TAG WHERE LINE_NO = " + sLine.ToString() + " AND CO_SEQ = 0 ORDER BY TAG_NUM ASC"  ;

				OleDbCommand myCommand = new OleDbCommand(sSQL,m_vnxconn);
				OleDbDataReader myReader  = myCommand.ExecuteReader();
				while(myReader.Read())
				{
					// Empty values are skipped, so the list can be shorter than the number of
					// tags; e.g. values "10", "" and "30" give "10,30".
					if(myReader.GetValue(myReader.GetOrdinal("CHAR2")).ToString() !="")
					{
						SAPLinenos += myReader.GetValue(myReader.GetOrdinal("CHAR2")).ToString();
						SAPLinenos += ",";
					}
				}
				// Cuts the trailing comma; no values leaves the "" set at the start.
				if(SAPLinenos.Length>0)
				{
					SAPLinenos = SAPLinenos.Substring(0,SAPLinenos.Length-1);
				}

				if(myReader.IsClosed == false)
				{
					myReader.Close();
				}
				myCommand.Dispose();
			}
			catch(Exception ex)
			{
				if(iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode,ex,"getAllSAPLinenumbers","QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(ex.Message,"getAllSAPLinenumbers","QSRC",ref notifyIcon1,sVNXFile,sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			return SAPLinenos;
		}
	}
}
