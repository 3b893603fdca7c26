/*
 * Loads one quote's line data from two OleDb connections into QSRC's shared fields: m_vnxconn
 * supplies the CO_LINE, CONFIG, revision and TRS tables, and m_mnssdbconn supplies country names
 * and error texts. LoadProjectItems fills m_CO_LINES first. LoadLine then selects a line into
 * m_currentline and runs a fixed chain of loaders, in which later steps read what earlier ones
 * stored, such as m_CONFIG, m_Last5Revs and m_currentline. Each catch block follows one pattern:
 * in iAppMode 0 the exception goes to ExceptionHandler.HandleException and the method returns,
 * otherwise the message is logged and the process exits with code 7.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
namespace LorraRex
{
    public partial class QSRC : System.ComponentModel.Component
    {
        /// <summary>
        /// Builds m_CO_LINES, the list that SetCurrentLine searches, from every CO_LINE row in
        /// INTE1 order, so it must run before SetCurrentLine or LoadLine.
        /// </summary>
        public void LoadProjectItems()
        {
            OleDbCommand cmd = new OleDbCommand("Select * from CO_LINE ORDER BY INTE1;", m_vnxconn);
            OleDbDataReader reader = null;
            try
            {
                // ExecuteReader comes before the Clear, so a query that throws leaves the old
                // m_CO_LINES contents in place, while a failure partway through the rows leaves
                // the list partly refilled.
                reader = cmd.ExecuteReader();
                m_CO_LINES.Clear();
                while (reader.Read())
                {
                    // newCOLine is declared without new, so every field must be assigned before
                    // the Add below can use it. A field added to typeCO_LINE needs a default here
                    // or the code will not compile. Text fields default to "" and curpprice to
                    // 0.0, which is what a NULL column leaves behind.
                    typeCO_LINE newCOLine;
                    newCOLine.lineno = "";
                    newCOLine.product = "";
                    newCOLine.description = "";
                    newCOLine.qty = "";
                    newCOLine.uom = "";
                    newCOLine.curpextprice = "";
                    newCOLine.char4 = "";
                    newCOLine.inte1 = "";
                    newCOLine.inte2 = "";
                    newCOLine.linestatus = "";
                    newCOLine.configversion = "";
                    newCOLine.sizeocxversion = "";
                    newCOLine.sizedbversion = "";
                    newCOLine.priceocxversion = "";
                    newCOLine.pricedbversion = "";
                    newCOLine.sizingnotes = "";
                    newCOLine.date2 = "";
                    newCOLine.configstatus = "";
                    newCOLine.GULI = "";
                    newCOLine.selectionnotes = "";
                    newCOLine.cust_notes = "";
                    newCOLine.tech_level = "";
                    newCOLine.curpprice = 0.0;
                    // Each column is read through ToString, which turns DBNull into "", so a NULL
                    // keeps the default. GetOrdinal throws for a column the table lacks, which
                    // abandons the whole load, so every column read outside the two inner try
                    // blocks is required.
                    if (reader.GetValue(reader.GetOrdinal("LINE_NO")).ToString() != "") { newCOLine.lineno = reader.GetValue(reader.GetOrdinal("LINE_NO")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("PRODUCT")).ToString() != "") { newCOLine.product = reader.GetValue(reader.GetOrdinal("PRODUCT")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("DESCRIPTION")).ToString() != "") { newCOLine.description = reader.GetValue(reader.GetOrdinal("DESCRIPTION")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("QTY")).ToString() != "") { newCOLine.qty = reader.GetValue(reader.GetOrdinal("QTY")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("U_M")).ToString() != "") { newCOLine.uom = reader.GetValue(reader.GetOrdinal("U_M")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("CURP_EXT_PRICE")).ToString() != "") { newCOLine.curpextprice = reader.GetValue(reader.GetOrdinal("CURP_EXT_PRICE")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("CHAR4")).ToString() != "") { newCOLine.char4 = reader.GetValue(reader.GetOrdinal("CHAR4")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("INTE1")).ToString() != "") { newCOLine.inte1 = reader.GetValue(reader.GetOrdinal("INTE1")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("INTE2")).ToString() != "") { newCOLine.inte2 = reader.GetValue(reader.GetOrdinal("INTE2")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("LINE_STATUS")).ToString() != "") { newCOLine.linestatus = reader.GetValue(reader.GetOrdinal("LINE_STATUS")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("CONFIG_VERSION")).ToString() != "") { newCOLine.configversion = reader.GetValue(reader.GetOrdinal("CONFIG_VERSION")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("SIZEOCX_VERSION")).ToString() != "") { newCOLine.sizeocxversion = reader.GetValue(reader.GetOrdinal("SIZEOCX_VERSION")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("SIZEDB_VERSION")).ToString() != "") { newCOLine.sizedbversion = reader.GetValue(reader.GetOrdinal("SIZEDB_VERSION")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("PRICEOCX_VERSION")).ToString() != "") { newCOLine.priceocxversion = reader.GetValue(reader.GetOrdinal("PRICEOCX_VERSION")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("PRICEDB_VERSION")).ToString() != "") { newCOLine.pricedbversion = reader.GetValue(reader.GetOrdinal("PRICEDB_VERSION")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("SIZING_NOTES")).ToString() != "") { newCOLine.sizingnotes = reader.GetValue(reader.GetOrdinal("SIZING_NOTES")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("DATE2")).ToString() != "") { newCOLine.date2 = reader.GetValue(reader.GetOrdinal("DATE2")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("CONFIG_STATUS")).ToString() != "") { newCOLine.configstatus = reader.GetValue(reader.GetOrdinal("CONFIG_STATUS")).ToString(); }
                    if (reader.GetValue(reader.GetOrdinal("GULI")).ToString() != "") { newCOLine.GULI = reader.GetValue(reader.GetOrdinal("GULI")).ToString(); }
                    // SELECTION_NOTES and AE_TECH_LVL are read inside their own try blocks, so a
                    // table without them, or any error while reading them, leaves "" and the row
                    // is still added.
                    try
                    {
                        if (reader.GetValue(reader.GetOrdinal("SELECTION_NOTES")).ToString() != "") { newCOLine.selectionnotes = reader.GetValue(reader.GetOrdinal("SELECTION_NOTES")).ToString(); }
                    }
                    catch (Exception) { }
                    if (reader.GetValue(reader.GetOrdinal("CUST_NOTES")).ToString() != "") { newCOLine.cust_notes = reader.GetValue(reader.GetOrdinal("CUST_NOTES")).ToString(); }
                    try
                    {
                        if (reader.GetValue(reader.GetOrdinal("AE_TECH_LVL")).ToString() != "") { newCOLine.tech_level = reader.GetValue(reader.GetOrdinal("AE_TECH_LVL")).ToString(); }
                    }
                    catch (Exception) { }
                    if (reader.GetValue(reader.GetOrdinal("CURP_PRICE")).ToString() != "") { newCOLine.curpprice = Convert.ToDouble(reader.GetValue(reader.GetOrdinal("CURP_PRICE")).ToString()); }
                    m_CO_LINES.Add(newCOLine);
                }
                //Closing the reader now because the VNX file should never be used after this point
                if (!reader.IsClosed) { reader.Close(); }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                // In iAppMode 0 the exception is handed to ExceptionHandler.HandleException and
                // the method returns normally. In any other mode the message is logged with
                // sVNXFile and sPrintStartTime and the process exits with code 7, so nothing after
                // the failure runs. The methods below repeat this pattern.
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadProjectItems", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadProjectItems", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            finally
            {
                // Also closes the reader when an exception left it open; Close on a reader that is
                // already closed has no effect.
                if (reader != null) reader.Close();
            }
        }
        /// <summary>
        /// Sets m_currentline to the m_CO_LINES entry whose lineno text equals l exactly, with no
        /// trimming or number parsing. The loop does not stop at a match, so the last matching
        /// entry wins. With no match, m_currentline keeps whatever it held before, for example the
        /// previous line.
        /// </summary>
        public void SetCurrentLine(string l)
        {
            try
            {
                for (int nLineIndex = 0; nLineIndex < m_CO_LINES.Count; nLineIndex++)
                {
                    typeCO_LINE tmpItem = (typeCO_LINE)m_CO_LINES[nLineIndex];
                    if (tmpItem.lineno.ToString() == l)
                    {
                        m_currentline = tmpItem;
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "SetCurrentLine", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "SetCurrentLine", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
        }
        /// <summary>
        /// Loads everything for line szline in dependency order. SetCurrentLine must come first
        /// because LoadItemPaintNote, reached through LoadItemNotes, tests m_currentline.product.
        /// LoadCONFIG must precede LoadUserParmRevisions, which rewrites m_CONFIG entries. An
        /// exception that escapes a step, such as one from the first query in LoadCountry, skips
        /// every later step.
        /// </summary>
        public void LoadLine(string szline)
        {
            try
            {
                // SetCurrentLine reads m_CO_LINES, so LoadProjectItems must already have filled
                // it; otherwise m_currentline is left unchanged.
                SetCurrentLine(szline);
                LoadCONFIG(szline);              
                ApplyParmTranslations(); //apply translations
                LoadLast5Revs(szline); //must go before LoadUserParmRevisions();
                LoadUserParmRevisions();
                LoadItemRevisions(szline);
                LoadItemComponentCharges(szline); //must go before LoadItemNotes();
                LoadItemNotes(szline);
                LoadExceptions(); //needs to occur after secific item notes have been added.
                LoadPaintNoteMap(szline);
                LoadCOREV_NEW(szline);//CO_LINE_REV_DETAIL Details
                LoadTRS_Data(szline);
                LoadCountry();
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadLine", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadLine", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
        }

        /// <summary>
        /// Builds m_CO_REV, a map from parameter name to a NEW_VALUE recorded for line szline in
        /// CO_LINE_REV_DETAIL, with the name taken from CONFIG through the shared PARAMTAG. Only
        /// paramvalue is set on each typeCOREV. LoadCOREV_NEW runs the same query but keeps every
        /// row.
        /// </summary>
        public void LoadCOREV(string szline)
        {
            string sSQL = "SELECT DISTINCT CO.REVISION_SEQ, CO.LINE,CO.REVISION ,C.PARAMNAME,CO.OLD_VALUE,CO.NEW_VALUE";
            sSQL += " FROM CO_LINE_REV_DETAIL AS CO , CONFIG as C";
            sSQL += " where CO.PARAMTAG=C.PARAMTAG"; //Joined PARAMTAG because PARAMNAME was not versioned. Example: QR\304H\QFP\150\150
            sSQL += " AND CO.LINE=?";
            sSQL += " ORDER BY CO.LINE,CO.REVISION,CO.REVISION_SEQ ";
            sSQL += ";";
            try
            {
                OleDbCommand cmd = new OleDbCommand(sSQL, this.m_vnxconn);
                // szline is parsed with the invariant culture, so "12" binds as 12.0. Non-numeric
                // text throws here, before the Clear, leaving m_CO_REV as it was. The single ?
                // marker is bound by position.
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(szline, CultureInfo.InvariantCulture));
                m_CO_REV.Clear();
                OleDbDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    typeCOREV tp = new typeCOREV();
                    tp.paramvalue = rd.GetValue(rd.GetOrdinal("NEW_VALUE")).ToString().Trim();
                    // Only one value per parameter name is stored here: rows come in revision
                    // order, so a parameter changed in several revisions keeps its latest value.
                    m_CO_REV[rd.GetValue(rd.GetOrdinal("PARAMNAME")).ToString()] = tp;
                }
                if (!rd.IsClosed) { rd.Close(); }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadCOREV", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadCOREV", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
        }


        /// <summary>
        /// Runs the LoadCOREV query but stores every row in m_CO_Revision, in line, revision and
        /// sequence order, each with the parameter name, the trimmed NEW_VALUE and the revision
        /// number. A parameter changed in several revisions therefore appears once per change.
        /// DISTINCT drops only rows that are identical in every selected column.
        /// </summary>
        public void LoadCOREV_NEW(string szline)
        {
            string sSQL = "SELECT DISTINCT CO.REVISION_SEQ, CO.LINE,CO.REVISION ,C.PARAMNAME,CO.OLD_VALUE,CO.NEW_VALUE";
            sSQL += " FROM CO_LINE_REV_DETAIL AS CO , CONFIG as C";
            sSQL += " where CO.PARAMTAG=C.PARAMTAG"; //Joined PARAMTAG because PARAMNAME was not versioned. Example: QR\304H\QFP\150\150
            sSQL += " AND CO.LINE=?";
            sSQL += " ORDER BY CO.LINE,CO.REVISION,CO.REVISION_SEQ ";
            sSQL += ";";
            OleDbDataReader rd = null;
            try
            {
                OleDbCommand cmd = new OleDbCommand(sSQL, this.m_vnxconn);
                // As in LoadCOREV, invalid line text throws before the Clear, so the old list
                // stays.
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(szline, CultureInfo.InvariantCulture));
                this.m_CO_Revision.Clear();
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    typeCOREV tp = new typeCOREV();
                    tp.paramname = rd.GetValue(rd.GetOrdinal("PARAMNAME")).ToString().Trim();
                    tp.paramvalue = rd.GetValue(rd.GetOrdinal("NEW_VALUE")).ToString().Trim();
                    // REVISION goes through ToString and Convert.ToInt64, so a NULL revision
                    // becomes "" and throws FormatException. That ends the loop with only the
                    // earlier rows in the list.
                    tp.userrev = Convert.ToInt64(rd.GetValue(rd.GetOrdinal("REVISION")).ToString().Trim());
                    m_CO_Revision.Add(tp);

                }
                if (!rd.IsClosed) { rd.Close(); }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadCOREV_NEW", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadCOREV_NEW", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            finally
            {
                if (rd != null) rd.Close();
            }
        }

        /// <summary>
        /// Resolves the customer country into this.country in two steps. It reads the COUNTRY code
        /// from the ADDRESSES row with CUST_SEQ 3 in the line file, then looks that code up in the
        /// second database's COUNTRY_M and COUNTRY_LNG tables. In both queries the last row read
        /// wins. No ADDRESSES row leaves the code empty, and no match in the lookup leaves
        /// this.country unchanged.
        /// </summary>
        public void LoadCountry()
        {
            string countrycode = string.Empty;
            string sSQL = "select COUNTRY From ADDRESSES where CUST_SEQ = 3";
            OleDbCommand cmd = new OleDbCommand(sSQL, this.m_vnxconn);
            // This first query runs outside the try, so an error here propagates to the caller
            // instead of reaching the catch below.
            OleDbDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                countrycode = rd.GetValue(rd.GetOrdinal("COUNTRY")).ToString().Trim();
            }
            if (!rd.IsClosed)
            {
                rd.Close();
            }
            cmd.Dispose();

            // The connection is opened here and closed at the end of the method. Open throws if
            // the connection is already open, and that throw is also outside the try.
            m_mnssdbconn.Open();
            string newsSQL = "SELECT C_L.COUNTRY FROM COUNTRY_M AS C_M, COUNTRY_LNG AS C_L";
            // A code matches either column, so a two-letter code such as "FR" hits ALPHA2_CODE and
            // a three-letter one such as "FRA" hits ALPHA3_CODE.
            newsSQL += " WHERE  C_M.COUNTRY_ID = C_L.COUNTRY_ID AND (C_M.[ALPHA2_CODE]= ? or  C_M.[ALPHA3_CODE]= ?)";
            newsSQL += ";";
            try
            {
                OleDbCommand newcmd = new OleDbCommand(newsSQL, this.m_mnssdbconn);
                // OleDb binds ? markers by position, not by name, so the code is added twice, once
                // for each marker.
                newcmd.Parameters.AddWithValue("?", countrycode);
                newcmd.Parameters.AddWithValue("?", countrycode);
                OleDbDataReader newrd = newcmd.ExecuteReader();
                while (newrd.Read())
                {
                    this.country = newrd.GetValue(newrd.GetOrdinal("COUNTRY")).ToString().Trim();
                }
                if (!newrd.IsClosed) { newrd.Close(); }
                newcmd.Dispose();
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadCountry", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadCountry", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            // This runs after the catch, which returns normally in iAppMode 0, so the connection
            // is closed even when the lookup failed.
            m_mnssdbconn.Close();
        }

        /// <summary>
        /// Fills m_TRS_Data with one typeTRS per joined QUOTE_TRS_HEADER and QUOTE_TRS_DETAIL row
        /// for line szline, ordered by configurator, model, application and agency IDs. When either
        /// table is missing from the file, the list is left empty.
        /// </summary>
        public void LoadTRS_Data(string szline)
        {
            string sSQL = "SELECT DISTINCT QUOTE_TRS_DETAIL.TRS_ID, QUOTE_TRS_DETAIL.LINE_NO, QUOTE_TRS_DETAIL.MODEL_ID, QUOTE_TRS_DETAIL.MODEL_REF, QUOTE_TRS_DETAIL.TRS_OK,";
            sSQL += " QUOTE_TRS_HEADER.TRS_APPLICATION_REF,QUOTE_TRS_HEADER.CONFIGURATOR_ID, QUOTE_TRS_HEADER.CONFIGURATOR_SUBTYPE_ID, QUOTE_TRS_HEADER.TRS_APPLICATION_ID,";
            sSQL += "QUOTE_TRS_HEADER.AGENCY_ID, QUOTE_TRS_HEADER.AGENCY_REF FROM QUOTE_TRS_HEADER inner join  QUOTE_TRS_DETAIL on QUOTE_TRS_DETAIL.TRS_ID= QUOTE_TRS_HEADER.TRS_ID ";
            sSQL += " where QUOTE_TRS_DETAIL.LINE_NO=? order by QUOTE_TRS_HEADER.CONFIGURATOR_ID,QUOTE_TRS_DETAIL.MODEL_ID,QUOTE_TRS_HEADER.TRS_APPLICATION_ID,QUOTE_TRS_HEADER.AGENCY_ID;";
            OleDbDataReader rd = null;
            try
            {
                OleDbCommand cmd = new OleDbCommand(sSQL, this.m_vnxconn);
                // The line number is parsed before the Clear, so invalid text keeps the old list.
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(szline, CultureInfo.InvariantCulture));
                this.m_TRS_Data.Clear();
                // nTables counts schema rows whose name is one of the two tables, so the query
                // runs only when exactly two such rows exist.
                int nTables = 0;
                DataTable newdt = new DataTable();
                // ItemArray[2] of the OleDb Tables schema is the table name. The query runs only
                // if both tables exist, so files without them give an empty list instead of an
                // error.
                newdt = m_vnxconn.GetSchema("Tables");
                foreach (DataRow row in newdt.Rows)
                {
                    if (row.ItemArray[2].ToString() == "QUOTE_TRS_HEADER" || row.ItemArray[2].ToString() == "QUOTE_TRS_DETAIL")
                    {
                        nTables++;
                    }
                }
                typeTRS newTRS;
                if (nTables == 2)
                {
                    rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        newTRS = new typeTRS();
                        // The numeric columns go straight to Convert.ToInt64, which throws on a
                        // NULL value and stops the load after the rows already added. TRS_OK uses
                        // Convert.ToBoolean, so any nonzero number gives true.
                        newTRS.TRS_ID = Convert.ToInt64(rd.GetValue(rd.GetOrdinal("TRS_ID")));
                        newTRS.Line_No = Convert.ToInt64(rd.GetValue(rd.GetOrdinal("LINE_NO")));
                        newTRS.MODEL_ID = Convert.ToInt64(rd.GetValue(rd.GetOrdinal("MODEL_ID")));
                        newTRS.Model_Ref = rd.GetValue(rd.GetOrdinal("MODEL_REF")).ToString().Trim();
                        newTRS.TRS_ok = Convert.ToBoolean(rd.GetValue(rd.GetOrdinal("TRS_OK")));
                        newTRS.TRS_Application_Ref = rd.GetValue(rd.GetOrdinal("TRS_APPLICATION_REF")).ToString().Trim();
                        newTRS.Configurator_ID = Convert.ToInt64(rd.GetValue(rd.GetOrdinal("CONFIGURATOR_ID")));
                        newTRS.Configurator_Subtype_ID = Convert.ToInt64(rd.GetValue(rd.GetOrdinal("CONFIGURATOR_SUBTYPE_ID")));
                        newTRS.TRS_Application_ID = Convert.ToInt64(rd.GetValue(rd.GetOrdinal("TRS_APPLICATION_ID")));
                        newTRS.AGENCY_ID = Convert.ToInt64(rd.GetValue(rd.GetOrdinal("AGENCY_ID")));
                        newTRS.AGENCY_Ref = rd.GetValue(rd.GetOrdinal("AGENCY_REF")).ToString().Trim();
                        this.m_TRS_Data.Add(newTRS);
                    }
                    if (!rd.IsClosed) { rd.Close(); }
                    cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadTRS_Data", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadTRS_Data", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            finally
            {
                if (rd != null) rd.Close();
            }
        }
        /// <summary>
        /// Returns the ERROR_DESCRIPTION for errorid in languageid from the second database,
        /// reading it through the HPGSA_Errorresult field. The last matching row wins. When no row
        /// matches or the query fails, the method returns whatever that field held from an earlier
        /// call.
        /// </summary>
        public string Load_HPGSA_error_mesg(int errorid, long languageid)
        {
            m_mnssdbconn.Open();
            // Both values are integers and are written into the SQL text directly; for example,
            // errorid 12 and languageid 1 give "ERROR_NO = 12 and LANGUAGE_ID = 1".
            string sSQL = "SELECT ERROR_DESCRIPTION FROM ERROR_LNG where ERROR_NO = " + errorid + " and LANGUAGE_ID = " + languageid;
            try
            {
                OleDbCommand cmd = new OleDbCommand(sSQL, this.m_mnssdbconn);
                OleDbDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    HPGSA_Errorresult = rd.GetValue(rd.GetOrdinal("ERROR_DESCRIPTION")).ToString();
                }
                if (!rd.IsClosed) { rd.Close(); }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "Load_HPGSA_error_mesg", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "Load_HPGSA_error_mesg", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
            // The connection is closed after the catch, which returns normally in iAppMode 0, so
            // it is not left open for the next Open.
            m_mnssdbconn.Close();
            return HPGSA_Errorresult;
        }
        /// <summary>
        /// Replaces m_CONFIG with one typeCONFIG per CONFIG row of line szline, keyed by PARAMNAME.
        /// The value text is trimmed, and DECI1 and INTE2 default to 0 when NULL. userrev starts at
        /// 0 until LoadUserParmRevisions fills it.
        /// </summary>
        public void LoadCONFIG(string szline)
        {
            string sSQL = "Select CONFIG.PARAMNAME, CONFIG.PARAMVALUE, CONFIG.DECI1,CONFIG.INTE2 from CONFIG where CONFIG.LINE = ?";
            sSQL += ";";

            try
            {
                OleDbCommand cmd = new OleDbCommand(sSQL, this.m_vnxconn);
                // As in the other loaders, the line text is parsed before the Clear, so bad text
                // leaves the previous m_CONFIG in place.
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(szline, CultureInfo.InvariantCulture));
                m_CONFIG.Clear();
                OleDbDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    typeCONFIG tp = new typeCONFIG();
                    tp.paramvalue = rd.GetValue(rd.GetOrdinal("PARAMVALUE")).ToString().Trim();
                    tp.deci1 = 0.0;
                    tp.inte1 = 0;
                    tp.userrev = 0;
                    if (rd.GetValue(rd.GetOrdinal("DECI1")).ToString() != "")
                        tp.deci1 = Convert.ToDouble(rd.GetValue(rd.GetOrdinal("DECI1")));
                    if (rd.GetValue(rd.GetOrdinal("INTE2")).ToString() != "")
                        tp.inte1 = Convert.ToInt16(rd.GetValue(rd.GetOrdinal("INTE2")));
                    // Add throws on a key already present, so two CONFIG rows with the same
                    // PARAMNAME for one line stop the load with only the earlier rows stored.
                    m_CONFIG.Add(rd.GetValue(rd.GetOrdinal("PARAMNAME")).ToString(), tp);
                }
                if (!rd.IsClosed) { rd.Close(); }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadCONFIG", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadCONFIG", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
        }
        /// <summary>
        /// Tags each m_CONFIG entry with a user revision. An entry whose inte1 is positive is
        /// matched to the m_Last5Revs item with the same nRevision, and its userrev and userrevdate
        /// are copied from that item. For example, inte1 3 and a revision 3 whose szUserRevision is
        /// "12" give userrev 12. Entries with inte1 0, or with no match in m_Last5Revs, keep
        /// userrev 0.
        /// </summary>
        private void LoadUserParmRevisions()
        {
            try
            {
                SortedList newvalues = new SortedList();
                // Changed entries are gathered in newvalues and written back after this loop,
                // because changing m_CONFIG while foreach enumerates it would make the enumerator
                // throw.
                foreach (DictionaryEntry item in m_CONFIG)
                {
                    string szkey = item.Key.ToString();
                    typeCONFIG tl = (typeCONFIG)item.Value;
                    if (tl.inte1 > 0)
                    {
                        for (int ctr = 0; ctr < m_Last5Revs.Count; ctr++)
                        {
                            typeRevision rv = (typeRevision)m_Last5Revs[ctr];
                            if (tl.inte1 == rv.nRevision)
                            {
                                // szUserRevision must be numeric text; anything else throws here
                                // and the catch abandons the whole update.
                                tl.userrev = Convert.ToInt64(rv.szUserRevision);
                                tl.userrevdate = rv.szUserRevisionDate;
                                // If m_Last5Revs holds two items with the same nRevision, this Add
                                // throws on the repeated key. Since nothing has been written back
                                // yet, m_CONFIG stays unchanged.
                                newvalues.Add(szkey, tl);
                            }
                        }
                    }
                }
                foreach (DictionaryEntry item2 in newvalues)
                {
                    string szkey = item2.Key.ToString();
                    typeCONFIG tl = (typeCONFIG)item2.Value;
                    // Remove followed by Add stores the changed copy under the same key.
                    m_CONFIG.Remove(szkey);
                    m_CONFIG.Add(szkey, tl);
                }
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadUserParmRevisions", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadUserParmRevisions", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
        }
        /// <summary>
        /// Replaces m_Revisions with one typeRevision per changed property of line szline, joining
        /// each CO_LINE_REV_DETAIL row to its CO_LINE_REV_HEADER on LINE, LINESUF and REVISION.
        /// Header fields such as REV_USER and REV_DESC repeat on every detail row of that revision.
        /// Rows come in revision order, then sequence order.
        /// </summary>
        private void LoadItemRevisions(string szline)
        {
            string sSQL = "";
            try
            {
                sSQL = "Select CO_LINE_REV_HEADER.REV_INDEX, CO_LINE_REV_HEADER.REV_INDEX_DATE, CO_LINE_REV_HEADER.REV_USER, CO_LINE_REV_HEADER.REV_DESC, ";
                sSQL += "CO_LINE_REV_DETAIL.REVISION_SEQ, CO_LINE_REV_DETAIL.PROPERTY_NAME, CO_LINE_REV_DETAIL.OLD_VALUE, CO_LINE_REV_DETAIL.NEW_VALUE ";
                sSQL += "from CO_LINE_REV_HEADER, CO_LINE_REV_DETAIL ";
                sSQL += "where CO_LINE_REV_HEADER.LINE = ";
                sSQL += "?";
                sSQL += " AND CO_LINE_REV_DETAIL.LINE = CO_LINE_REV_HEADER.LINE AND ";
                sSQL += "CO_LINE_REV_DETAIL.LINESUF = CO_LINE_REV_HEADER.LINESUF AND ";
                sSQL += "CO_LINE_REV_DETAIL.REVISION = CO_LINE_REV_HEADER.REVISION ";
                sSQL += "ORDER BY CO_LINE_REV_DETAIL.REVISION, CO_LINE_REV_DETAIL.REVISION_SEQ;";

                OleDbCommand cmd = new OleDbCommand(sSQL, this.m_vnxconn);
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(szline, CultureInfo.InvariantCulture));
                // The reader is opened before m_Revisions is cleared, so a failing query or bad
                // line text keeps the previous list.
                OleDbDataReader rd = cmd.ExecuteReader();
                m_Revisions.Clear();
                while (rd.Read())
                {
                    typeRevision rev = new typeRevision();
                    // REV_INDEX goes through Convert.ToInt16, so an empty or out-of-range value
                    // throws and stops the load.
                    rev.nRevision = Convert.ToInt16(rd.GetValue(rd.GetOrdinal("REV_INDEX")).ToString());
                    rev.szRevDate = rd.GetValue(rd.GetOrdinal("REV_INDEX_DATE")).ToString();
                    rev.szRevUser = rd.GetValue(rd.GetOrdinal("REV_USER")).ToString();
                    rev.szRevDesc = rd.GetValue(rd.GetOrdinal("REV_DESC")).ToString();
                    rev.szPropertyName = rd.GetValue(rd.GetOrdinal("PROPERTY_NAME")).ToString();
                    rev.szOldValue = rd.GetValue(rd.GetOrdinal("OLD_VALUE")).ToString();
                    rev.szNewValue = rd.GetValue(rd.GetOrdinal("NEW_VALUE")).ToString();
                    m_Revisions.Add(rev);
                }
                if (!rd.IsClosed) { rd.Close(); }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadItemRevisions", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadItemRevisions", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
        }
        /// <summary>
        /// Clears m_ItemNotes and refills it through the paint and user note loaders. It then
        /// appends one brand string to notesumm_brandlist: the first string when the valve group
        /// parameter contains it, the second otherwise. Neither notesumm_brandlist nor
        /// m_AllSelectedItemNotes is cleared here, so each call adds to them.
        /// </summary>
        private void LoadItemNotes(string szline)
        {
            try
            {
                m_ItemNotes.Clear();
                LoadItemPaintNote(szline);     //Paint Note					
                LoadItemUserNotes(szline);     //Load user notes
                // string.Contains is an ordinal, case-sensitive test.
                if (GetParmValue("Parameters.Sizing.ValveActuator.ValveSelection.sValveGroup").Contains("Belnetor") == true)
                {
                    this.notesumm_brandlist.Add("Belnetor");
                }
                else
                { this.notesumm_brandlist.Add("Solreria"); }
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadItemNotes", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadItemNotes", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
        }
        /// <summary>
        /// Builds the paint procedure note for the current line. Only products "1", "2" and "10"
        /// get one. The note's type and category text follow m_LanguageID, and its reference and
        /// text come from the painting parameters.
        /// </summary>
        private void LoadItemPaintNote(string szline)
        {
            typeNote noteitem;
            noteitem = new typeNote();
            // The product test uses m_currentline, so SetCurrentLine must have run for this line;
            // any other product returns before anything is stored.
            try
            {

                //Check if a paint note should be created
                if (m_currentline.product != "1"
                    & m_currentline.product != "2"
                    & m_currentline.product != "10")
                { return; }

                //CREATE THE PAINT NOTE 
                switch (m_LanguageID)
                {
                    // IDs 2 and 4 get their own wording here; 1, 3, 5, 6 and any other value get
                    // the English label.
                    case 1:
                        {
                            noteitem.szNoteType = "A - Paint Procedure";
                            break;
                        }
                    case 2:
                        {
                            noteitem.szNoteType = "A - Procedure de peinture";
                            break;
                        }
                    case 3:
                        {
                            noteitem.szNoteType = "A - Paint Procedure";
                            break;
                        }
                    case 4:
                        {
                            noteitem.szNoteType = "A - Procedimiento Pintura";
                            break;
                        }
                    case 5:
                        {
                            noteitem.szNoteType = "A - Paint Procedure";
                            break;
                        }
                    case 6:
                        {
                            noteitem.szNoteType = "A - Paint Procedure";
                            break;
                        }
                    default:
                        {
                            noteitem.szNoteType = "A - Paint Procedure";
                            break;
                        }
                }

                string reference;
                // With a custom reference, the painting number is followed by that reference in
                // parentheses, so iPainting 6 and reference "X1" give "6(X1)". Without one, the
                // reference is just "6".
                if (GetParmValue("QualityPlans.sCustomPaintNoteRef") != "")
                {
                    long l = GetParmValueL("Parameters.FactoryData.QualityPlans.General.Painting.iPainting");
                    reference = l.ToString();
                    // '(' is a char, and adding it to a string yields the string "(X1" before the
                    // closing ')' is appended.
                    reference += '(' + GetParmValue("QualityPlans.sCustomPaintNoteRef") + ')';
                }
                else
                    reference = GetParmValueL("Parameters.FactoryData.QualityPlans.General.Painting.iPainting").ToString();
                noteitem.szNoteReference = reference;

                if (GetParmValue("QualityPlans.sCustomPaintNoteRef") != "")
                {
                    // Custom category: IDs 2, 4 and 6 get their own wording, and all other IDs get
                    // English.
                    switch (m_LanguageID)
                    {
                        case 1:
                            {
                                noteitem.szNoteCategory = "Custom Paint Procedure (See Note Reference)";
                                break;
                            }
                        case 2:
                            {
                                noteitem.szNoteCategory = "Procedure de peinture selon specification particuliere";
                                break;
                            }
                        case 3:
                            {
                                noteitem.szNoteCategory = "Custom Paint Procedure (See Note Reference)";
                                break;
                            }
                        case 4:
                            {
                                noteitem.szNoteCategory = "Procedimiento Pintura Especial";
                                break;
                            }
                        case 5:
                            {
                                noteitem.szNoteCategory = "Custom Paint Procedure (See Note Reference)";
                                break;
                            }
                        case 6:
                            {
                                noteitem.szNoteCategory = "Procedimento de Pintura Especial";
                                break;
                            }
                        default:
                            {
                                noteitem.szNoteCategory = "Custom Paint Procedure (See Note Reference)";
                                break;
                            }
                    }

                }
                else
                {
                    // Standard category with the same mapping: IDs 2, 4 and 6 are translated, and
                    // all other IDs get English.
                    switch (m_LanguageID)
                    {
                        case 1:
                            {
                                noteitem.szNoteCategory = "Standard Paint Procedure";
                                break;
                            }
                        case 2:
                            {
                                noteitem.szNoteCategory = "Procedure de peinture standard";
                                break;
                            }
                        case 3:
                            {
                                noteitem.szNoteCategory = "Standard Paint Procedure";
                                break;
                            }
                        case 4:
                            {
                                noteitem.szNoteCategory = "Procedimiento Pintura Estándar";
                                break;
                            }
                        case 5:
                            {
                                noteitem.szNoteCategory = "Standard Paint Procedure";
                                break;
                            }
                        case 6:
                            {
                                noteitem.szNoteCategory = "Procedimento de Pintura Padrão";
                                break;
                            }
                        default:
                            {
                                noteitem.szNoteCategory = "Standard Paint Procedure";
                                break;
                            }
                    }
                }
                noteitem.szNoteSubject = "";

                // The text is the procedure label and value, a blank line, the quality plan
                // description, another blank line, then the factory procedure, each looked up by
                // the same iPainting number.
                noteitem.szNoteText = getPaintLabelTransalations(" Procedure : ");

                noteitem.szNoteText += GetParmValue(
                                                    "Parameters.FactoryData.QualityPlans.General.Painting.sPainting",
                                                    "Painting.svsProcedure",
                                                    m_bFactory
                                                   );
                noteitem.szNoteText += " \n";
                noteitem.szNoteText += " \n";
                noteitem.szNoteText += GetQPDesc(
                                                GetParmValueL("Parameters.FactoryData.QualityPlans.General.Painting.iPainting")
                                                );
                noteitem.szNoteText += " \n\n";
                noteitem.szNoteText += GetQPFactoryProcedure(
                                                            GetParmValueL("Parameters.FactoryData.QualityPlans.General.Painting.iPainting")
                                                            );

                // Only painting ID "6" adds the note to m_ItemNotes. Every note that reaches this
                // point goes into m_AllSelectedItemNotes under its reference, and the first note
                // stored for a reference is the one kept.
                noteitem.szNoteID = GetParmValue("Parameters.FactoryData.QualityPlans.General.Painting.iPainting");
                if (noteitem.szNoteID == "6")//specialPainting
                {
                    m_ItemNotes.Add(noteitem);
                }
                //Add to hash table

                if (!m_AllSelectedItemNotes.ContainsKey(noteitem.szNoteReference))
                    m_AllSelectedItemNotes.Add(noteitem.szNoteReference, noteitem);
            }
            catch (Exception ex)
            {
                if (this.iAppMode == 0)
                {
                    ExceptionHandler.HandleException(iAppMode, ex, "LoadItemPaintNote", "QSRC");
                }
                else
                {
                    ExceptionHandler.WriteLog(ex.Message, "LoadItemPaintNote", "QSRC", ref this.notifyIcon1, this.sVNXFile, this.sPrintStartTime);
                    Environment.Exit(7);
                }
            }
        }

    }
}
