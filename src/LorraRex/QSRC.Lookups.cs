/*
 * Reads lookup and reference data for QSRC over two connections. m_mnssconn, used through
 * DbCommand, serves units, sampling-plan translations, language control, quality plans and curve
 * fits. m_vnxconn, used through OleDbCommand, serves ITP, revision and factory-note data tied to a
 * quote or line. Most methods build their SQL by string concatenation, run one reader, copy
 * columns into a return value or a shared member (m_ITPHeaders, m_Last5Revs, m_LangControlMap,
 * m_CurrentComponentPrices), then close the reader and dispose the command. Every method uses the
 * same failure path: with iAppMode 0 the exception goes to ExceptionHandler.HandleException and
 * the method carries on with what it had built, otherwise the message is logged and the process
 * exits with code 7. Quality-plan queries depend on m_LanguageID and on the factory id from
 * GetParmValue, and the component loaders depend on m_currentline.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Collections;
using System.Data.SqlClient;
namespace LorraRex
{
    public partial class QSRC : Component
    {
        #region units
        /// <summary>
        /// Maps a unit code to the UNITS4 value of the UOM_S row whose UNITS1 equals it. If no row
        /// matches, or the matched UNITS4 is null or empty (ToString of DBNull gives ""), the input
        /// comes back unchanged. A null input that finds no row returns null.
        /// </summary>
        public string GetGaugeUnit(string sAbsulteUnit)
        {
            string sGageunit;
            string szUnit;
            string newUnit;

            // Starting from the input is what lets a lookup with no rows fall through to returning
            // that same code.
            newUnit = sAbsulteUnit;
            try
            {
                szUnit = "SELECT UNITS2, UNITS3, UNITS4 ";
                szUnit += " FROM UOM_S ";
                szUnit += " WHERE UNITS1 = '";
                // Single quotes are doubled so the value stays inside the SQL literal, e.g. x'y is
                // sent as 'x''y'. A null input is sent as an empty string.
                szUnit += (sAbsulteUnit ?? "").Replace("'", "''");
                szUnit += "'";
                DbCommand c = m_mnssconn.CreateCommand();
                c.CommandText = szUnit;
                IDataReader drUnit = c.ExecuteReader();
                // Every matching row overwrites newUnit, so when UNITS1 is duplicated the last row
                // read wins.
                while (drUnit.Read())
                {
                    sGageunit = drUnit.GetValue(drUnit.GetOrdinal("UNITS4")).ToString();

                    newUnit = sGageunit;

                }
                drUnit.Close();
                c.Dispose();
            }
            catch (Exception e)
            {
                // In mode 0 the error is handed to HandleException and execution continues, so the
                // method still returns the input or a value read before the failure. In any other
                // mode the message is logged and the process ends with exit code 7, the same path
                // every method in this class takes.
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "GetGaugeUnit", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "GetGaugeUnit", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            // An empty newUnit can only come from an empty UNITS4, because newUnit starts as the
            // input. That case falls back to the original code.
            if (newUnit != "")
            {
                return newUnit;

            }
            else
            {
                return sAbsulteUnit;
            }
        }
        #endregion
        #region ITP
        /// <summary>
        /// Fills ITPOption with the warehouse settings of one ITP option. When no row matches, the
        /// reset fields below stay empty, so the caller never sees values left over from a
        /// previous option.
        /// </summary>
        public void GetITPValues(ref QSRC.typeITPOptions ITPOption, int iOptionId, int iITPId)
        {
            try
            {
                string szIitpOptionWH;
                // Both ids come from int arguments and are appended without quotes. Only one row
                // per ITP and option is expected.
                szIitpOptionWH = "SELECT ITP_OPTION_ID, ITP_TO_DOCUMENT, ITP_TO_RECORD, ITP_PERCENTAGE,";
                szIitpOptionWH += "ITP_ORG1_WH, ITP_ORG2_WH,ITP_ORG3_WH , ACCEPT_CRITERIA,REVISION\t,SAMPLING_PLAN , ITP_PROCEDURE FROM QUOTE_ITP_OPTIONWH WHERE ITP_ID = ";
                szIitpOptionWH += iITPId.ToString();
                szIitpOptionWH += " AND ITP_OPTION_ID = " + iOptionId.ToString();
                // ITP option data comes over the OleDb connection m_vnxconn rather than
                // m_mnssconn.
                OleDbCommand ojbitp = new OleDbCommand(szIitpOptionWH, m_vnxconn);
                OleDbDataReader dritpWH = ojbitp.ExecuteReader();

                // The fields are cleared only after ExecuteReader has succeeded. If the query
                // itself throws, ITPOption keeps whatever the caller passed in.
                ITPOption.sDoc = "";
                ITPOption.sRec = "";
                ITPOption.dPercent = "";
                ITPOption.sORG1WH = "";
                ITPOption.sORG2WH = "";
                ITPOption.sORG3WH = "";
                ITPOption.sCritria = "";
                ITPOption.sRev = "";
                ITPOption.sSamplePlan = "";
                ITPOption.sIProcedure = "";

                while (dritpWH.Read())
                {
                    ITPOption.sDoc = dritpWH.GetValue(dritpWH.GetOrdinal("ITP_TO_DOCUMENT")).ToString();
                    ITPOption.sRec = dritpWH.GetValue(dritpWH.GetOrdinal("ITP_TO_RECORD")).ToString();
                    ITPOption.dPercent = dritpWH.GetValue(dritpWH.GetOrdinal("ITP_PERCENTAGE")).ToString();
                    ITPOption.sORG1WH = dritpWH.GetValue(dritpWH.GetOrdinal("ITP_ORG1_WH")).ToString();
                    ITPOption.sORG2WH = dritpWH.GetValue(dritpWH.GetOrdinal("ITP_ORG2_WH")).ToString();
                    ITPOption.sORG3WH = dritpWH.GetValue(dritpWH.GetOrdinal("ITP_ORG3_WH")).ToString();
                    // Outside factory mode the acceptance criteria are copied as they are. The
                    // else branch further down only reassigns the same column when it is
                    // non-empty.
                    if (m_bFactory == false)
                    {
                        ITPOption.sCritria = dritpWH.GetValue(dritpWH.GetOrdinal("ACCEPT_CRITERIA")).ToString();
                    }
                    ITPOption.sRev = dritpWH.GetValue(dritpWH.GetOrdinal("REVISION")).ToString();
                    ITPOption.sSamplePlan = dritpWH.GetValue(dritpWH.GetOrdinal("SAMPLING_PLAN")).ToString();
                    ITPOption.sIProcedure = dritpWH.GetValue(dritpWH.GetOrdinal("ITP_PROCEDURE")).ToString();
                    // In factory mode sCritria joins the procedure and the criteria. Procedure P1
                    // with criteria C2 gives "P1[C2]". A procedure of "None", "-" or empty with
                    // criteria C2 gives "[C2]". Empty criteria leave the procedure text alone.
                    if (m_bFactory == true)
                    {
                        if (dritpWH.GetValue(dritpWH.GetOrdinal("ITP_PROCEDURE")).ToString() != "" && dritpWH.GetValue(dritpWH.GetOrdinal("ITP_PROCEDURE")).ToString() != "None" && dritpWH.GetValue(dritpWH.GetOrdinal("ITP_PROCEDURE")).ToString() != "-")
                        {
                            ITPOption.sCritria = dritpWH.GetValue(dritpWH.GetOrdinal("ITP_PROCEDURE")).ToString();
                        }
                        if (dritpWH.GetValue(dritpWH.GetOrdinal("ACCEPT_CRITERIA")).ToString() != "")
                        {
                            ITPOption.sCritria = ITPOption.sCritria + "[" + dritpWH.GetValue(dritpWH.GetOrdinal("ACCEPT_CRITERIA")).ToString() + "]";
                        }

                    }
                    else
                    {
                        if (dritpWH.GetValue(dritpWH.GetOrdinal("ACCEPT_CRITERIA")).ToString() != "")
                        {
                            ITPOption.sCritria = dritpWH.GetValue(dritpWH.GetOrdinal("ACCEPT_CRITERIA")).ToString();
                        }

                    }

                }
                if (!dritpWH.IsClosed) dritpWH.Close();
                ojbitp.Dispose();
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "GetITPValues", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "GetITPValues", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
        }
        /// <summary>
        /// Translates a sampling-plan text into language iLanguageID in two steps. It finds the
        /// text's ITP_SAMPLING_ID through its language-1 row, then reads the row with that id in
        /// the requested language. Null or empty input returns "" without running a query.
        /// </summary>
        public string getTrans_SamplePlan(string sValue, Int64 iLanguageID)
        {
            string sGauge = "";
            try
            {
                string szUnit;
                sGauge = "";
                if (sValue == "" || sValue == null)
                {
                    return "";
                }
                // iLanguageID is numeric and appended unquoted, so only sValue needs its quotes
                // doubled.
                szUnit = "SELECT ITP_SAMPLING FROM ITP_SAMPLING_PLAN_LNG WHERE LANGUAGE_ID =  " + iLanguageID + " AND ";
                // The text is matched against language 1 only. A value already held in another
                // language finds no id and is returned unchanged through the fallback below.
                szUnit += "ITP_SAMPLING_ID = (SELECT ITP_SAMPLING_ID FROM ITP_SAMPLING_PLAN_LNG WHERE ITP_SAMPLING = '" + sValue.ToString().Replace("'", "''") + "' AND LANGUAGE_ID = 1 )";

                DbCommand c = m_mnssconn.CreateCommand();

                c.CommandText = szUnit;
                IDataReader drUnit = c.ExecuteReader();

                while (drUnit.Read())
                {
                    sGauge = drUnit.GetValue(drUnit.GetOrdinal("ITP_SAMPLING")).ToString();

                }
                if (!drUnit.IsClosed) drUnit.Close();
                c.Dispose();
                // An empty result, from no row or from a null or empty translation, falls back to
                // the original text. After an exception in mode 0 this step is skipped and "" is
                // returned.
                if (sGauge == "")
                {
                    sGauge = sValue;
                }
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "getTrans_SamplePlan", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "getTrans_SamplePlan", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            return sGauge;
        }
        /// <summary>
        /// Get ITP Options
        /// </summary>
        /// <param name="iITPId"></param>
        /// <returns>Comma separated ITP option ids</returns>
        public string getITPOptions(int iITPId)
        {
            string sItp = "";
            try
            {

                string szIitpOptions;
                sItp = "";
                szIitpOptions = "SELECT ITP_OPTION_ID FROM QUOTE_ITP_DETAIL WHERE ITP_ID = ";
                // The ids come back ascending by ITP_OPTION_ID, e.g. rows 12, 3 and 7 give
                // "3,7,12".
                szIitpOptions = szIitpOptions + iITPId.ToString() + " ORDER BY ITP_OPTION_ID ";
                OleDbCommand ojbitp;
                ojbitp = new OleDbCommand(szIitpOptions, m_vnxconn);
                OleDbDataReader dritpOptions = ojbitp.ExecuteReader();
                while (dritpOptions.Read())
                {
                    sItp += dritpOptions.GetValue(dritpOptions.GetOrdinal("ITP_OPTION_ID")).ToString();
                    sItp += ",";
                }
                // Each id is followed by a comma, so the last character is cut off. With no rows
                // the string stays empty and the Substring call is skipped.
                if (sItp.Length > 0) sItp = sItp.Substring(0, (sItp.Length - 1));
                if (dritpOptions.IsClosed == false) dritpOptions.Close();
                ojbitp.Dispose();
            }
            catch (Exception e)
            {
                // If reading fails partway in mode 0, the partial list is returned, possibly still
                // ending in a comma.
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "getITPOptions", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "getITPOptions", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            return sItp;
        }
        /// <summary>
        /// Copies the QUOTE_ITP_HEADER row for iITP_ID into the shared m_ITPHeaders. The fields are
        /// not cleared first, so when no row matches, the values of the previously loaded ITP stay
        /// in place.
        /// </summary>
        public void LoadITPHeadersInfo(int iITP_ID)
        {
            OleDbDataReader dr = null;
            try
            {
                string szOleDbCommand;

                szOleDbCommand = "SELECT ITP_ID,ITP_TYPE_ID,ITP_DESIGNATION, ITP_TITLE,ITP_ORG1_NAME,";
                szOleDbCommand += "ITP_ORG2_NAME,ITP_ORG3_NAME,ITP_ORG1_CONTACT,ITP_ORG2_CONTACT,ITP_ORG3_CONTACT,";
                szOleDbCommand += "ITP_ORG1_SCHEDULE,ITP_ORG2_SCHEDULE,ITP_ORG3_SCHEDULE,ITP_COMMENT,ITP_PARTIAL_INSPECT,ITP_PERCENT_INSPECT, ";
                szOleDbCommand += "ITP_FINAL_INSPECT,ITP_RELEASE_NOTE, ITP_REVISION ";
                szOleDbCommand += "FROM QUOTE_ITP_HEADER WHERE ITP_ID = ";
                szOleDbCommand = szOleDbCommand + iITP_ID;
                OleDbCommand ojb = new OleDbCommand(szOleDbCommand, m_vnxconn);
                dr = ojb.ExecuteReader();


                while (dr.Read())
                {
                    // Int16.Parse throws on empty, null or non-numeric text and on values outside
                    // -32768..32767. Control then jumps to the catch block and leaves m_ITPHeaders
                    // partly updated.
                    m_ITPHeaders.nITP_ID = Int16.Parse(dr.GetValue(dr.GetOrdinal("ITP_ID")).ToString());
                    m_ITPHeaders.nITP_TYPE_ID = Int16.Parse(dr.GetValue(dr.GetOrdinal("ITP_TYPE_ID")).ToString());
                    m_ITPHeaders.sIDesignation = dr.GetValue(dr.GetOrdinal("ITP_DESIGNATION")).ToString();
                    m_ITPHeaders.sITitle = dr.GetValue(dr.GetOrdinal("ITP_TITLE")).ToString();
                    m_ITPHeaders.sORG1name = dr.GetValue(dr.GetOrdinal("ITP_ORG1_NAME")).ToString();
                    m_ITPHeaders.sORG2name = dr.GetValue(dr.GetOrdinal("ITP_ORG2_NAME")).ToString();
                    m_ITPHeaders.sORG3name = dr.GetValue(dr.GetOrdinal("ITP_ORG3_NAME")).ToString();
                    m_ITPHeaders.sORG1Contact = dr.GetValue(dr.GetOrdinal("ITP_ORG1_CONTACT")).ToString();
                    m_ITPHeaders.sORG2Contact = dr.GetValue(dr.GetOrdinal("ITP_ORG2_CONTACT")).ToString();
                    m_ITPHeaders.sORG3Contact = dr.GetValue(dr.GetOrdinal("ITP_ORG3_CONTACT")).ToString();
                    m_ITPHeaders.sORG1Schedule = dr.GetValue(dr.GetOrdinal("ITP_ORG1_SCHEDULE")).ToString();
                    m_ITPHeaders.sORG2Schedule = dr.GetValue(dr.GetOrdinal("ITP_ORG2_SCHEDULE")).ToString();
                    m_ITPHeaders.sORG3Schedule = dr.GetValue(dr.GetOrdinal("ITP_ORG3_SCHEDULE")).ToString();
                    m_ITPHeaders.sComment = dr.GetValue(dr.GetOrdinal("ITP_COMMENT")).ToString();
                    m_ITPHeaders.sPartialInsp = dr.GetValue(dr.GetOrdinal("ITP_PARTIAL_INSPECT")).ToString();
                    m_ITPHeaders.sPercentInsp = dr.GetValue(dr.GetOrdinal("ITP_PERCENT_INSPECT")).ToString();
                    // The column-to-field pairing here does not follow the names one to one.
                    // ITP_FINAL_INSPECT goes into sInsp_RealeaseNotes and ITP_RELEASE_NOTE into
                    // sRealeaseNotes_Packing.
                    m_ITPHeaders.sInsp_RealeaseNotes = dr.GetValue(dr.GetOrdinal("ITP_FINAL_INSPECT")).ToString();
                    m_ITPHeaders.sRealeaseNotes_Packing = dr.GetValue(dr.GetOrdinal("ITP_RELEASE_NOTE")).ToString();
                    m_ITPHeaders.sRev = dr.GetValue(dr.GetOrdinal("ITP_Revision")).ToString();


                }
                if (dr.IsClosed == false) dr.Close();
                ojb.Dispose();
            }
            catch (Exception e)
            {

                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "LoadITPHeadersInfo", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "LoadITPHeadersInfo", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            finally
            {
                // The finally block closes the reader on every path, including after an exception,
                // when the close in the try block was skipped.
                if (dr != null) dr.Close();
            }
        }
        #endregion
        #region Load Rev History
        /// <summary>
        /// Refills m_Last5Revs with every revision header of one order line, highest REVISION
        /// first. szline is appended unquoted, so it must be text the SQL accepts as a LINE value,
        /// such as a number.
        /// </summary>
        private void LoadLast5Revs(string szline)
        {
            string szOleDbCommand;
            OleDbCommand ojb;
            OleDbDataReader dr1;
            typeRevision szRev = default(typeRevision);


            try
            {
                szOleDbCommand = "Select CO_LINE_REV_HEADER.REVISION, CO_LINE_REV_HEADER.REV_INDEX, CO_LINE_REV_HEADER.REV_INDEX_DATE, CO_LINE_REV_HEADER.REV_DATE, CO_LINE_REV_HEADER.REV_USER, CO_LINE_REV_HEADER.REV_DESC ";
                szOleDbCommand += "from CO_LINE_REV_HEADER ";
                szOleDbCommand += "where CO_LINE_REV_HEADER.LINE = ";
                szOleDbCommand += szline;
                szOleDbCommand += " ORDER BY CO_LINE_REV_HEADER.REVISION DESC;";
                ojb = new OleDbCommand(szOleDbCommand, m_vnxconn);
                dr1 = ojb.ExecuteReader();
                // The list is cleared only after ExecuteReader returns. A failing query therefore
                // leaves the previous line's revisions in place.
                m_Last5Revs.Clear();
                while (dr1.Read())
                {
                    // Convert.ToInt16 throws on empty or out-of-range REVISION text. That stops
                    // the loop and keeps only the rows added so far.
                    szRev.nRevision = Convert.ToInt16(dr1.GetValue(dr1.GetOrdinal("REVISION")).ToString());
                    szRev.szUserRevision = dr1.GetValue(dr1.GetOrdinal("REV_INDEX")).ToString();
                    szRev.szUserRevisionDate = dr1.GetValue(dr1.GetOrdinal("REV_INDEX_DATE")).ToString();
                    if (szRev.szUserRevisionDate != "" && szRev.szUserRevisionDate.Length > 0)
                    {
                        // Only the text before the first space is kept, dropping a trailing time
                        // part such as " 00:00:00".
                        szRev.szUserRevisionDate = szRev.szUserRevisionDate.Substring(0, szRev.szUserRevisionDate.IndexOf(' '));
                    }
                    szRev.szRevDate = dr1.GetValue(dr1.GetOrdinal("REV_DATE")).ToString();
                    szRev.szRevUser = dr1.GetValue(dr1.GetOrdinal("REV_USER")).ToString();
                    szRev.szRevDesc = dr1.GetValue(dr1.GetOrdinal("REV_DESC")).ToString();
                    // szRev is reused across rows and these columns are not read here, so they are
                    // blanked on every row.
                    szRev.szPropertyName = "";
                    szRev.szOldValue = "";
                    szRev.szNewValue = "";
                    m_Last5Revs.Add(szRev);
                }
                if (dr1.IsClosed == false) dr1.Close();
                ojb.Dispose();
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "LoadLast5Revs", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "LoadLast5Revs", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
        }


        #endregion
        #region Language
        /// <summary>
        /// Rebuilds m_LangControlMap from PARM_LANGUAGE_L. Each PARMNAME is a key whose value holds
        /// the encoded parameter name, encoded table and field, decoded field and a generic flag.
        /// </summary>
        public void LoadLanguageControl()
        {
            try
            {
                // The map is cleared before the query runs, so a failure leaves it empty or partly
                // filled rather than holding the old entries.
                m_LangControlMap.Clear();
                string szLangCommand = "SELECT PARMNAME,ENCODEDPARMNAME,ENCODEDTABLE,ENCODEDFIELD,DECODEDFIELD,USEGENERICBOOL from PARM_LANGUAGE_L ORDER BY PARMNAME;";
                string parmname = "";
                DbCommand c = m_mnssconn.CreateCommand();

                c.CommandText = szLangCommand;
                IDataReader drUnit = c.ExecuteReader();
                typeLangControl struclang;

                while (drUnit.Read())
                {
                    // Resetting to default gives each row a fresh value, so no field carries over
                    // from the previous row.
                    struclang = default(typeLangControl);
                    parmname = drUnit.GetValue(drUnit.GetOrdinal("PARMNAME")).ToString();
                    struclang.EncodedParm = drUnit.GetValue(drUnit.GetOrdinal("ENCODEDPARMNAME")).ToString();
                    struclang.EncodedTable = drUnit.GetValue(drUnit.GetOrdinal("ENCODEDTABLE")).ToString();
                    struclang.EncodedField = drUnit.GetValue(drUnit.GetOrdinal("ENCODEDFIELD")).ToString();
                    struclang.DecodedField = drUnit.GetValue(drUnit.GetOrdinal("DECODEDFIELD")).ToString();
                    // Convert.ToBoolean on a string accepts only "True" or "False", in any case
                    // and with surrounding spaces. Any other text, such as "1", throws and ends
                    // the load with the map partly filled.
                    struclang.IsGeneric = Convert.ToBoolean(drUnit.GetValue(drUnit.GetOrdinal("USEGENERICBOOL")).ToString());
                    m_LangControlMap.Add(parmname, struclang);
                }
                if (!drUnit.IsClosed) drUnit.Close();
                c.Dispose();
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "LoadLanguageControl", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "LoadLanguageControl", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
        }
        #endregion
        #region QP Functions
        /// <summary>
        /// Returns the quality-plan description in m_LanguageID. When CheckTranslation reports no
        /// translation it falls back to language 1, e.g. with m_LanguageID 4 and no language-4 row
        /// the query uses LANGUAGE_ID = 1. If neither row exists the result is "".
        /// </summary>
        public string GetQPDesc(Int64 qpid)
        {
            string sQPDesc = "";

            string szLang;
            try
            {
                szLang = m_LanguageID.ToString();
                if (CheckTranslation("QPLANS_LNG", "QUALITY_PLAN_ID", qpid.ToString(), m_LanguageID.ToString()) == false)
                {
                    szLang = "1";
                }
                string szOleDbCommand;

                szOleDbCommand = "SELECT QPLANS_LNG.DESCRIPTION ";
                szOleDbCommand += "FROM QPLANS_LNG ";
                szOleDbCommand += "WHERE QPLANS_LNG.QUALITY_PLAN_ID = ";
                szOleDbCommand += qpid.ToString();
                szOleDbCommand += " and QPLANS_LNG.LANGUAGE_ID = ";
                szOleDbCommand += szLang;
                szOleDbCommand += ";";
                DbCommand c = m_mnssconn.CreateCommand();

                c.CommandText = szOleDbCommand;
                IDataReader drGetting = c.ExecuteReader();

                // With several matching rows the last one read wins.
                while (drGetting.Read())
                {
                    sQPDesc = drGetting.GetValue(drGetting.GetOrdinal("DESCRIPTION")).ToString();
                }
                if (drGetting.IsClosed == false) drGetting.Close();
                c.Dispose();
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "GetQPDesc", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "GetQPDesc", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            return sQPDesc;
        }
        /// <summary>
        /// Returns FACTORY_PROCEDURE of a quality plan from QPLANS_LNG, or "" when no row matches.
        /// </summary>
        public string GetQPFactoryProcedure(Int64 qpid)
        {
            string szFactoryProcedure = "";
            try
            {
                CheckTranslation("QPLANS_LNG", "QUALITY_PLAN_ID", qpid.ToString(), m_LanguageID.ToString());
                string szOleDbCommand;

                // The query filters on m_LanguageID itself, so a plan with no row in that language
                // returns an empty string.
                szOleDbCommand = "SELECT QPLANS_LNG.FACTORY_PROCEDURE ";
                szOleDbCommand += "FROM QPLANS_LNG ";
                szOleDbCommand += "WHERE QPLANS_LNG.QUALITY_PLAN_ID = ";
                szOleDbCommand += qpid.ToString();
                szOleDbCommand += " and QPLANS_LNG.LANGUAGE_ID = ";
                szOleDbCommand += m_LanguageID.ToString();
                szOleDbCommand += ";";
                DbCommand c = m_mnssconn.CreateCommand();

                c.CommandText = szOleDbCommand;
                IDataReader drGetting = c.ExecuteReader();

                while (drGetting.Read())
                {
                    szFactoryProcedure = drGetting.GetValue(drGetting.GetOrdinal("FACTORY_PROCEDURE")).ToString();
                }
                if (drGetting.IsClosed == false) drGetting.Close();
                c.Dispose();
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "GetQPFactoryProcedure", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "GetQPFactoryProcedure", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            return szFactoryProcedure;
        }
        /// <summary>
        /// Returns the NOTE_TYPE name, in m_LanguageID, of the note type that FACTORY_QPLANS_L
        /// links to this plan for the current factory.
        /// </summary>
        public string GetQPCategory(Int64 qpid)
        {
            string sQPCat = "";
            try
            {
                string szOleDbCommand;

                szOleDbCommand = "SELECT NOTETYPE_LNG.NOTE_TYPE ";
                szOleDbCommand += "FROM NOTETYPE_LNG, FACTORY_QPLANS_L ";
                szOleDbCommand += "WHERE NOTETYPE_LNG.LANGUAGE_ID = ";
                szOleDbCommand += m_LanguageID.ToString();
                szOleDbCommand += " AND NOTETYPE_LNG.NOTE_TYPE_ID = FACTORY_QPLANS_L.NOTE_TYPE_ID ";
                szOleDbCommand += "AND FACTORY_QPLANS_L.FACTORY_ID = ";
                // The factory id from GetParmValue is appended unquoted, so the parameter must
                // hold numeric text. An empty value leaves "FACTORY_ID =  AND" in the SQL, the
                // command throws and the catch path runs.
                szOleDbCommand += GetParmValue("Parameters.Pricing.iFactory");
                szOleDbCommand += " AND FACTORY_QPLANS_L.QUALITY_PLAN_ID = ";
                szOleDbCommand += qpid.ToString();
                szOleDbCommand += ";";
                DbCommand c = m_mnssconn.CreateCommand();

                c.CommandText = szOleDbCommand;
                IDataReader drGetting = c.ExecuteReader();

                while (drGetting.Read())
                {
                    sQPCat = drGetting.GetValue(drGetting.GetOrdinal("NOTE_TYPE")).ToString();
                }
                if (drGetting.IsClosed == false) drGetting.Close();
                c.Dispose();
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "GetQPCategory", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "GetQPCategory", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            return sQPCat;
        }
        /// <summary>
        /// Reports STANDARD_PLAN from the factory's link to the plan. Because the query also joins
        /// QPLANS_LNG, a plan that has no row in m_LanguageID or is not linked to the factory
        /// reports false.
        /// </summary>
        bool IsQPStandard(Int64 qpid)
        {
            bool bQPStd = false;
            try
            {
                string szOleDbCommand;

                szOleDbCommand = "SELECT FACTORY_QPLANS_L.STANDARD_PLAN ";
                szOleDbCommand += "FROM QPLANS_LNG, FACTORY_QPLANS_L ";
                szOleDbCommand += "WHERE QPLANS_LNG.LANGUAGE_ID = ";
                szOleDbCommand += m_LanguageID.ToString();
                szOleDbCommand += " AND QPLANS_LNG.QUALITY_PLAN_ID = FACTORY_QPLANS_L.QUALITY_PLAN_ID ";
                szOleDbCommand += "AND FACTORY_QPLANS_L.FACTORY_ID = ";
                szOleDbCommand += GetParmValue("Parameters.Pricing.iFactory");
                szOleDbCommand += " AND FACTORY_QPLANS_L.QUALITY_PLAN_ID = ";
                szOleDbCommand += qpid.ToString();
                szOleDbCommand += ";";
                DbCommand c = m_mnssconn.CreateCommand();

                c.CommandText = szOleDbCommand;
                IDataReader drGetting = c.ExecuteReader();

                while (drGetting.Read())
                {
                    string sqps;
                    sqps = drGetting.GetValue(drGetting.GetOrdinal("STANDARD_PLAN")).ToString();
                    // Convert.ToBoolean gets the raw column value. A DBNull there throws
                    // InvalidCastException, and in mode 0 the method then returns false.
                    bQPStd = Convert.ToBoolean(drGetting.GetValue(drGetting.GetOrdinal("STANDARD_PLAN")));


                }
                if (drGetting.IsClosed == false) drGetting.Close();
                c.Dispose();
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "IsQPStandard", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "IsQPStandard", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            return bQPStd;
        }
        /// <summary>
        /// Returns the plan TITLE in m_LanguageID, found only through the link to the factory in
        /// Parameters.Pricing.iFactory. If there is no such link or no row in that language, the
        /// result is "".
        /// </summary>
        string GetQPTitle(Int64 qpid)
        {
            string sQPTitle = "";
            try
            {
                string szOleDbCommand;

                szOleDbCommand = "SELECT QPLANS_LNG.TITLE ";
                szOleDbCommand += "FROM QPLANS_LNG, FACTORY_QPLANS_L ";
                szOleDbCommand += "WHERE QPLANS_LNG.LANGUAGE_ID = ";
                szOleDbCommand += m_LanguageID.ToString();
                szOleDbCommand += " AND QPLANS_LNG.QUALITY_PLAN_ID = FACTORY_QPLANS_L.QUALITY_PLAN_ID ";
                szOleDbCommand += "AND FACTORY_QPLANS_L.FACTORY_ID = ";
                szOleDbCommand += GetParmValue("Parameters.Pricing.iFactory");
                szOleDbCommand += " AND FACTORY_QPLANS_L.QUALITY_PLAN_ID = ";
                szOleDbCommand += qpid.ToString();
                szOleDbCommand += ";";
                DbCommand c = m_mnssconn.CreateCommand();

                c.CommandText = szOleDbCommand;
                IDataReader drGetting = c.ExecuteReader();

                while (drGetting.Read())
                {
                    sQPTitle = drGetting.GetValue(drGetting.GetOrdinal("TITLE")).ToString();
                }
                if (drGetting.IsClosed == false) drGetting.Close();
                c.Dispose();
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "GetQPTitle", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "GetQPTitle", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            return sQPTitle;

        }
        #endregion
        #region Curves
        /// <summary>
        /// Evaluates a fifth-degree polynomial fitted for curve pCurveID at dblPctTravel and
        /// returns the result times 100. Each curve row holds two coefficient sets: LOW0..LOW5
        /// apply up to and including TRANSITIONPOINTTRAVEL, and HIGH0..HIGH5 apply beyond it.
        /// </summary>
        public double CalcPctCv(Int64 pCurveID, double dblPctTravel)
        {
            // Six is only the initial capacity. Each matching row appends its own set of six
            // coefficients.
            ArrayList pFitParm=new ArrayList(6);
            double dblPCT = 0;
            
            try
            {
                double dblPctTransPoint;
                string szCurve;
                szCurve = "SELECT * FROM CURVEFIT_S WHERE CV_CURVE_ID = ";
                szCurve += pCurveID.ToString();
                szCurve += ";";
                DbCommand cCurve = m_mnssconn.CreateCommand();

                cCurve.CommandText = szCurve;
                IDataReader dCurve = cCurve.ExecuteReader();

                while (dCurve.Read())
                {
                    dblPctTransPoint = Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("TRANSITIONPOINTTRAVEL")).ToString());
                    // Equality picks the low set, so travel 0.6 with a transition point of 0.6
                    // uses LOW0..LOW5.
                    if (dblPctTravel <= dblPctTransPoint)
                    {
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("LOW0")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("LOW1")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("LOW2")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("LOW3")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("LOW4")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("LOW5")).ToString()));
                    }
                    else
                    {
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("HIGH0")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("HIGH1")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("HIGH2")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("HIGH3")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("HIGH4")).ToString()));
                        pFitParm.Add(Convert.ToDouble(dCurve.GetValue(dCurve.GetOrdinal("HIGH5")).ToString()));
                    }
                }
                if (dCurve.IsClosed == false) dCurve.Close();
                cCurve.Dispose();
                //1. calc CV using polynomial Equation
                double dblPVal = 0;
                
                // With no curve row the sum stays 0 and the method returns 0. With more than one
                // row, only the first six entries, those of the first row read, enter the sum.
                if(pFitParm.Count >0)
                {
                    for (int sCount = 0; sCount < 6; sCount++)
                    {
                        
                        // Term k is coefficient k times travel raised to k. For example,
                        // coefficients 0, 0.5, 0, 0, 0, 0 with travel 0.4 give 0.2, which is
                        // returned as 20.
                        dblPVal += ((double)pFitParm[sCount] * Math.Pow(dblPctTravel, sCount));

                    }
                }
                    dblPCT = (dblPVal * 100);
            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "CalcPctCv", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "CalcPctCv", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            return dblPCT;
        }
        #endregion
        #region Components
        /// <summary>
        /// Calls exactly one loader, chosen by m_currentline.product. Codes "1", "2", "10" and "32"
        /// each have their own loader, and any other code, including empty or null, goes to
        /// LoadAccyItemComponentCharges. The product is read from m_currentline, not from szline,
        /// so m_currentline must be set for the same line first.
        /// </summary>
        public void LoadItemComponentCharges(string szline)
        {
            try
            {
                if (m_currentline.product == "1") LoadCvComponentCharges(szline);
                if (m_currentline.product == "2") LoadLvComponentCharges(szline);
                if (m_currentline.product == "10") LoadReguComponentCharges(szline);
                if (m_currentline.product == "32") LoadIxvavanComponentCharges(szline);
                if (m_currentline.product != "1" && m_currentline.product != "2" && m_currentline.product != "10" && m_currentline.product != "32") LoadAccyItemComponentCharges(szline);

            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "LoadItemComponentCharges", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "LoadItemComponentCharges", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
        }
        /// <summary>
        /// Appends one price entry to m_CurrentComponentPrices for each positively priced factory
        /// note attached to line szline, in REFERENCE order. Each entry uses sort 2 and category
        /// "Factory Notes".
        /// </summary>
        private void LoadItemFactoryNotePrices(string szline)
        {
            OleDbCommand ojbGen = null;
            OleDbDataReader drGetting = null;
            try
            {
                string szOleDbCommand;

                typeComponentPrice struse;
                struse = default(typeComponentPrice);
                // Sort keys start at nSort 2, nComponentSort 16 and nSubSort 0. nComponentSort and
                // nSubSort step by one only when an entry is actually added.
                struse.nSort = 2;
                struse.szCateogory = "Factory Notes";
                struse.szComponent = "Factory Notes Detail";
                struse.nComponentSort = 16;

                szOleDbCommand = "Select FACTORY_NOTES.REFERENCE, FACTORY_NOTES.TITLE, FACTORY_NOTES.DESCRIPTION, FACTORY_NOTES.LIST_PRICE ";
                szOleDbCommand += "From FACTORY_NOTES, CO_LINE_FN ";
                szOleDbCommand += "WHERE FACTORY_NOTES.FACTORY_NOTE_ID = CO_LINE_FN.FACTORY_NOTE_ID ";
                szOleDbCommand += "AND CO_LINE_FN.LINE_NO = ";
                szOleDbCommand += szline;
                szOleDbCommand += " ORDER BY FACTORY_NOTES.REFERENCE;";
                ojbGen = new OleDbCommand(szOleDbCommand, m_vnxconn);
                drGetting = ojbGen.ExecuteReader();
                struse.nSubSort = 0;
                string sReference;
                string sTitle;
                string sPrice;
                while (drGetting.Read())
                {
                    sReference = drGetting.GetValue(drGetting.GetOrdinal("REFERENCE")).ToString();
                    sTitle = drGetting.GetValue(drGetting.GetOrdinal("TITLE")).ToString();
                    sPrice = drGetting.GetValue(drGetting.GetOrdinal("LIST_PRICE")).ToString();
                    // A note without a list price is skipped like one priced at zero.
                    if (sPrice == "")
                        continue;

                    // The component text is the reference and the title joined by a dash, e.g. R1
                    // and Valve give "R1-Valve". This overwrites the placeholder set before the
                    // loop.
                    struse.szComponent = sReference;
                    struse.szComponent = struse.szComponent + "-";
                    struse.szComponent = struse.szComponent + sTitle;
                    struse.szSubComponentCharge = "";
                    struse.szListPrice = "";
                    struse.szCNPrice = sPrice;
                    // Every note uses the same discount parameter, and getNetPrice derives szNet
                    // from that discount and the price. The price goes into szCNPrice while
                    // szListPrice stays empty.
                    struse.szDiscount = GetParmValuef("Pricing.fFNDiscount").ToString();
                    struse.szNet = getNetPrice(struse.szCNPrice, struse.szDiscount).ToString();
                    // Only prices above zero are added. Prices 50, 0 and 30 give two entries:
                    // component sort 16 with sub sort 0, and 17 with sub sort 1. A non-numeric
                    // price throws, and the entries added before it remain in the list.
                    if (Convert.ToDouble(sPrice) > 0.0)
                    {
                        m_CurrentComponentPrices.Add(struse);
                        struse.nComponentSort = struse.nComponentSort + 1;
                        struse.nSubSort = struse.nSubSort + 1;
                    }
                }
                if (drGetting.IsClosed == false) drGetting.Close();
                ojbGen.Dispose();


            }
            catch (Exception e)
            {
                if (iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, e, "LoadItemFactoryNotePrices", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(e.Message, "LoadItemFactoryNotePrices", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
                    System.Environment.Exit(7);
                }
            }
            finally
            {
                // The finally block also runs after success, so the reader is closed and the
                // command disposed a second time there.
                if (drGetting != null) drGetting.Close();
                if (ojbGen != null) ojbGen.Dispose();
            }
        }
        #endregion
    }

}
