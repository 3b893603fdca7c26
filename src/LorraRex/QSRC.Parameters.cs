/*
 * Reads named parameter values for the QSRC component from two in-memory stores and builds display
 * text from them. The stores are m_CONFIG, looked up by name, and m_CO_Revision, scanned for an
 * entry with a given name and revision. In both, an entry whose deci1 is nonzero yields that
 * number as text; otherwise its paramvalue string is used. Parameters listed in m_LangControlMap
 * can be replaced by translated text looked up through m_mnssconn, with language 1 as the
 * fallback. Errors go to ExceptionHandler, and outside mode 0 most handlers here end the process
 * with exit code 7.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Configuration;
using System.Globalization;

namespace LorraRex
{
	public partial class QSRC : System.ComponentModel.Component
	{
		#region COMMON
		/// <summary>
		/// Builds one line of factory notes for the current order line, in FACTORY_NOTE_ID order.
		/// Each note is written as " ● REF:text". The text is the subject from
		/// getTransTechnicalNotes when IsStdTecNotes accepts the reference, and the TITLE column
		/// otherwise. Example: rows (A1, Paint) and (B2, Test) give " ● A1:Paint ● B2:Test".
		/// </summary>
		public string GetFNNoteRefs()
		{
			string szfnrefs = "";
			string szSQLs = "";
			try
			{
				szSQLs = "Select CO_LINE_FN.REFERENCE, FACTORY_NOTES.TITLE From CO_LINE_FN, FACTORY_NOTES ";
				szSQLs += "Where CO_LINE_FN.LINE_NO = " + m_currentline.lineno.ToString();
				szSQLs += " And CO_LINE_FN.FACTORY_NOTE_ID = FACTORY_NOTES.FACTORY_NOTE_ID";
				szSQLs += " ORDER BY CO_LINE_FN.FACTORY_NOTE_ID;";
				OleDbCommand sel = new OleDbCommand(szSQLs,m_vnxconn);
				OleDbDataReader dreader = sel.ExecuteReader();
				while (dreader.Read())
				{
					szfnrefs += " ● ";
					szfnrefs += dreader.GetValue(dreader.GetOrdinal("REFERENCE")).ToString(); 
					szfnrefs += ":"; 
					if (IsStdTecNotes(dreader.GetValue(dreader.GetOrdinal("REFERENCE")).ToString()))
					{
						typeNote pNote = new typeNote();
						getTransTechnicalNotes(ref pNote, dreader.GetValue(dreader.GetOrdinal("REFERENCE")).ToString());
						szfnrefs += pNote.szNoteSubject;
					}
					else
					{
						szfnrefs += dreader.GetValue(dreader.GetOrdinal("TITLE")).ToString();
					}
				}
				if (!dreader.IsClosed)
				{
					dreader.Close();
				}
			}
			catch (System.Exception e)
			{
				// Unlike the other handlers in this file, this one does not exit, so the caller
				// gets whatever text was built before the failure.
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "GetFNNoteRefs", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "GetFNNoteRefs", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
				}
			}
			return szfnrefs;
		}
		/// <summary>
		/// Returns true only when the text converts to a 64-bit integer, so "12" passes while
		/// "12.5" and "" fail.
		/// </summary>
		public bool IsNumeric(string str) 
		{ 
			try 
			{ 
				Convert.ToInt64(str); 
				return true; 
			} 
			catch 
			{ 
				return false; 
			} 
		}
		/// <summary>
		/// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal, and
		/// turns null into an empty string. Example: 2'B becomes 2''B.
		/// </summary>
		private static string SqlQuote(string str)
		{
			return str == null ? "" : str.Replace("'", "''");
		}
		/// <summary>
		/// Accepts float-style text in the invariant culture, such as "1.5e3". "1,5" fails because
		/// thousands separators are not allowed.
		/// </summary>
		private static bool IsNumericLiteral(string str)
		{
			decimal d;
			return str != null && decimal.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
		}
		#region PARM HANDLING
		/// <summary>
		/// Any value that does not convert to Int32, such as "" or "2.5", comes back as 0.
		/// </summary>
		public int GetParmRevValueI(string szvalue, int revision)
		{
			int iValue = 0;
			try
			{
				iValue = Convert.ToInt32(GetParmRevValue(szvalue, revision));
			}
			catch (Exception) 
			{
				iValue = 0;
			}
			return iValue;
		}
		/// <summary>
		/// Same as the Int32 version, but for long; a failed conversion leaves the initial 0.
		/// </summary>
		public long GetParmRevValueL(string szvalue, int revision)
		{
			long iValue = 0;
			try
			{
				iValue = Convert.ToInt64(GetParmRevValue(szvalue, revision));
			}
			catch (Exception)
			{
			}
			return iValue;
		}
		/// <summary>
		/// Scans m_CO_Revision and stops at the first entry whose name and userrev both match; with
		/// no match the result is "". A nonzero deci1 is returned in current-culture form, so 2.5
		/// may come back as "2,5". Otherwise paramvalue is translated when needed and then trimmed.
		/// </summary>
		public string GetParmRevValue(string parmname, int revision)
		{
			string szValue = string.Empty;
			if (parmname == "")
			{
				return szValue;
			}
			for (int i = 0; i < m_CO_Revision.Count; i++)
			{
				typeCOREV cor = (typeCOREV)m_CO_Revision[i];
				if ((cor.paramname == parmname) && (cor.userrev == revision))
				{
					string parmCO = "";
					parmCO = cor.paramvalue;
					if (cor.deci1 == 0)
					{
						szValue = parmCO;
					}
					else
					{
						szValue = Convert.ToDouble(cor.deci1).ToString();
					}

					//Perform Text translation
					typeLangControl theLC;
					// Translation only runs when the global iLanguageID parameter differs from
					// m_LanguageID. GetTranslatedParm reads its code from m_CONFIG, not from this
					// revision entry.
					if (m_LangControlMap.ContainsKey(parmname) && (cor.paramvalue != ""))
					{
						//it's one of our parms requiring translation
						//and the translation will work - param has a value
						if (GetParmValue("Parameters.GlobalParms.iLanguageID") != m_LanguageID.ToString())
						{
							theLC = (typeLangControl)(m_LangControlMap[parmname]);
							cor.paramvalue = GetTranslatedParm(parmname, ref theLC);
							//why would the query ever return empty
							//we should at least get the English
							//however in one control lib there are no translations for thermal
							//and we got an error. this is a defensive programming thing.
							if (cor.paramvalue.Length == 0)
							{
								cor.paramvalue = parmCO;
							}
						}
					}
					// With a nonzero deci1 the numeric text from above is kept and any translation
					// is ignored.
					if (cor.deci1 == 0)
						szValue = cor.paramvalue.Trim();
					break;
				}
				else
				{
					szValue = "";
				}
			}
			return szValue;
		}
		/// <summary>
		/// A custom parameter with a value at this revision takes priority over the base one. When
		/// bFactory is set it gets a "**" prefix, so a custom value 316 becomes "**316".
		/// </summary>
		public string GetParmRevValue(string parmname, string custparmname, bool bFactory, int revision)
		{
			string szValue = "";
			if ((parmname != custparmname) && (GetParmRevValue(custparmname, revision) != ""))
			{
				if (bFactory == true)
				{
					szValue = "**";
				}
				szValue += GetParmRevValue(custparmname, revision);
			}
			else
			{
				szValue += GetParmRevValue(parmname, revision);
			}
			return szValue;
		}
		/// <summary>
		/// Returns the first matching revision entry as a double. paramvalue is parsed unless it is
		/// empty, "." or ",", or equals deci1 as text; in those cases deci1 is used. With no match
		/// the result is 0. Example: paramvalue "" and deci1 3.5 give 3.5.
		/// </summary>
		public double GetParmRevValuef(string parmname, int revision)
		{
			double dblValue = 0;
			for (int i = 0; i < m_CO_Revision.Count; i++)
			{
				typeCOREV cor = (typeCOREV)m_CO_Revision[i];
				if ((cor.paramname == parmname) && (cor.userrev == revision))
				{
					if  ((cor.paramvalue != cor.deci1.ToString()) && (cor.paramvalue != "") && (cor.paramvalue != ".") && (cor.paramvalue != ","))
					{
						return Convert.ToDouble(cor.paramvalue);
					}
					else
					{
						dblValue = cor.deci1;
						break;
					}
				}
				else
				{
					dblValue = 0;
				}
			}
			return dblValue;
		}

		/// <summary>
		/// Looks the name up in m_CONFIG and applies the same deci1 rule as the revision version,
		/// without translating. An empty or unknown name gives "".
		/// </summary>
		public string GetParmValue(string parmname)
		{
            if (parmname == "")
            {
                return "";
            }
            if (m_CONFIG.ContainsKey(parmname))
			{
				typeCONFIG cor = (typeCONFIG)m_CONFIG[parmname];
				string parmCO = "";
				parmCO = cor.paramvalue;
				
				if (cor.deci1 == 0)
				{
					return parmCO;
				}
				else
				{
					return Convert.ToDouble(cor.deci1).ToString();
				}
			}
			else
			{
				return "";
			}
		}
		/// <summary>
		/// Translates the coded value held in the parameter named by lc.EncodedParm. It selects
		/// lc.DecodedField from lc.EncodedTable where lc.EncodedField equals that code, first in
		/// m_LanguageID and then in language 1. GENERIC_MATERIAL is selected instead when the
		/// generic flag is set and lc.IsGeneric is true. The result is "" when the code is empty or
		/// not numeric, or when BoolParmValue(sParm) is true.
		/// </summary>
		private string GetTranslatedParm(string sParm, ref typeLangControl lc)
		{	
			string szText = "";
			string szQuery = "";
			try
			{
				//Get Text
				if (GetParmValue(lc.EncodedParm) == "")
				{
					szText = "";
				}
				else if (!IsNumericLiteral(GetParmValue(lc.EncodedParm)))
				{
					szText = "";
				}
				else if (!BoolParmValue(sParm))
				{
					// The query is built only when the linked custom-flag parameter is off.
					szQuery = "SELECT ";
					if (!BoolGenericParmValue(sParm))
					{
						szQuery += lc.DecodedField;
					}
					else
					{
						if (lc.IsGeneric)
						{
							szQuery += "GENERIC_MATERIAL";
						}
						else
						{
							szQuery += lc.DecodedField;
						}
					}
					szQuery += " from ";
					szQuery += lc.EncodedTable;
					szQuery += " WHERE ";
					szQuery += lc.EncodedField;
					szQuery += " = ";
					// The code goes into the WHERE clause unquoted; the IsNumericLiteral check
					// above ensures it is a decimal literal.
					szQuery += GetParmValue(lc.EncodedParm);
					szQuery += " and LANGUAGE_ID = ";
					szQuery += m_LanguageID;
					szQuery += ";";

					System.Data.Common.DbCommand sel = m_mnssconn.CreateCommand();
					sel.CommandText = szQuery;
					IDataReader dreader = sel.ExecuteReader();
					// If several rows match, the last one read wins.
					while (dreader.Read())
					{
						szText = dreader.GetValue(0).ToString();
					}
					if (!dreader.IsClosed)
					{
						dreader.Close();
					}
					sel.Dispose();
				}
			
				//Switch language to english if there 
				//is no translation for the language in the 
				//valve.cmt
				if (szText == "")
				{
					//Get Text
					if (GetParmValue(lc.EncodedParm) == "")
					{
						szText = "";
					}
					else if (!IsNumericLiteral(GetParmValue(lc.EncodedParm)))
					{
						szText = "";
					}
					else if (!BoolParmValue(sParm))
					{
						szQuery = "SELECT ";
						if (!BoolGenericParmValue(sParm))
						{
							szQuery += lc.DecodedField;
						}
						else
						{
							if (lc.IsGeneric)
							{
								szQuery += "GENERIC_MATERIAL";
							}
							else
							{
								szQuery += lc.DecodedField;
							}
						}
						szQuery += " from ";
						szQuery += lc.EncodedTable;
						szQuery += " WHERE ";
						szQuery += lc.EncodedField;
						szQuery += " = ";
						szQuery += GetParmValue(lc.EncodedParm);
						szQuery += " and LANGUAGE_ID = 1";
						szQuery += ";";

						System.Data.Common.DbCommand sel = m_mnssconn.CreateCommand();
						sel.CommandText = szQuery;
						IDataReader dreader = sel.ExecuteReader();
						while (dreader.Read())
						{
							szText = dreader.GetValue(0).ToString();
						}
						if (!dreader.IsClosed)
						{
							dreader.Close();
						}
						sel.Dispose();
					}
				}
			}
			catch (System.Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "GetTranslatedParm", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "GetTranslatedParm", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					// Exit code 7 is shared by the handlers in this file that end the process.
					System.Environment.Exit(7);
				}
			}
			return szText;
		}
		/// <summary>
		/// PARM_LANGUAGE_L maps sParam to another parameter's name in CUSTOMBOOLPARMNAME. The
		/// result is true only when that parameter's value is "-1" or "True". If there is no row or
		/// the name is empty, the result is false.
		/// </summary>
		public bool BoolParmValue(string sParam)
		{
			string szBoolKey = "";
			string szQuery = "";
			try
			{
				szQuery = "SELECT CUSTOMBOOLPARMNAME FROM PARM_LANGUAGE_L WHERE PARMNAME = '" + SqlQuote(sParam) + "'";
				System.Data.Common.DbCommand sel = m_mnssconn.CreateCommand();
				sel.CommandText = szQuery;
				IDataReader dreader = sel.ExecuteReader();
				while (dreader.Read())
				{
					szBoolKey = dreader.GetValue(0).ToString();
				}
				if (!dreader.IsClosed)
				{
					dreader.Close();
				}
				sel.Dispose();
			}
			catch (System.Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "BoolParmValue", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "BoolParmValue", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			if (szBoolKey == "")
			{
				return false;
			}
			else if (GetParmValue(szBoolKey) == "-1") return true;
			else if (GetParmValue(szBoolKey) == "True") return true;
			else return false;
		}

		/// <summary>
		/// Same lookup as BoolParmValue, but it reads GENERICBOOLPARMNAME, the flag that picks
		/// GENERIC_MATERIAL during translation.
		/// </summary>
		public bool BoolGenericParmValue(string sParam)
		{
			string szBoolKey = "";
			string szQuery = "SELECT GENERICBOOLPARMNAME FROM PARM_LANGUAGE_L WHERE PARMNAME = '" + SqlQuote(sParam) + "'";
			try
			{
				System.Data.Common.DbCommand sel = m_mnssconn.CreateCommand();
				sel.CommandText = szQuery;
				IDataReader dreader = sel.ExecuteReader();
				while (dreader.Read())
				{
					szBoolKey = dreader.GetValue(0).ToString();
				}
				if (!dreader.IsClosed)
				{
					dreader.Close();
				}
				sel.Dispose();
			}
			catch (System.Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "BoolGenericParmValue", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "BoolGenericParmValue", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			if (szBoolKey == "")
			{
				return false;
			}
			else if (GetParmValue(szBoolKey) == "-1") return true;
			else if (GetParmValue(szBoolKey) == "True") return true;
			else return false;
			
		}
		
		/// <summary>
		/// For a Shutoff application, the rated Cv always uses the base parameter even when a
		/// custom value exists. Otherwise a non-empty custom value wins, with a "**" prefix when
		/// bFactory is set.
		/// </summary>
		public string GetParmValue(string parmname, string custparmname, bool bFactory)
		{
			string szValue = "";
			if ((GetParmValue("ServiceData.sApplicationType") == "Shutoff") && (parmname == "Parameters.Sizing.ValveActuator.ValveSelection.fRatedCv"))
			{
				szValue += GetParmValue(parmname);
			}
			else if ((parmname != custparmname) && (GetParmValue(custparmname) != ""))
			{
				if (bFactory == true)
				{
					szValue = "**";
				}
				szValue += GetParmValue(custparmname);
			}
			else
			{
				szValue += GetParmValue(parmname);
			}
			return szValue;
		}

		/// <summary>
		/// A non-empty custom value is returned as it is, with no lookup. Otherwise the base
		/// material text is mapped to GENERIC_MATERIAL in MATERIAL_LNG for iLanguageID. This method
		/// has no try/catch, so database errors reach the caller.
		/// </summary>
		public string GetGenaricMatl(string parmname, string custparmname, long iLanguageID)
		{
			string szValue = "";
			if ((parmname != custparmname) && (GetParmValue(custparmname) != ""))
			{
				szValue += GetParmValue(custparmname);
			}
			else
			{
				szValue = GetParmValue(parmname);
				string szQuery = "SELECT GENERIC_MATERIAL FROM MATERIAL_LNG WHERE MATERIAL='" + SqlQuote(szValue) + "'"  + " AND Language_ID=" + iLanguageID;
				System.Data.Common.DbCommand sel = m_mnssconn.CreateCommand();
				sel.CommandText = szQuery;
				IDataReader dreader = sel.ExecuteReader();
				while (dreader.Read())
				{
					szValue = dreader.GetValue(dreader.GetOrdinal("GENERIC_MATERIAL")).ToString(); 
				}
				dreader.Close();
				sel.Dispose();
				// Falls back to the base material text when no row matched or the matched column
				// was empty.
				if (szValue == "")
				{
					szValue = GetParmValue(parmname);
				}
			}
			return szValue;
		}

		/// <summary>
		/// m_CONFIG counterpart of GetParmRevValuef; an unknown name returns 0.
		/// </summary>
		public double GetParmValuef(string parmname)
		{
			if (m_CONFIG.ContainsKey(parmname))
			{
				typeCONFIG cor = (typeCONFIG)m_CONFIG[parmname];
				if  ((cor.paramvalue != cor.deci1.ToString()) && (cor.paramvalue != "") && (cor.paramvalue != ".") && (cor.paramvalue != ","))
				{
					return Convert.ToDouble(cor.paramvalue);
				}
				else
				{
					return cor.deci1;
				}
			}
			else
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Returns userrev as text. Revision 0 and unknown names both give "".
		/// </summary>
		public string GetParmRev(string parmname)
		{
			if (m_CONFIG.ContainsKey(parmname))
			{
				typeCONFIG cor = (typeCONFIG)m_CONFIG[parmname];
				if (cor.userrev != 0)
				{
					return cor.userrev.ToString();
				}
				else
				{
					return "";
				}
			}
			else
			{
				return "";
			}
		}
				
		/// <summary>
		/// The custom parameter's revision is used whenever the custom parameter has a value;
		/// otherwise the base one is used.
		/// </summary>
		public string GetParmRev(string parmname, string custparmname)
		{
			if (GetParmValue(custparmname) != "")
			{
				return GetParmRev(custparmname);
			}
			else
			{
				return GetParmRev(parmname);
			}
		}
		/// <summary>
		/// Returns the highest revision among the named parameters, or "" when all are 0 or
		/// unknown. Example: revisions "2" and "" give "2". Values are converted with ToInt16, so a
		/// revision above 32767 throws and goes to the handler.
		/// </summary>
		public string GetParmRevHigh(ArrayList s)
		{
			long high_rev = 0;
			long rev = 0;
			try
			{
				for (int i = 0; i < s.Count; i++)
				{
					if (GetParmRev((string)s[i]) != "")
					{
						rev = Convert.ToInt16(GetParmRev((string)s[i]));
					}
					else
					{
						rev = 0;
					}
					if (rev > high_rev)
					{
						high_rev = rev;
					}
				}
			}
			catch (System.Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "GetParmRevHigh", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "GetParmRevHigh", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
			if (high_rev != 0)
			{
				return high_rev.ToString();
			}
			else
			{
				return "";
			}
		}
		#endregion

		#region EXCEPTIONS
		/// <summary>
		/// Records an exception entry only when the flag parameter is exactly "-1"; unlike
		/// BoolParmValue, "True" does not count. It fills pex with the option and the text of
		/// sparm, then adds it to m_ExceptionArray.
		/// </summary>
		private void CheckCustom(string sboolparm, string sparm, string soption, ref typeException pex)
		{
			try
			{
				if (GetParmValue(sboolparm) == "-1") 
				{
					pex.szOption = soption;
					pex.szException = GetParmValue(sparm);
					m_ExceptionArray.Add(pex);
				}
			}
			catch (System.Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "CheckCustom", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "CheckCustom", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
		}
		#endregion
	
		#region Common Functions
		public void ResetPaintNoteMap()
		{
			m_PaintNoteMap.Clear();
		}
		/// <summary>
		/// Replaces translatable m_CONFIG values with their translations. An empty translation is
		/// not written back, so the original value stays.
		/// </summary>
		private void ApplyParmTranslations()
		{
			try
			{
				//Update class maps with translations
				SortedList trans = new SortedList();
				// Changes are gathered in trans and applied in a second loop, because changing
				// m_CONFIG while enumerating it would invalidate the enumerator.
				foreach (DictionaryEntry de in m_CONFIG)
				{
					string sParm = de.Key.ToString();
					typeCONFIG cor = (typeCONFIG)de.Value;
					if (m_LangControlMap.ContainsKey(sParm) && (cor.paramvalue != ""))
					{
						typeLangControl theLC = (typeLangControl)(m_LangControlMap[sParm]);
						cor.paramvalue = GetTranslatedParm(sParm, ref theLC);
						if (cor.paramvalue.Length > 0)
						{
							trans.Add(sParm, cor);
						}
					}
				}
				foreach (DictionaryEntry de in trans)
				{
					string key = de.Key.ToString();
					typeCONFIG val = (typeCONFIG)de.Value;
					// Remove comes before Add because Add throws when the key already exists.
					m_CONFIG.Remove(key);
					m_CONFIG.Add(key, val);
				}
			}
			catch (System.Exception e)
			{
				if (iAppMode == 0)
				{
					ExceptionHandler.HandleException(iAppMode, e, "ApplyParmTranslations", "QSRC");
				}
				else
				{
					ExceptionHandler.WriteLog(e.Message, "ApplyParmTranslations", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					System.Environment.Exit(7);
				}
			}
		}
        #endregion
        /// <summary>
        /// Returns the Parameters.sNACEStandard text only when the material group code is one of
        /// the ten listed values; any other code gives "".
        /// </summary>
        public string GetNaceCompliance()
        {
            string sNaceText = "";

            try
            {
                string sNACEIndicator = GetParmValue("Parameters.Configuration.Valve.ConstructionDetails.iMaterialGroup");

                if ((sNACEIndicator == "2") || (sNACEIndicator == "4") || (sNACEIndicator == "17") || (sNACEIndicator == "18") || (sNACEIndicator == "19") || (sNACEIndicator == "20")
                    || (sNACEIndicator == "25") || (sNACEIndicator == "26") || (sNACEIndicator == "27") || (sNACEIndicator == "28"))
                {
                    sNaceText = GetParmValue("Parameters.sNACEStandard");
                }
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "GetNaceCompliance", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "GetNaceCompliance", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            return sNaceText;
        }
	}
		#endregion
}
