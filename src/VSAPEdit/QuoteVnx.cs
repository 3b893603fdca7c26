/*
 * Edits SAP line numbers stored on tag rows of a Jet OLE DB database file, and one SAP order
 * number stored on a fixed CO row. Setting FilePath builds the connection string.
 * ReadSAPLineNumbers first checks that each line's tag count equals its quantity, then loads one
 * row per tag into a table where only SAP_LINE_NUMBER can be edited. Save or SaveSAPLineNumbers
 * rejects duplicate numbers and writes changed rows back through the adapter's update command.
 * Every command uses the one conn object; GetResult and SaveSAPOrderNumber open it, dispose it and
 * reset its connection string. AutoFill reads, numbers and saves the given lines in one call.
 */
namespace VSAPEdit
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Linq;

    public class QuoteVnx
    {
        /// <summary>
        /// A successful read replaces this with a new table, so a reference taken earlier from
        /// SAPLineNumbers keeps pointing at the old table.
        /// </summary>
        private DataTable sapLineNos = new DataTable();
        private OleDbConnection conn = new OleDbConnection();
        /// <summary>
        /// Its select command is rebuilt on each read. Its update command is built once in the
        /// constructor and is what SaveSAPLineNumbers uses to write rows.
        /// </summary>
        private OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();
        private const string SAP_LINE_NUMBER_NAME = "SAP_LINE_NUMBER";

        private string filePath;
        public bool IsValid;

        /// <summary>
        /// AutoFill gives the first row this value and adds SAP_LINE_INCREMENT for each row after
        /// it; with both at 1000, rows get 1000, 2000, 3000 and so on.
        /// </summary>
        public int SAP_INITIAL_VALUE = 1000;
        public int SAP_LINE_INCREMENT = 1000;

        /// <summary>
        /// Null until ReadSAPOrderNumber finds an integer or a caller sets it. Only the property
        /// setter raises the flag below, so a read never counts as an unsaved change.
        /// </summary>
        private int? sapOrderNumber = null;
        private bool hasUnsavedSAPOrderNumber = false;

        public QuoteVnx()
        {
            dataAdapter.SelectCommand = NewSelectCmd();
            dataAdapter.UpdateCommand = NewUpdateCmd();
        }

        public QuoteVnx(string FilePath)
            : this()
        {
            this.FilePath = FilePath;
        }

        public OleDbConnection GetConnection()
        {
            return conn;
        }

        public DataTable SAPLineNumbers { get { return sapLineNos; } }
        /// <summary>
        /// Setting the same value leaves the flag alone. Setting a different value raises it, and
        /// setting it back to the first value does not lower it; only SaveSAPOrderNumber does.
        /// </summary>
        public int? SAPOrderNumber
        {
            get { return sapOrderNumber; }
            set 
            {
                if (sapOrderNumber != value)
                {
                    hasUnsavedSAPOrderNumber = true;
                }
                sapOrderNumber = value; 
            }
        }

        /// <summary>
        /// GetChanges returns null when no row is added, changed or deleted. This is therefore true
        /// when a row was edited since the last AcceptChanges or when the order number is pending.
        /// </summary>
        public bool HasUnsavedChanges { get { return sapLineNos.GetChanges() != null || hasUnsavedSAPOrderNumber; } }

        public string FilePath
        {
            get { return filePath; }
            // Moving from one non-empty path to a different one clears IsValid, so lines must be
            // validated again; the first assignment leaves IsValid unchanged. The connection
            // string is rebuilt in full each time, so a path q.vnx ends the string with Data
            // Source=q.vnx; after the provider part.
            set
            {
                if (!String.IsNullOrEmpty(filePath) && !filePath.Equals(value, StringComparison.CurrentCulture))
                {
                    this.IsValid = false;
                }
                filePath = value;
                this.conn.ConnectionString = @"Provider=Microsoft.JET.OLEDB.4.0; Data Source=";
                this.conn.ConnectionString += filePath + "; ";
            }
        }

        /// <summary>
        /// With no line numbers, CheckQty checks every line whose status is not 2. IsValid reflects
        /// only the latest call.
        /// </summary>
        public void ValidateLines(params int[] LineNos)
        {
            if (CheckQty(LineNos))
            {
                this.IsValid = true;
            }
            else
            {
                this.IsValid = false;
                System.Console.WriteLine("Unable to validate vnx file");
            }
        }

        /// <summary>
        /// Returns the first row's CUST_PO as text, or an empty string when CO has no rows; any
        /// further rows are ignored.
        /// </summary>
        public string GetCustomerPO()
        {
            string cust_po = "";
            string sqlCmd = "SELECT CUST_PO FROM CO ";

            sqlCmd += ";";
            System.Data.DataTable dt = GetResult(sqlCmd);
            if (dt.Rows.Count > 0)
            {
                cust_po = dt.Rows[0][0].ToString();
            }
            dt.Clear();
            dt = null;
            return cust_po;
        }



        #region SAP_Line_Numbers

        /// <summary>
        /// When validation fails, nothing below runs and the previously loaded table stays in
        /// place.
        /// </summary>
        public void ReadSAPLineNumbers(params int[] LineNos)
        {
            ValidateLines(LineNos);
            if (this.IsValid)
            {
                DataTable temp = new DataTable();
            
                // With no line numbers, the select command covers all active lines.
                dataAdapter.SelectCommand = NewSelectCmd(LineNos);
                dataAdapter.Fill(temp);
                // Clone copies columns only, no rows, so the column changes below happen on an
                // empty table. DataType cannot be changed once a column holds data, which is why
                // the rows are copied in afterward one by one.
                sapLineNos = temp.Clone();
                foreach (DataColumn column in sapLineNos.Columns)
                {
                    column.ReadOnly = true;
                }
                sapLineNos.Columns[SAP_LINE_NUMBER_NAME].DataType = typeof(int);
                sapLineNos.Columns[SAP_LINE_NUMBER_NAME].AllowDBNull = true;
                sapLineNos.Columns[SAP_LINE_NUMBER_NAME].ReadOnly = false;
                int result;

                foreach (DataRow dr in temp.Rows)
                {
                    DataRow newrow = sapLineNos.NewRow();
                    foreach (DataColumn dc in temp.Columns)
                    {
                        if (dc.ColumnName.Equals(SAP_LINE_NUMBER_NAME, StringComparison.CurrentCultureIgnoreCase))
                        {
                            // A stored value such as 2000 becomes the int 2000. Empty or
                            // non-numeric text such as A1 becomes DBNull instead of failing the
                            // load.
                            if (Int32.TryParse(dr[dc.ColumnName].ToString(), out result))
                            {
                                newrow.SetField<int>(dc.ColumnName, result);
                            }
                            else
                            {
                                newrow.SetField<DBNull>(dc.ColumnName, DBNull.Value);
                            }
                        }
                        else
                        {
                            newrow.SetField<object>(dc.ColumnName, dr[dc.ColumnName]);
                        }
                    }
                    sapLineNos.Rows.Add(newrow);
                }
                // Marks every copied row as unchanged, so GetChanges later returns only the rows a
                // user or AutoFill edited.
                sapLineNos.AcceptChanges();
            }
        }

        /// <summary>
        /// Save all unsaved, valid changes to the SAP_Line_Numbers submitted by the user
        /// </summary>
        public void Save()
        {
            // Line numbers are saved first. If they are not unique, the exception also stops the
            // order number from being saved.
            SaveSAPLineNumbers();
            if (hasUnsavedSAPOrderNumber)
            {
                SaveSAPOrderNumber();
            }
        }

        /// <summary>
        /// Evaluate if the provided <see cref="DataColumn"/> column contains unique values
        /// </summary>
        /// <param name="dc"><see cref="DataColumn"/> to evaluate</param>
        /// <returns>True if the all non-null values in the <paramref name="dc"/> are unique. False otherwise.</returns>
        private bool CheckUnique(DataColumn dc)
        {
            // Values are counted only when the column allows nulls, which ReadSAPLineNumbers sets
            // for SAP_LINE_NUMBER. For example, 1000, 2000, null, 1000 counts 1000 twice and 2000
            // once, so the loop below stops at 1000 and returns false.
            bool result = true;
            Dictionary<object, int> valueCounts = new Dictionary<object, int>();

            //Aggregate Values
            foreach (DataRow dr in dc.Table.Rows)
            {
                //If the column allows nulls, ignore them when checking for unique values.
                if (dc.AllowDBNull && !dr[dc].Equals(DBNull.Value))
                {
                    if (valueCounts.ContainsKey(dr[dc]))
                    {
                        //Mark duplicates
                        valueCounts[dr[dc]] = valueCounts[dr[dc]] + 1;
                    }
                    else
                    {
                        //Mark unique
                        valueCounts.Add(dr[dc], 1);
                    }
                }
            }

            //Check for duplicates
            for (int x = 0; x < valueCounts.Count() && result != false; x++)
            {
                if (valueCounts.ElementAt(x).Value > 1)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Saves all unsaved changes to the validated SAP_LINE_NUMBERS from the file provided using <see cref="FilePath"/>
        /// </summary>
        public void SaveSAPLineNumbers()
        {
            // Uniqueness is checked over the whole table, unchanged rows included, so one clash
            // anywhere blocks every change.
            if (!CheckUnique(sapLineNos.Columns[SAP_LINE_NUMBER_NAME]))
            {
                throw new Exception("SAP line number must be unique");
            }
            // GetChanges gives a separate table, so the adapter's row-state updates do not reach
            // sapLineNos; the AcceptChanges below does that.
            DataTable dirty = sapLineNos.GetChanges();
            if (dirty != null)
            {
                // Each modified row runs the update command. It matches a TAG row by LINE_NO and
                // TAG_NUM, read here as TAG_COUNT, and writes SAP_LINE_NUMBER into CHAR2.
                dataAdapter.Update(dirty);
            }
            // Changes are accepted only once the update has run. If it throws, the edits stay
            // unsaved.
            sapLineNos.AcceptChanges();
        }

        public void ReadSAPOrderNumber()
        {
            // Reads one fixed CO row. When no row matches, sapOrderNumber keeps its previous
            // value; non-integer text sets it to null.
            string sapOrderSelect = "select INTE2 from CO  where ID = '00000000' and SEQ = 0 and CO_NUM = 'PRG00001' and CO_SEQ = 0";
            DataTable temp = GetResult(sapOrderSelect);
            if (temp.Rows.Count > 0)
            {
                int result;
                if (Int32.TryParse(temp.Rows[0][0].ToString(), out result))
                {
                    sapOrderNumber = result;
                }
                else
                {
                    sapOrderNumber = null;
                }
            }
        }

        public void SaveSAPOrderNumber()
        {
            string SAPOrderUpdate = "update CO  SET INTE2 = @PARAM WHERE ID = '00000000' AND SEQ = 0 AND CO_NUM = 'PRG00001' AND CO_SEQ = 0";
            OleDbCommand comUpdate = new OleDbCommand(SAPOrderUpdate, conn);
            // OLE DB binds parameters by position, so this single parameter fills the one
            // placeholder whatever its name. A null order number is sent as DBNull.
            OleDbParameter SAPORDER = comUpdate.CreateParameter();
            SAPORDER.ParameterName = "@PARAM";
            if (!sapOrderNumber.HasValue)
            {
                SAPORDER.Value = DBNull.Value;
            }
            else
            {
                SAPORDER.Value = sapOrderNumber;
            }
            comUpdate.Parameters.Add(SAPORDER);
            // Disposing the connection here closes it. The connection string is then set again, even
            // after a failure, so the object can be reused.
            try
            {
                using (comUpdate.Connection)
                {
                    comUpdate.Connection.Open();
                    comUpdate.ExecuteNonQuery();
                }
            }
            finally
            {
                conn.ConnectionString = @"Provider=Microsoft.JET.OLEDB.4.0; Data Source=" + filePath + ";";
            }
            // Reached only when the update did not throw, so a failed save leaves the order number
            // marked as unsaved.
            hasUnsavedSAPOrderNumber = false;
        }

        public void AutoFill(params int[] VnxLineNumbers)
        {
            // An empty argument does nothing here, unlike ReadSAPLineNumbers, where an empty
            // argument means all lines.
            if (VnxLineNumbers.Count() > 0)
            {
                ReadSAPLineNumbers(VnxLineNumbers);
                if (!this.IsValid)
                {
                    return;
                }
                int newLineValue = SAP_INITIAL_VALUE;
                var lineTexts = VnxLineNumbers.Select(x => x.ToString()).ToArray();
                var lineList = string.Join(",", lineTexts);
                // Runs only if ReadSAPLineNumbers validated the lines and filled the table.
                foreach (DataRow dr in sapLineNos.Select("LINE_NO in (" + lineList + ")"))
                {
                    // Numbers run across all selected lines in the order Select returns their rows
                    // and do not restart per line. Two lines with two tags each get 1000, 2000,
                    // 3000 and 4000.
                    dr.SetField<int>(SAP_LINE_NUMBER_NAME, newLineValue);
                    newLineValue += SAP_LINE_INCREMENT;
                }

                // Saving right away means a clash with numbers already on other lines throws here,
                // leaving the new values as unsaved edits in the table.
                SaveSAPLineNumbers();
            }
        }

        #endregion

        /// <summary>
        /// Retrieve all valid LINE_NO from CO_LINE table
        /// </summary>
        /// <returns>A list of the Quote LINE_NO</returns>
        private IEnumerable<int> GetLines()
        {
            // Lines with LINE_STATUS 2 are left out. A LINE_NO that does not parse stays 0 in the
            // array.
            string sqlCmd = "select LINE_NO, QTY from CO_LINE where CO_LINE.LINE_STATUS <> 2 " +
                " order by LINE_NO ;";
            DataTable dt = GetResult(sqlCmd);
            int[] line_nos = new int[dt.Rows.Count];
            int result = -1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (Int32.TryParse(dt.Rows[i]["LINE_NO"].ToString(), out result))
                {
                    line_nos[i] = result;
                }
            }
            return line_nos;
        }

        private bool CheckQty(params int[] lineNos)
        {
            bool result = true;
            // Line numbers are joined into an SQL list such as 1,2,5. With none given, every
            // active line from GetLines is used.
            var lineList = lineNos.Count() > 0 ? string.Join(",", lineNos.Select(x => x.ToString()).ToArray()) : string.Join(",", GetLines().Select(x => x.ToString()).ToArray());
            string sqlCmd = "select LINE_NO, count(*) as TAG_COUNT from TAG where LINE_NO in (" + lineList +
            ") group by LINE_NO order by LINE_NO;";
            DataTable tagCounts = GetResult(sqlCmd);
            sqlCmd = "select QTY from CO_LINE where CO_LINE.LINE_NO in (" + lineList + ") order by LINE_NO;";
            DataTable quantities = GetResult(sqlCmd);
            if (tagCounts.Rows.Count > 0)
            {
                if (tagCounts.Rows.Count != quantities.Rows.Count)
                {
                    System.Console.WriteLine("Tag Count and Line Number Count don't match.");
                    result = false;
                }
                else
                {
                    for (int i = 0; i < tagCounts.Rows.Count && result != false; i++)
                    {
                        var qty = quantities.Rows[i]["QTY"].ToString();
                        var tagCount = tagCounts.Rows[i]["TAG_COUNT"].ToString();
                        result = result && string.Equals(tagCount, qty);
                    }
                }
            }
            else
            {
                var lineError = "There is no tag information associated with the following lines numbers: " + Environment.NewLine + lineList;
                result = false;
            }
            return result;
        }

        private OleDbCommand NewSelectCmd(params int[] lineNos)
        {
            // Returns one row per tag, not per line. TAG_NUM is aliased TAG_COUNT and CHAR2 is
            // aliased SAP_LINE_NUMBER, and these aliases are the source columns the update command
            // reads. ITEM_NUMBER comes from a different CONFIG parameter depending on whether
            // PRODUCT is 2.
            string sqlCmd = @"SELECT CONFIG.PARAMVALUE as ITEM_NUMBER, CO_LINE.LINE_NO, CO_LINE.DESCRIPTION, TAG.TAG_NUM AS TAG_COUNT, CO_LINE.QTY AS TOTAL_TAGS " + Environment.NewLine +
                                                                      @", TAG.SERIAL_NUM AS TAG_VALUE, TAG.CHAR2 as SAP_LINE_NUMBER" + Environment.NewLine +
                                                                      " FROM CO_LINE, TAG, CONFIG " + Environment.NewLine +
                                                                      " where CO_LINE.LINE_NO = TAG.LINE_NO " + Environment.NewLine +
                                                                      " AND CO_LINE.CO_NUM = TAG.CO_NUM AND CO_LINE.LINE_STATUS <> 2" + Environment.NewLine +
                                                                      " AND CO_LINE.LINE_NO = CONFIG.LINE " + Environment.NewLine;
            if (lineNos.Count() > 0)
            {
                // The line numbers are ints, so only digits and commas enter the SQL text here.
                sqlCmd += " AND CO_LINE.LINE_NO in (" + string.Join(",", lineNos.Select(x => x.ToString()).ToArray()) + ")";
            }


            sqlCmd += " AND ((CONFIG.PARAMNAME = 'Parameters.ItemData.sItem' AND CO_LINE.PRODUCT <> 2)" + Environment.NewLine +
                         " OR (CONFIG.PARAMNAME = 'ServiceLevel.sItem' AND CO_LINE.PRODUCT = 2)) " + Environment.NewLine +
                        " ORDER BY CO_LINE.LINE_NO, TAG.TAG_NUM";

            OleDbCommand cmdSelect = new OleDbCommand(sqlCmd, conn);
            return cmdSelect;
        }

        private OleDbCommand NewUpdateCmd()
        {
            // Parameters are added in the same order as the placeholders, which OLE DB's
            // positional binding requires; reordering them would write values into the wrong
            // columns.
            string sqlCmd = @"Update TAG set CHAR2 = @colSAP_Line_Number where LINE_NO = @colLine_No and TAG_NUM = @colTag_Count;";
            OleDbCommand cmdUpdate = new OleDbCommand(sqlCmd, conn);
            OleDbParameter colSAP_Line_Number = new OleDbParameter("@colSAP_Line_Number", OleDbType.BSTR, 40, "SAP_LINE_NUMBER");
            OleDbParameter colLine_No = new OleDbParameter("@colLine_No", OleDbType.Numeric, 4, "LINE_NO");
            OleDbParameter colTag_Count = new OleDbParameter("@colTag_Count", OleDbType.BSTR, 40, "TAG_COUNT");
            cmdUpdate.Parameters.Add(colSAP_Line_Number);
            cmdUpdate.Parameters.Add(colLine_No);
            cmdUpdate.Parameters.Add(colTag_Count);
            return cmdUpdate;
        }


        private DataTable GetResult(string sql)
        {
            // Each call opens and closes the connection around one query and loads all rows into a
            // new table whose columns follow the reader's schema.
            string currentConnectionString = conn.ConnectionString;
            OleDbCommand cmdSelect = new OleDbCommand(sql, conn);
            DataTable temp = new DataTable();
            // Disposing the shared connection closes it. The saved connection string is put back
            // afterwards, even after a failure, so later calls still reach the file.
            try
            {
                using (conn)
                {
                    cmdSelect.Connection.Open();
                    using (IDataReader dr = cmdSelect.ExecuteReader())
                    {
                        temp.Load(dr);
                    }
                    cmdSelect.Connection.Close();
                }
            }
            finally
            {
                conn.ConnectionString = currentConnectionString;
            }
            return temp;
        }
    }
}
