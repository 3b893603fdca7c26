/*
 * Shows a modal dialog that loads print and export settings from the PRINT_PREFERENCE table of an
 * Access database in the user's Documents folder, lets the user change them, and writes them back.
 * On Load, the form applies a visual theme, opens the single shared OLE DB connection, and fills
 * the controls from category 'S' rows. It then fills the export-field list from category 'E' rows.
 * Ok copies every control back through SetValue, row by row, and then closes and disposes the
 * connection. Restore Defaults writes fixed values straight to the table instead. Every database
 * method depends on ConnectToVUL having run first on the same connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LorraRex
{
    public class Preferences : C1.Win.C1Ribbon.C1RibbonForm
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private RadioButton radioPDFSingle;
        private RadioButton radioPDFBook;
        private CheckBox chkMNProc;
        private CheckBox chkITPSheet;
        private CheckBox chkExport;
        private TextBox txtExportPath;
        private ListView lvFields;
        private ColumnHeader columnHeader1;
        private Label label1;
        private FolderBrowserDialog dlgBrowse;
        private C1.Win.C1Input.C1Button cmdBrowse;
        private C1.Win.C1Input.C1Button cmdOk;
        private C1.Win.C1Input.C1Button cmdCancel;
        private C1.Win.C1Input.C1Button cmdDown;
        private C1.Win.C1Input.C1Button cmdUp;
        private ListBox listBox1;
        private C1.Win.C1Input.C1Label c1Label1;
        private GroupBox groupBox8;
        private CheckBox chkCancel;
        private GroupBox groupBox9;
        private CheckBox chkVelocity;
        private GroupBox groupBox10;
        private CheckBox chkJIS;
        private CheckBox chkSerial;
        private GroupBox groupBox7;
        private RadioButton radioPaperA4;
        private RadioButton radioPaperLetter;
        private C1.Win.C1Input.C1Button cmdRestore;
        private GroupBox groupBox11;
        private GroupBox groupBox12;
        private CheckBox chkMultipleCopy;
        private CheckBox chkSigmaMessage;
        private RadioButton radioFactoryStyle;
        private RadioButton radioISOStyle;
        public GroupBox groupBox1;
        private RadioButton radioPDFTag;
        /// <summary>
        /// One connection is shared by every query and update on this form. It is opened in
        /// Preferences_Load, closed and disposed at the end of SavePreferences, and disposed again
        /// in Dispose.
        /// </summary>
        private System.Data.OleDb.OleDbConnection m_vulconn = new System.Data.OleDb.OleDbConnection();
        /// <summary>
        /// The caller sets this before the form loads. When "Same as VNX File" is checked, this
        /// path is what appears in txtExportPath.
        /// </summary>
        public string sVNXPath;
        /// <summary>
        /// Selects the style in form_init: 1 is blue, 2 is silver, and anything else is black.
        /// form_init runs before GetPreferences, so the styling uses the value the caller set. The
        /// stored Theme row only overwrites this field afterwards.
        /// </summary>
        public int iTheme;
        private bool m_bIsDirty;
        /// <summary>
        /// Set to true only by the Cancel button, so the caller can tell that the user dismissed
        /// the dialog without saving.
        /// </summary>
        public bool bCancel;
        private string sPaperSize;
        public bool grouping;
        /// <summary>
        /// Its element order sets the row order in lvFields. lvFields_ItemCheck depends on list
        /// view index i matching element i here.
        /// </summary>
        private FieldList m_FieldList = new FieldList();
        public string sEdition;
        private GroupBox groupBox14;
        private CheckBox chkCV;

        public Preferences()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Theming runs first, the connection must be open before
        /// GetPreferences queries it, and the dirty flag is cleared only after the controls have
        /// been filled.
        /// </summary>
        private void Preferences_Load(object sender, EventArgs e)
        {
            form_init();
            ConnectToVUL();
            GetPreferences();
            m_bIsDirty = false;
        }

        public void ConnectToVUL()
        {
            // Environment.SpecialFolder.Personal resolves to the user's Documents folder, so each
            // Windows user reads and writes a separate database file.
            string vulpath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ValspeQ.vul";
            // Uses the Jet 4.0 OLE DB provider, which opens Access-format database files.
            m_vulconn.ConnectionString = "Provider = Microsoft.JET.OLEDB.4.0;Data Source = " + vulpath;
            try
            {
                // An OleDbException from Open is caught and discarded, so Load carries on to
                // GetPreferences whatever the outcome.
                m_vulconn.Open();
            }
            catch (System.Data.OleDb.OleDbException)
            {
            }
        }

        private void GetPreferences()
        {
            string tmppath = "";
            string tmpOrder = "";
            // Re-enables the customer specification group on every load. Any SetControlProp(false)
            // call made before Load is therefore overridden.
            groupBox1.Enabled = true;
            // Only category 'S' rows hold the dialog settings. Category 'E' rows hold per-field
            // export selections and are read separately through GetValue.
            string sqlPREF = "SELECT * FROM PRINT_PREFERENCE WHERE ATTRIBCATEGORY = 'S' ORDER BY [ID]";
            string attribname = "";
            System.Data.OleDb.OleDbCommand cmdPREF = new System.Data.OleDb.OleDbCommand(sqlPREF, m_vulconn);
            System.Data.OleDb.OleDbDataReader rsPREF = cmdPREF.ExecuteReader();
            while (rsPREF.Read())
            {
                attribname = rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBNAME")).ToString();
                switch (attribname)
                {
                    case "CustomerSpecFactoryStyle":
                        {
                            // Booleans are stored as the exact text that bool.ToString() produces,
                            // "True" or "False", which is what SavePreferences writes. Any other
                            // text, including "true", unchecks the control.
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                radioFactoryStyle.Checked = true;
                            }
                            else
                            {
                                radioFactoryStyle.Checked = false;
                            }

                            break;
                        }

                    case "CustomerSpecISOStyle":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                radioISOStyle.Checked = true;
                            }
                            else
                            {
                                radioISOStyle.Checked = false;
                            }

                            break;
                        }

                    case "ExportPath":
                        {
                            // The path is only buffered here. It is applied when the VNXPath row
                            // arrives, because whether it is shown depends on that flag.
                            tmppath = rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString();
                            break;
                        }

                    case "ExportPDFByBook":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                radioPDFBook.Checked = true;
                            }
                            else
                            {
                                radioPDFBook.Checked = false;
                            }

                            break;
                        }

                    case "ExportPDFBySheet":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                radioPDFSingle.Checked = true;
                            }
                            else
                            {
                                radioPDFSingle.Checked = false;
                            }

                            break;
                        }

                    case "ExportPDFByTag":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                radioPDFTag.Checked = true;
                            }
                            else
                            {
                                radioPDFTag.Checked = false;
                            }

                            break;
                        }

                    case "ITPMNProc":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkMNProc.Checked = true;
                            }
                            else
                            {
                                chkMNProc.Checked = false;
                            }

                            break;
                        }

                    case "ITPSheet":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkITPSheet.Checked = true;
                            }
                            else
                            {
                                chkITPSheet.Checked = false;
                            }

                            break;
                        }

                    case "Theme":
                        {
                            // int.Parse needs the stored value to be numeric text, such as the "1"
                            // that RestoreDefaults writes.
                            iTheme = int.Parse(rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString());
                            break;
                        }

                    case "ValidForOrder":
                        {
                            // Kept aside until the reader is closed, then turned into list entries
                            // by setValidFor.
                            tmpOrder = rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString();
                            break;
                        }

                    case "VNXPath":
                        {
                            // Setting chkExport.Checked can raise chkExport_CheckedChanged, which
                            // writes the text box itself. The assignment on the next line runs
                            // afterwards, so the value set here is what remains.
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkExport.Checked = true;
                                txtExportPath.Text = sVNXPath;
                            }
                            else
                            {
                                chkExport.Checked = false;
                                // tmppath holds the ExportPath value only if that row came earlier
                                // in ID order. Otherwise it is still empty here.
                                txtExportPath.Text = tmppath;
                            }

                            break;
                        }

                    case "PrintCancel":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkCancel.Checked = true;
                            }
                            else
                            {
                                chkCancel.Checked = false;
                            }

                            break;
                        }

                    case "PrintVelocity":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkVelocity.Checked = true;
                            }
                            else
                            {
                                chkVelocity.Checked = false;
                            }

                            break;
                        }

                    case "JISUnits":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkJIS.Checked = true;
                            }
                            else
                            {
                                chkJIS.Checked = false;
                            }

                            break;
                        }

                    case "PrintSerialOnITP":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkSerial.Checked = true;
                            }
                            else
                            {
                                chkSerial.Checked = false;
                            }

                            break;
                        }

                    case "PaperSize":
                        {
                            // Any value other than exactly "Letter" selects A4. Because both
                            // buttons share groupBox7, checking one unchecks the other.
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "Letter")
                            {
                                radioPaperLetter.Checked = true;
                            }
                            else
                            {
                                radioPaperA4.Checked = true;
                            }

                            break;
                        }

                    case "SigmaMessage":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkSigmaMessage.Checked = true;
                            }
                            else
                            {
                                chkSigmaMessage.Checked = false;
                            }

                            break;
                        }

                    case "MultipleCopyPrint":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkMultipleCopy.Checked = true;
                            }
                            else
                            {
                                chkMultipleCopy.Checked = false;
                            }

                            break;
                        }

                    case "Rated CV":
                        {
                            if (rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString() == "True")
                            {
                                chkCV.Checked = true;
                            }
                            else
                            {
                                chkCV.Checked = false;
                            }
                            break;
                        }
                }
            }

            if (!rsPREF.IsClosed)
            {
                rsPREF.Close();
            }

            cmdPREF.Dispose();
            // Runs after the reader is closed. Selecting index 0 inside setValidFor raises
            // listBox1_SelectedIndexChanged, which sets the initial Up/Down button states.
            setValidFor(tmpOrder);
            // Runs GetValue once per field on the same connection, which needs the reader above to
            // be closed first.
            PopulateFieldTree();
        }

        private void PopulateFieldTree()
        {
            lvFields.Items.Clear();
            FieldList.typeField tmpfield;
            for (int i = 0; i < m_FieldList.Count; i++)
            {
                tmpfield = (FieldList.typeField)m_FieldList[i];
                var lvitem = new ListViewItem();
                lvitem.Text = tmpfield.fieldname;
                // Each field name needs a category 'E' row whose value bool.Parse accepts, such as
                // "True" or "False". GetValue returns an empty string when no row matches.
                tmpfield.bSelected = bool.Parse(GetValue(tmpfield.fieldname));
                // The element is read out, changed and stored back at the same index, so the list
                // holds the updated selection.
                m_FieldList[i] = tmpfield;
                lvitem.Checked = tmpfield.bSelected;
                lvFields.Items.Add(lvitem);
            }
        }

        /// <summary>
        /// Control values are read into locals first and then written one attribute at a time. The
        /// writes are not grouped in a transaction, so each UPDATE stands on its own.
        /// </summary>
        private void SavePreferences()
        {
            bool ISOStyle = radioISOStyle.Checked;
            bool FactoryStyle = radioFactoryStyle.Checked;
            bool PDFBook = radioPDFBook.Checked;
            bool PDFSheet = radioPDFSingle.Checked;
            bool PDFTag = radioPDFTag.Checked;
            bool MNProc = chkMNProc.Checked;
            string ExportPath = txtExportPath.Text;
            bool VNXPath = chkExport.Checked;
            string ValidFor = getValidFor();
            bool ITPSheet = chkITPSheet.Checked;
            bool PrintCancel = chkCancel.Checked;
            bool PrintVelocity = chkVelocity.Checked;
            bool PrintJIS = chkJIS.Checked;
            bool PrintSerial = chkSerial.Checked;
            bool SigmaMessage = chkSigmaMessage.Checked;
            bool MultipleCopyPrint = chkMultipleCopy.Checked;
            string PaperSize;
            bool RatedCv = chkCV.Checked;
            // Only two sizes exist. If A4 is not checked, Letter is stored, even when neither
            // button is checked.
            if (radioPaperA4.Checked == true)
            {
                PaperSize = "A4";
            }
            else
            {
                PaperSize = "Letter";
            }
            SetValue("CustomerSpecISOStyle", ISOStyle.ToString());
            SetValue("CustomerSpecFactoryStyle", FactoryStyle.ToString());
            SetValue("ExportPDFByBook", PDFBook.ToString());
            SetValue("ExportPDFBySheet", PDFSheet.ToString());
            SetValue("ExportPDFByTag", PDFTag.ToString());
            SetValue("ITPMNProc", MNProc.ToString());
            SetValue("ExportPath", ExportPath);
            SetValue("VNXPath", VNXPath.ToString());
            SetValue("ValidForOrder", ValidFor);
            SetValue("ITPSheet", ITPSheet.ToString());
            SetValue("PrintCancel", PrintCancel.ToString());
            SetValue("PrintVelocity", PrintVelocity.ToString());
            SetValue("JISUnits", PrintJIS.ToString());
            SetValue("PrintSerialOnITP", PrintSerial.ToString());
            SetValue("PaperSize", PaperSize);
            SetValue("SigmaMessage", SigmaMessage.ToString());
            SetValue("MultipleCopyPrint", MultipleCopyPrint.ToString());
            SetValue("Rated CV", RatedCv.ToString());
            // Field selections are written while the connection is still open. After the Close and
            // Dispose below, this form cannot issue further queries, which is why cmdOk_Click
            // closes the form straight after.
            SaveCheckedFields();
            m_vulconn.Close();
            m_vulconn.Dispose();
        }

        /// <summary>
        /// Updates every row with this attribute name, whatever its category. If no row matches,
        /// nothing is written and no row is inserted.
        /// </summary>
        public void SetValue(string sAttribName, string sValue)
        {
            string sqlUPDATEPREF = "";
            // OLE DB uses positional ? placeholders, so the parameters must be added in
            // placeholder order: the value first, then the name. The names given to AddWithValue
            // are not used for matching.
            sqlUPDATEPREF = "UPDATE PRINT_PREFERENCE SET ATTRIBVALUE = ?";
            sqlUPDATEPREF = sqlUPDATEPREF + " WHERE ATTRIBNAME = ?";
            var cmdPREF = new System.Data.OleDb.OleDbCommand(sqlUPDATEPREF, m_vulconn);
            // A null value is stored as an empty string.
            cmdPREF.Parameters.AddWithValue("@ATTRIBVALUE", sValue ?? "");
            cmdPREF.Parameters.AddWithValue("@ATTRIBNAME", sAttribName.ToString());
            cmdPREF.ExecuteNonQuery();
            cmdPREF.Dispose();
        }

        private string GetValue(string sAttribName)
        {
            string sqlPREF = "";
            string sValue = "";

            sqlPREF = "SELECT ATTRIBVALUE FROM PRINT_PREFERENCE ";
            // Restricted to category 'E', so this looks up export-field selections only, never
            // dialog settings with the same name.
            sqlPREF = sqlPREF + " WHERE ATTRIBNAME = ? AND ATTRIBCATEGORY = 'E'";
            System.Data.OleDb.OleDbDataReader rsPREF;
            var cmdPREF = new System.Data.OleDb.OleDbCommand(sqlPREF, m_vulconn);
            cmdPREF.Parameters.AddWithValue("@ATTRIBNAME", sAttribName.ToString());
            rsPREF = cmdPREF.ExecuteReader();
            // If several rows match, the last one read wins. If none match, the initial empty
            // string is returned.
            while (rsPREF.Read())
            {
                sValue = rsPREF.GetValue(rsPREF.GetOrdinal("ATTRIBVALUE")).ToString();
            }

            if (!rsPREF.IsClosed)
            {
                rsPREF.Close();
            }

            cmdPREF.Dispose();
            return sValue;
        }

        private void SaveCheckedFields()
        {
            FieldList.typeField tmpfield;
            // Writes one row per field, named after the field, holding "True" or "False" as
            // produced by bool.ToString().
            for (int i = 0; i < m_FieldList.Count; i++)
            {
                tmpfield = (FieldList.typeField)m_FieldList[i];
                SetValue(tmpfield.fieldname, tmpfield.bSelected.ToString());
            }
        }

        /// <summary>
        /// Raised before the check state changes, so the code reads e.NewValue rather than the
        /// item's Checked property. e.Index matches the m_FieldList index only because
        /// PopulateFieldTree added items in list order.
        /// </summary>
        private void lvFields_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            FieldList.typeField tempfield;
            tempfield = (FieldList.typeField)m_FieldList[e.Index];
            if (e.NewValue == CheckState.Checked)
            {
                tempfield.bSelected = true;
            }
            else
            {
                tempfield.bSelected = false;
            }

            m_FieldList[e.Index] = tempfield;
        }

        private void chkExport_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means the export path follows sVNXPath and cannot be browsed. Unchecked
            // clears the path, so the user must pick a folder before cmdOk_Click will save.
            if (chkExport.CheckState == CheckState.Checked)
            {
                cmdBrowse.Enabled = false;
                txtExportPath.Text = sVNXPath;
            }
            else
            {
                txtExportPath.Text = "";
                cmdBrowse.Enabled = true;
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With a single item, index 0 is both first and last. The first block turns Down on
            // and Up off, then the second turns Down off and leaves Up off, so both end up
            // disabled.
            if (listBox1.SelectedIndex == 0)
            {
                cmdDown.Enabled = true;
                cmdUp.Enabled = false;
            }

            if (listBox1.SelectedIndex == listBox1.Items.Count - 1)
            {
                cmdDown.Enabled = false;
                cmdUp.Enabled = listBox1.SelectedIndex != 0;
            }

            // For a middle item, for example index 1 of 3, both moves are allowed.
            if (listBox1.SelectedIndex != 0 && listBox1.SelectedIndex != listBox1.Items.Count - 1)
            {
                cmdDown.Enabled = true;
                cmdUp.Enabled = true;
            }
        }

        private void cmdUp_Click(object sender, EventArgs e)
        {
            // This only runs when Up is enabled, which listBox1_SelectedIndexChanged allows only
            // above index 0. Example: [Tag No, Item No, Line No] with index 1 selected becomes
            // [Item No, Tag No, Line No] with index 0 selected.
            string tmpString = listBox1.SelectedItem.ToString();
            int iIndex = listBox1.SelectedIndex;
            listBox1.Items.RemoveAt(iIndex);
            listBox1.Items.Insert(iIndex - 1, tmpString);
            // Reselecting raises SelectedIndexChanged, so the Up/Down states follow the moved
            // item.
            listBox1.SelectedIndex = iIndex - 1;
        }

        private void cmdDown_Click(object sender, EventArgs e)
        {
            // This mirrors cmdUp_Click. Down is enabled only below the last index, so iIndex + 1
            // stays within the list.
            string tmpString = listBox1.SelectedItem.ToString();
            int iIndex = listBox1.SelectedIndex;
            listBox1.Items.RemoveAt(iIndex);
            listBox1.Items.Insert(iIndex + 1, tmpString);
            listBox1.SelectedIndex = iIndex + 1;
        }

        /// <summary>
        /// Joins the entries in their on-screen order with commas. Example: Tag No, Item No, Line
        /// No becomes "Tag No,Item No,Line No". The trailing comma added after the last entry is
        /// removed by the Substring call.
        /// </summary>
        private string getValidFor()
        {
            string tmpValidFor = "";
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                tmpValidFor += listBox1.Items[i].ToString();
                tmpValidFor += ",";
            }

            tmpValidFor = tmpValidFor.Substring(0, tmpValidFor.Length - 1);
            return tmpValidFor;
        }

        private void setValidFor(string sVOrder)
        {
            listBox1.Items.Clear();
            char delim = char.Parse(",");
            // Splits on commas only. Spaces inside a name, such as in "Tag No", are kept, and an
            // empty string yields one empty entry.
            string[] items = sVOrder.Split(delim);
            for (int i = 0; i < items.Length; i++)
                listBox1.Items.Add(items[i]);
            listBox1.SelectedIndex = 0;
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // The & operator evaluates both sides. Saving is refused only when the path is not
            // tied to the VNX file and no folder has been chosen.
            if (!chkExport.Checked & txtExportPath.Text == "")
            {
                MessageBox.Show("Export Path cannot be Blank Please Select the Export Path", "LorraRex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                SavePreferences();
                this.Close();
            }
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                dlgBrowse.ShowDialog();
                txtExportPath.Text = dlgBrowse.SelectedPath;
                // A three-character path is a drive root. Example: "C:\" has its last backslash at
                // index 2, so Substring(0, 2) leaves "C:".
                if (txtExportPath.Text.Length == 3)
                {
                    txtExportPath.Text = txtExportPath.Text.Substring(0, txtExportPath.Text.LastIndexOf(@"\"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "V Reports", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Nothing is written and the connection stays open here. Dispose releases it when the form
        /// is disposed.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            bCancel = true;
            Close();
        }

        private void form_init()
        {
            if (iTheme == 1)
            {
                VisualStyle = C1.Win.C1Ribbon.VisualStyle.Office2007Blue;
                c1Label1.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                cmdBrowse.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                cmdCancel.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                cmdUp.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                cmdDown.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                cmdOk.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                cmdRestore.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
                // The form background is copied from the hidden c1Label1 after its style has been
                // set, so the form's colour follows the chosen theme.
                BackColor = c1Label1.BackColor;
            }
            else if (iTheme == 2)
            {
                VisualStyle = C1.Win.C1Ribbon.VisualStyle.Office2007Silver;
                c1Label1.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
                cmdBrowse.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
                cmdCancel.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
                cmdUp.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
                cmdDown.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
                cmdOk.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
                cmdRestore.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Silver;
                BackColor = c1Label1.BackColor;
            }
            else
            {
                VisualStyle = C1.Win.C1Ribbon.VisualStyle.Office2007Black;
                c1Label1.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
                cmdBrowse.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
                cmdCancel.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
                cmdUp.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
                cmdDown.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
                cmdOk.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
                cmdRestore.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Black;
                BackColor = c1Label1.BackColor;
            }
        }

        private void radioPaperLetter_CheckedChanged(object sender, EventArgs e)
        {
            sPaperSize = "Letter";
        }

        private void radioPaperA4_CheckedChanged(object sender, EventArgs e)
        {
            sPaperSize = "A4";
        }

        /// <summary>
        /// Restores the defaults and closes without going through SavePreferences; the
        /// connection is closed when the dialog is disposed.
        /// </summary>
        private void c1Button1_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult = DialogResult.None;
            dlgResult = MessageBox.Show("Are you sure you want to reset the Preferences", "LorraRex", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                RestoreDefaults();
                MessageBox.Show("Preferences Restored Successfully . ", "LorraRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        /// <summary>
        /// Writes fixed values directly to the table and updates no controls except the field
        /// checkboxes. The caller closes the form afterwards, so these values show the next time
        /// the dialog loads.
        /// </summary>
        private void RestoreDefaults()
        {
            SetValue("CustomerSpecISOStyle", "True");
            SetValue("CustomerSpecFactoryStyle", "False");
            SetValue("ExportPDFByBook", "True");
            SetValue("ExportPDFBySheet", "False");
            SetValue("ExportPDFByTag", "False");
            SetValue("ITPMNProc", "False");
            SetValue("ExportPath", "");
            SetValue("VNXPath", "True");
            // This must match the comma format that setValidFor splits and getValidFor builds.
            SetValue("ValidForOrder", "Tag No,Item No,Line No");
            SetValue("ITPSheet", "False");
            SetValue("PrintCancel", "False");
            SetValue("PrintVelocity", "True");
            SetValue("JISUnits", "False");
            SetValue("PrintSerialOnITP", "False");
            SetValue("PaperSize", "Letter");
            SetValue("Theme", "1");
            SetValue("SigmaMessage", "True");
            SetValue("MultipleCopyPrint", "False");
            SetValue("Exclude Paint on Specifications", "False");
            for (int j = 0; j < lvFields.Items.Count; j++)
                lvFields.Items[j].Checked = true;
            SaveCheckedFields();
        }

        /// <summary>
        /// Enables or disables the customer specification sheet radio group. GetPreferences
        /// re-enables this group on load, so a call made before Load does not last.
        /// </summary>
        public void SetControlProp(bool value)
        {
            groupBox1.Enabled = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                m_vulconn.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the event handlers. Load runs Preferences_Load, the
        /// Restore Defaults button runs c1Button1_Click, and the list box and list view events
        /// drive the ordering and field-selection logic.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preferences));
            groupBox2 = new GroupBox();
            radioPDFTag = new RadioButton();
            radioPDFSingle = new RadioButton();
            radioPDFBook = new RadioButton();
            groupBox3 = new GroupBox();
            listBox1 = new ListBox();
            c1Label1 = new C1.Win.C1Input.C1Label();
            cmdDown = new C1.Win.C1Input.C1Button();
            cmdUp = new C1.Win.C1Input.C1Button();
            groupBox4 = new GroupBox();
            chkSerial = new CheckBox();
            chkMNProc = new CheckBox();
            chkITPSheet = new CheckBox();
            groupBox5 = new GroupBox();
            cmdBrowse = new C1.Win.C1Input.C1Button();
            txtExportPath = new TextBox();
            chkExport = new CheckBox();
            groupBox6 = new GroupBox();
            lvFields = new ListView();
            columnHeader1 = new ColumnHeader();
            label1 = new Label();
            dlgBrowse = new FolderBrowserDialog();
            cmdOk = new C1.Win.C1Input.C1Button();
            cmdCancel = new C1.Win.C1Input.C1Button();
            groupBox8 = new GroupBox();
            chkCancel = new CheckBox();
            groupBox9 = new GroupBox();
            chkVelocity = new CheckBox();
            groupBox10 = new GroupBox();
            chkJIS = new CheckBox();
            groupBox7 = new GroupBox();
            radioPaperA4 = new RadioButton();
            radioPaperLetter = new RadioButton();
            cmdRestore = new C1.Win.C1Input.C1Button();
            groupBox11 = new GroupBox();
            chkMultipleCopy = new CheckBox();
            groupBox12 = new GroupBox();
            chkSigmaMessage = new CheckBox();
            groupBox1 = new GroupBox();
            radioFactoryStyle = new RadioButton();
            radioISOStyle = new RadioButton();
            groupBox14 = new GroupBox();
            chkCV = new CheckBox();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)c1Label1).BeginInit();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox11.SuspendLayout();
            groupBox12.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox14.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(radioPDFTag);
            groupBox2.Controls.Add(radioPDFSingle);
            groupBox2.Controls.Add(radioPDFBook);
            groupBox2.Location = new System.Drawing.Point(3, 76);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(200, 97);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "PDF Exporting";
            // 
            // radioPDFTag
            // 
            radioPDFTag.AutoSize = true;
            radioPDFTag.Location = new System.Drawing.Point(10, 65);
            radioPDFTag.Name = "radioPDFTag";
            radioPDFTag.Size = new System.Drawing.Size(122, 17);
            radioPDFTag.TabIndex = 3;
            radioPDFTag.TabStop = true;
            radioPDFTag.Text = "PDF Reports by Tag";
            radioPDFTag.UseVisualStyleBackColor = true;
            // 
            // radioPDFSingle
            // 
            radioPDFSingle.AutoSize = true;
            radioPDFSingle.Location = new System.Drawing.Point(10, 42);
            radioPDFSingle.Name = "radioPDFSingle";
            radioPDFSingle.Size = new System.Drawing.Size(134, 17);
            radioPDFSingle.TabIndex = 2;
            radioPDFSingle.TabStop = true;
            radioPDFSingle.Text = "Individual PDF Reports";
            radioPDFSingle.UseVisualStyleBackColor = true;
            // 
            // radioPDFBook
            // 
            radioPDFBook.AutoSize = true;
            radioPDFBook.Location = new System.Drawing.Point(10, 19);
            radioPDFBook.Name = "radioPDFBook";
            radioPDFBook.Size = new System.Drawing.Size(174, 17);
            radioPDFBook.TabIndex = 1;
            radioPDFBook.TabStop = true;
            radioPDFBook.Text = "PDF Book with multiple Reports";
            radioPDFBook.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(listBox1);
            groupBox3.Controls.Add(c1Label1);
            groupBox3.Controls.Add(cmdDown);
            groupBox3.Controls.Add(cmdUp);
            groupBox3.Location = new System.Drawing.Point(3, 189);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(200, 83);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            groupBox3.Text = "ITP Valid For Order";
            // 
            // listBox1
            // 
            listBox1.FormattingEnabled = true;
            listBox1.Location = new System.Drawing.Point(6, 19);
            listBox1.Name = "listBox1";
            listBox1.Size = new System.Drawing.Size(149, 56);
            listBox1.TabIndex = 14;
            listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
            // 
            // c1Label1
            // 
            c1Label1.AutoSize = true;
            c1Label1.BackColor = System.Drawing.Color.FromArgb(234, 242, 251);
            c1Label1.BorderStyle = BorderStyle.FixedSingle;
            c1Label1.ForeColor = System.Drawing.Color.Black;
            c1Label1.Location = new System.Drawing.Point(45, 29);
            c1Label1.Name = "c1Label1";
            c1Label1.Size = new System.Drawing.Size(53, 15);
            c1Label1.TabIndex = 12;
            c1Label1.Tag = null;
            c1Label1.Visible = false;
            c1Label1.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // cmdDown
            // 
            cmdDown.Image = (System.Drawing.Image)resources.GetObject("cmdDown.Image");
            cmdDown.Location = new System.Drawing.Point(161, 52);
            cmdDown.Name = "cmdDown";
            cmdDown.Size = new System.Drawing.Size(30, 25);
            cmdDown.TabIndex = 13;
            cmdDown.UseVisualStyleBackColor = true;
            cmdDown.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            cmdDown.Click += new EventHandler(cmdDown_Click);
            // 
            // cmdUp
            // 
            cmdUp.Image = (System.Drawing.Image)resources.GetObject("cmdUp.Image");
            cmdUp.Location = new System.Drawing.Point(161, 19);
            cmdUp.Name = "cmdUp";
            cmdUp.Size = new System.Drawing.Size(30, 25);
            cmdUp.TabIndex = 12;
            cmdUp.UseVisualStyleBackColor = true;
            cmdUp.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            cmdUp.Click += new EventHandler(cmdUp_Click);
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(chkSerial);
            groupBox4.Controls.Add(chkMNProc);
            groupBox4.Controls.Add(chkITPSheet);
            groupBox4.Location = new System.Drawing.Point(2, 280);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(200, 84);
            groupBox4.TabIndex = 3;
            groupBox4.TabStop = false;
            groupBox4.Text = "ITP";
            // 
            // chkSerial
            // 
            chkSerial.AutoSize = true;
            chkSerial.Location = new System.Drawing.Point(10, 61);
            chkSerial.Name = "chkSerial";
            chkSerial.Size = new System.Drawing.Size(165, 17);
            chkSerial.TabIndex = 2;
            chkSerial.Text = "Print Serial No. on ITP Sheet.";
            chkSerial.UseVisualStyleBackColor = true;
            // 
            // chkMNProc
            // 
            chkMNProc.AutoSize = true;
            chkMNProc.Location = new System.Drawing.Point(10, 38);
            chkMNProc.Name = "chkMNProc";
            chkMNProc.Size = new System.Drawing.Size(179, 17);
            chkMNProc.TabIndex = 1;
            chkMNProc.Text = "Include MN Procedure in Report";
            chkMNProc.UseVisualStyleBackColor = true;
            // 
            // chkITPSheet
            // 
            chkITPSheet.AutoSize = true;
            chkITPSheet.Location = new System.Drawing.Point(10, 15);
            chkITPSheet.Name = "chkITPSheet";
            chkITPSheet.Size = new System.Drawing.Size(162, 17);
            chkITPSheet.TabIndex = 0;
            chkITPSheet.Text = "Print ITP Sheet for Line Item ";
            chkITPSheet.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(cmdBrowse);
            groupBox5.Controls.Add(txtExportPath);
            groupBox5.Controls.Add(chkExport);
            groupBox5.Location = new System.Drawing.Point(4, 463);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(458, 68);
            groupBox5.TabIndex = 4;
            groupBox5.TabStop = false;
            groupBox5.Text = "Export Path";
            // 
            // cmdBrowse
            // 
            cmdBrowse.Location = new System.Drawing.Point(388, 42);
            cmdBrowse.Name = "cmdBrowse";
            cmdBrowse.Size = new System.Drawing.Size(59, 21);
            cmdBrowse.TabIndex = 9;
            cmdBrowse.Text = "Browse";
            cmdBrowse.UseVisualStyleBackColor = true;
            cmdBrowse.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            cmdBrowse.Click += new EventHandler(cmdBrowse_Click);
            // 
            // txtExportPath
            // 
            txtExportPath.Location = new System.Drawing.Point(10, 42);
            txtExportPath.Name = "txtExportPath";
            txtExportPath.ReadOnly = true;
            txtExportPath.Size = new System.Drawing.Size(372, 20);
            txtExportPath.TabIndex = 2;
            // 
            // chkExport
            // 
            chkExport.AutoSize = true;
            chkExport.Location = new System.Drawing.Point(10, 19);
            chkExport.Name = "chkExport";
            chkExport.Size = new System.Drawing.Size(111, 17);
            chkExport.TabIndex = 1;
            chkExport.Text = "Same as VNX File";
            chkExport.UseVisualStyleBackColor = true;
            chkExport.CheckedChanged += new EventHandler(chkExport_CheckedChanged);
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(lvFields);
            groupBox6.Location = new System.Drawing.Point(208, 3);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(252, 141);
            groupBox6.TabIndex = 1;
            groupBox6.TabStop = false;
            groupBox6.Text = "Excel Export Fields";
            // 
            // lvFields
            // 
            lvFields.CheckBoxes = true;
            lvFields.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            lvFields.Location = new System.Drawing.Point(6, 19);
            lvFields.Name = "lvFields";
            lvFields.Size = new System.Drawing.Size(240, 112);
            lvFields.TabIndex = 0;
            lvFields.UseCompatibleStateImageBehavior = false;
            lvFields.View = View.Details;
            lvFields.ItemCheck += new ItemCheckEventHandler(lvFields_ItemCheck);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Available Fields";
            columnHeader1.Width = 205;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 541);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(212, 13);
            label1.TabIndex = 7;
            label1.Text = "Copyright © Powered by ActivePDF ToolKit";
            // 
            // cmdOk
            // 
            cmdOk.Location = new System.Drawing.Point(348, 536);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(52, 21);
            cmdOk.TabIndex = 10;
            cmdOk.Text = "Ok";
            cmdOk.UseVisualStyleBackColor = true;
            cmdOk.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            cmdOk.Click += new EventHandler(cmdOk_Click);
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(408, 536);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(52, 21);
            cmdCancel.TabIndex = 11;
            cmdCancel.Text = "Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(chkCancel);
            groupBox8.Location = new System.Drawing.Point(1, 371);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(200, 34);
            groupBox8.TabIndex = 12;
            groupBox8.TabStop = false;
            groupBox8.Text = "Cancel Item";
            // 
            // chkCancel
            // 
            chkCancel.AutoSize = true;
            chkCancel.Location = new System.Drawing.Point(10, 14);
            chkCancel.Name = "chkCancel";
            chkCancel.Size = new System.Drawing.Size(106, 17);
            chkCancel.TabIndex = 1;
            chkCancel.Text = "Print Cancel Item";
            chkCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(chkVelocity);
            groupBox9.Location = new System.Drawing.Point(208, 239);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(252, 40);
            groupBox9.TabIndex = 13;
            groupBox9.TabStop = false;
            groupBox9.Text = "Display Velocity";
            // 
            // chkVelocity
            // 
            chkVelocity.AutoSize = true;
            chkVelocity.Location = new System.Drawing.Point(10, 17);
            chkVelocity.Name = "chkVelocity";
            chkVelocity.Size = new System.Drawing.Size(231, 17);
            chkVelocity.TabIndex = 1;
            chkVelocity.Text = "Display Velocity When Condition is Flashing";
            chkVelocity.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(chkJIS);
            groupBox10.Location = new System.Drawing.Point(210, 331);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(252, 40);
            groupBox10.TabIndex = 14;
            groupBox10.TabStop = false;
            groupBox10.Text = "Unit of Measure";
            // 
            // chkJIS
            // 
            chkJIS.AutoSize = true;
            chkJIS.Location = new System.Drawing.Point(10, 17);
            chkJIS.Name = "chkJIS";
            chkJIS.Size = new System.Drawing.Size(92, 17);
            chkJIS.TabIndex = 1;
            chkJIS.Text = "Print JIS Units";
            chkJIS.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(radioPaperA4);
            groupBox7.Controls.Add(radioPaperLetter);
            groupBox7.Location = new System.Drawing.Point(210, 377);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(252, 74);
            groupBox7.TabIndex = 15;
            groupBox7.TabStop = false;
            groupBox7.Text = "Paper Size";
            // 
            // radioPaperA4
            // 
            radioPaperA4.AutoSize = true;
            radioPaperA4.Location = new System.Drawing.Point(6, 43);
            radioPaperA4.Name = "radioPaperA4";
            radioPaperA4.Size = new System.Drawing.Size(146, 17);
            radioPaperA4.TabIndex = 2;
            radioPaperA4.TabStop = true;
            radioPaperA4.Text = "A4 (8.27 by 11.69 inches)";
            radioPaperA4.UseVisualStyleBackColor = true;
            radioPaperA4.CheckedChanged += new EventHandler(radioPaperA4_CheckedChanged);
            // 
            // radioPaperLetter
            // 
            radioPaperLetter.AutoSize = true;
            radioPaperLetter.Location = new System.Drawing.Point(6, 17);
            radioPaperLetter.Name = "radioPaperLetter";
            radioPaperLetter.Size = new System.Drawing.Size(139, 17);
            radioPaperLetter.TabIndex = 1;
            radioPaperLetter.TabStop = true;
            radioPaperLetter.Text = "Letter (8.5 by 11 inches)";
            radioPaperLetter.UseVisualStyleBackColor = true;
            radioPaperLetter.CheckedChanged += new EventHandler(radioPaperLetter_CheckedChanged);
            // 
            // cmdRestore
            // 
            cmdRestore.Location = new System.Drawing.Point(248, 536);
            cmdRestore.Name = "cmdRestore";
            cmdRestore.Size = new System.Drawing.Size(92, 21);
            cmdRestore.TabIndex = 16;
            cmdRestore.Text = "Restore Defaults";
            cmdRestore.UseVisualStyleBackColor = true;
            cmdRestore.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            cmdRestore.Click += new EventHandler(c1Button1_Click);
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(chkMultipleCopy);
            groupBox11.Location = new System.Drawing.Point(208, 150);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new System.Drawing.Size(254, 44);
            groupBox11.TabIndex = 17;
            groupBox11.TabStop = false;
            groupBox11.Text = "Multiple Copy Printing";
            // 
            // chkMultipleCopy
            // 
            chkMultipleCopy.AutoSize = true;
            chkMultipleCopy.Location = new System.Drawing.Point(10, 19);
            chkMultipleCopy.Name = "chkMultipleCopy";
            chkMultipleCopy.Size = new System.Drawing.Size(216, 17);
            chkMultipleCopy.TabIndex = 3;
            chkMultipleCopy.Text = "Print Multiple Copy of Reports as per Qty";
            chkMultipleCopy.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(chkSigmaMessage);
            groupBox12.Location = new System.Drawing.Point(208, 200);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(254, 39);
            groupBox12.TabIndex = 18;
            groupBox12.TabStop = false;
            groupBox12.Text = "Display Sigma Message";
            // 
            // chkSigmaMessage
            // 
            chkSigmaMessage.AutoSize = true;
            chkSigmaMessage.Location = new System.Drawing.Point(10, 19);
            chkSigmaMessage.Name = "chkSigmaMessage";
            chkSigmaMessage.Size = new System.Drawing.Size(226, 17);
            chkSigmaMessage.TabIndex = 2;
            chkSigmaMessage.Text = "Print Sigma Message on Calculation Sheet";
            chkSigmaMessage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(radioFactoryStyle);
            groupBox1.Controls.Add(radioISOStyle);
            groupBox1.Location = new System.Drawing.Point(4, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(200, 73);
            groupBox1.TabIndex = 22;
            groupBox1.TabStop = false;
            groupBox1.Text = "Customer Specification sheet";
            // 
            // radioFactoryStyle
            // 
            radioFactoryStyle.AutoSize = true;
            radioFactoryStyle.Location = new System.Drawing.Point(10, 42);
            radioFactoryStyle.Name = "radioFactoryStyle";
            radioFactoryStyle.Size = new System.Drawing.Size(184, 30);
            radioFactoryStyle.TabIndex = 1;
            radioFactoryStyle.TabStop = true;
            radioFactoryStyle.Text = "Factory Style Specification Sheet \n (NORSOK Only)";
            radioFactoryStyle.UseVisualStyleBackColor = true;
            // 
            // radioISOStyle
            // 
            radioISOStyle.AutoSize = true;
            radioISOStyle.Location = new System.Drawing.Point(10, 19);
            radioISOStyle.Name = "radioISOStyle";
            radioISOStyle.Size = new System.Drawing.Size(163, 17);
            radioISOStyle.TabIndex = 0;
            radioISOStyle.TabStop = true;
            radioISOStyle.Text = "ISA Style Specification Sheet";
            radioISOStyle.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(chkCV);
            groupBox14.Location = new System.Drawing.Point(210, 285);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new System.Drawing.Size(252, 40);
            groupBox14.TabIndex = 15;
            groupBox14.TabStop = false;
            groupBox14.Text = "Display Cv (For 84003 only)";
            // 
            // chkCV
            // 
            chkCV.AutoSize = true;
            chkCV.Location = new System.Drawing.Point(10, 17);
            chkCV.Name = "chkCV";
            chkCV.Size = new System.Drawing.Size(95, 17);
            chkCV.TabIndex = 1;
            chkCV.Text = "Print Rated Cv";
            chkCV.UseVisualStyleBackColor = true;
            // 
            // Preferences
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(469, 564);
            Controls.Add(groupBox14);
            Controls.Add(groupBox1);
            Controls.Add(groupBox12);
            Controls.Add(groupBox11);
            Controls.Add(cmdRestore);
            Controls.Add(groupBox7);
            Controls.Add(groupBox10);
            Controls.Add(cmdOk);
            Controls.Add(groupBox9);
            Controls.Add(cmdCancel);
            Controls.Add(groupBox8);
            Controls.Add(label1);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Preferences";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Preferences";
            Load += new EventHandler(Preferences_Load);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)c1Label1).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
