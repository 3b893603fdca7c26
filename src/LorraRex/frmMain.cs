/*
 * Shows a quote file (.vnx) loaded through a QSRC object. The header and the lines go to the top
 * list. The view picked in cboView, or the Quote menu entry clicked, fills the lower list through
 * ShowList, which turns any list into rows by reflection. Every handler works on the single
 * m_qsrc: it calls the QSRC Load or get methods first and then reads the fields, so that order
 * must be kept. Checked lines are passed to QSRC as a comma-separated string, and the selected
 * line as its line-number text. With a non-zero mode on the command line, the constructor loads
 * everything and ends the process before any window shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LorraRex
{
    public class frmMain : C1.Win.C1Ribbon.C1RibbonForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblUsage;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuOpen;
        private ToolStripMenuItem mnuPreferences;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuQuote;
        private ToolStripMenuItem mnuDiscounts;
        private ToolStripMenuItem mnuQuoteNotes;
        private ToolStripMenuItem mnuITP;
        private ToolStripMenuItem mnuITPSummary;
        private ToolStripMenuItem mnuFactory;
        private ToolStripMenuItem mnuChecks;
        private Label lblHeader;
        private ListView lvLines;
        private ComboBox cboView;
        private ListView lvData;
        private OpenFileDialog dlgOpen;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Shared by every handler; each view reads its fields right after making its own QSRC
        /// calls, so the fields hold whatever the latest calls left.
        /// </summary>
        public QSRC m_qsrc;
        /// <summary>
        /// Stays empty unless the args constructor runs, so frmMain_Load opens nothing for the
        /// plain and help windows.
        /// </summary>
        private string[] m_args = new string[0];
        /// <summary>
        /// Path of the open quote, or "" before one opens; only mnuPreferences_Click reads it.
        /// </summary>
        private string m_sFile = "";
        /// <summary>
        /// Theme number from the preferences, 0 when the stored value is missing or not a number;
        /// it is handed to Preferences.
        /// </summary>
        private int m_iTheme;

        /// <summary>
        /// QSRC must exist before ReadPreferences runs, because ReadPreferences writes
        /// sValidForOrder on it.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            m_qsrc = new QSRC();
            ReadPreferences();
        }

        /// <summary>
        /// Help mode: the window lists the command-line forms that Program.cs accepts.
        /// </summary>
        public frmMain(string sHelp)
        {
            InitializeComponent();
            // Hiding the menu keeps out of reach every handler that uses m_qsrc, since this
            // constructor creates none; m_args stays empty, so Load opens nothing.
            menuStrip1.Visible = false;
            lblHeader.Visible = false;
            splitContainer1.Visible = false;
            lblUsage.Text = "Usage:\r\n"
                + "  LorraRex                     opens the main window\r\n"
                + "  LorraRex /?                  shows this help\r\n"
                + "  LorraRex <quote.vnx>         opens the quote in the main window\r\n"
                + "  LorraRex <quote.vnx> <mode>  mode 0 opens the quote in the main window;\r\n"
                + "                               any other mode loads it silently, without a window\r\n";
            lblUsage.Visible = true;
        }

        /// <summary>
        /// args[0] is the quote, opened when the window loads; args[1], when given, is the mode.
        /// A mode other than 0 is silent: no window, the quote and every line are loaded, and the
        /// process exits with 0 (the code's own handlers log a failure and exit with 7).
        /// </summary>
        public frmMain(string[] args) : this()
        {
            m_args = args;
            // A mode that is not a number makes TryParse store 0, so "q.vnx x" opens the window
            // just like "q.vnx 0", while "q.vnx 2" runs silently.
            if (args.Length > 1)
                int.TryParse(args[1], out m_qsrc.iAppMode);
            if (m_qsrc.iAppMode != 0)
            {
                // The tray icon is visible only while the silent load runs.
                m_qsrc.notifyIcon1.Visible = true;
                m_qsrc.sVNXFile = args[0];
                m_qsrc.sPrintStartTime = DateTime.Now.ToString();
                // Opening here, in the constructor, means Environment.Exit ends the process before
                // the form is shown or its Load event runs.
                if (!OpenQuote(args[0]))
                    Environment.Exit(7);
                // Each line is loaded in the order of m_CO_LINES; nothing is displayed, since Exit
                // follows.
                foreach (QSRC.typeCO_LINE line in m_qsrc.m_CO_LINES)
                    m_qsrc.LoadLine(line.lineno);
                m_qsrc.notifyIcon1.Visible = false;
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Same as the array form: sMode decides between the window and the silent load.
        /// </summary>
        public frmMain(string sFile, string sMode) : this(new string[] { sFile, sMode })
        {
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // In window mode the quote opens here rather than in the constructor, once the
            // controls exist; a failed open leaves the window empty.
            if (m_args.Length > 0)
                OpenQuote(m_args[0]);
        }

        /// <summary>
        /// Opens the quote, sets QSRC's language from it (CONTRACT_LANG_ID, 1 when it is 0), and
        /// shows its header and lines.
        /// </summary>
        private bool OpenQuote(string sFile)
        {
            // On failure the previous quote's header, lines and m_sFile stay as they were.
            if (!m_qsrc.LoadFile(sFile))
                return false;
            m_sFile = sFile;
            long language;
            // A missing or non-numeric id leaves language at 0, which falls back to 1; for example
            // "3" gives 3 and "" gives 1.
            long.TryParse(m_qsrc.m_CO.CONTRACT_LANG_ID, out language);
            m_qsrc.SetLanguageID(language == 0 ? 1 : language);
            lblHeader.Text = "Quote " + m_qsrc.m_CO.quoteno + " rev " + m_qsrc.m_CO.quoterev + "   " + m_qsrc.m_CO.quotedate
                + "   PO " + m_qsrc.m_CO.custpo + "\r\n" + m_qsrc.m_CUSTOMER.name + ", " + m_qsrc.m_CUSTOMER.address1 + ", "
                + m_qsrc.m_CUSTOMER.city + ", " + m_qsrc.m_CUSTOMER.country + "   Contact: " + m_qsrc.m_CUSTOMER.contact;
            // The line number goes in the first column, whose Text the handlers below take as the
            // line.
            lvLines.Items.Clear();
            foreach (QSRC.typeCO_LINE line in m_qsrc.m_CO_LINES)
                lvLines.Items.Add(new ListViewItem(new string[] { line.lineno, line.product, line.description, line.qty }));
            // lvData is cleared because it still shows data of the previous quote.
            lvData.Clear();
            Text = "LorraRex - " + Path.GetFileName(sFile);
            return true;
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog(this) == DialogResult.OK)
                OpenQuote(dlgOpen.FileName);
        }

        private void lvLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is removed and no item is left; MultiSelect
            // is off, so exactly one item is the only other case.
            if (lvLines.SelectedItems.Count == 1)
            {
                // These loads run in this order before ShowLineView reads QSRC's lists.
                m_qsrc.LoadLine(lvLines.SelectedItems[0].Text);
                // A line without a plan leaves these lists as the previous line left them.
                m_qsrc.m_FactoryQPlan.Clear();
                m_qsrc.m_fqp_special.Clear();
                m_qsrc.LaodFactoryQPlans();
                m_qsrc.LoadQp_Impact();
                m_qsrc.Load_Technical_notes();
                ShowLineView();
            }
        }

        private void cboView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching views reuses what the last selection loaded; nothing is shown unless
            // exactly one line is selected.
            if (lvLines.SelectedItems.Count == 1)
                ShowLineView();
        }

        /// <summary>
        /// Shows what LoadLine filled for the selected line, as chosen in cboView.
        /// </summary>
        private void ShowLineView()
        {
            // Entries follow the order of cboView's items, so index 0 is Configuration and index
            // 10, Tags and SAP numbers, is null; a new view must go into both at the same
            // position. The note references are wrapped in a one-item array so ShowList shows them
            // as a single row.
            IEnumerable[] lists = { m_qsrc.m_CONFIG, m_qsrc.m_CurrentComponentPrices, m_qsrc.m_ItemNotes,
                m_qsrc.m_ExceptionArray, m_qsrc.m_Revisions, m_qsrc.m_TRS_Data, new string[] { m_qsrc.GetFNNoteRefs() },
                m_qsrc.m_FactoryQPlan, m_qsrc.m_fqp_special, m_qsrc.m_QPImpact, null };
            // The ?? builds the tag rows only when the null entry is chosen, since TagRows makes
            // QSRC calls for the selected line.
            ShowList(lists[cboView.SelectedIndex] ?? TagRows(lvLines.SelectedItems[0].Text));
        }

        /// <summary>
        /// The line's tags, serial numbers and SAP line numbers, and the SAP line number of each tag.
        /// </summary>
        private ArrayList TagRows(string sLine)
        {
            // Throws FormatException if the line text is not an integer.
            int iLine = int.Parse(sLine);
            // These three calls run before the rows are built. The loop below pairs m_ItemTags and
            // m_ItemSerialNo by index, so the serial list must be at least as long as the tag
            // list.
            m_qsrc.getAllAdditionalTags(sLine);
            m_qsrc.getSecondryTagList(sLine);
            m_qsrc.getSecondrySerialNoList(sLine);
            ArrayList rows = new ArrayList();
            rows.Add(new DictionaryEntry("Tags", m_qsrc.getAdditionalTags(sLine)));
            rows.Add(new DictionaryEntry("Serial numbers", m_qsrc.getAdditionalSerialNo(sLine)));
            rows.Add(new DictionaryEntry("SAP line numbers", m_qsrc.getAllSAPLinenumbers(iLine)));
            // The list is converted to string[] so string.Join can take it; every element must be
            // a string or the conversion fails.
            rows.Add(new DictionaryEntry("All tags", string.Join(",", (string[])m_qsrc.m_Tags_list.ToArray(typeof(string)))));
            for (int i = 0; i < m_qsrc.m_ItemTags.Count; i++)
                rows.Add(new DictionaryEntry("Tag " + m_qsrc.m_ItemTags[i] + ", serial " + m_qsrc.m_ItemSerialNo[i], m_qsrc.getSAPLineno(iLine, m_qsrc.m_ItemTags[i].ToString())));
            return rows;
        }

        /// <summary>
        /// Fills lvData with one row per item and one column per public field of its type; a keyed
        /// list shows its key first, and an item without fields shows itself.
        /// </summary>
        private void ShowList(IEnumerable list)
        {
            lvData.BeginUpdate();
            lvData.Clear();
            foreach (object entry in list)
            {
                // For a DictionaryEntry the value supplies the columns and the key becomes the
                // first cell.
                object item = entry is DictionaryEntry ? ((DictionaryEntry)entry).Value : entry;
                // Only public instance fields count; properties are not shown. A string has no
                // such fields, so it falls to the Value column.
                FieldInfo[] fields = item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
                // Columns come from the first item alone, because lvData.Clear removed the old
                // ones. Later items of another type still add one cell per field of their own
                // type, under these headers. For example, DictionaryEntry("Tags", "A,B") makes
                // columns Key and Value with cells Tags and A,B.
                if (lvData.Columns.Count == 0)
                {
                    if (entry is DictionaryEntry)
                        lvData.Columns.Add("Key", 200);
                    foreach (FieldInfo field in fields)
                        lvData.Columns.Add(field.Name, 110);
                    if (fields.Length == 0)
                        lvData.Columns.Add("Value", 300);
                }
                List<string> cells = new List<string>();
                if (entry is DictionaryEntry)
                    cells.Add(((DictionaryEntry)entry).Key.ToString());
                foreach (FieldInfo field in fields)
                    cells.Add(Convert.ToString(field.GetValue(item)));
                if (fields.Length == 0)
                    cells.Add(item.ToString());
                lvData.Items.Add(new ListViewItem(cells.ToArray()));
            }
            lvData.EndUpdate();
        }

        /// <summary>
        /// The checked lines as QSRC takes them, e.g. "1,3".
        /// </summary>
        private string CheckedLines()
        {
            List<string> lines = new List<string>();
            foreach (ListViewItem item in lvLines.CheckedItems)
                lines.Add(item.Text);
            return string.Join(",", lines.ToArray());
        }

        /// <summary>
        /// The checked lines' paint notes and the quote's notes, each with the items it applies to.
        /// </summary>
        private void mnuQuoteNotes_Click(object sender, EventArgs e)
        {
            string sLines = CheckedLines();
            // Both are reset before the loop, so what follows starts only from what this click
            // loads.
            m_qsrc.ResetPaintNoteMap();
            m_qsrc.m_AllSelectedItemNotes.Clear();
            // With no line checked, Split yields one empty string, which the check skips; the
            // quote notes are still listed.
            foreach (string sLine in sLines.Split(','))
                if (sLine != "")
                    m_qsrc.LoadLine(sLine);
            m_qsrc.LoadQuoteNotes();
            ArrayList rows = new ArrayList();
            foreach (QSRC.typeNote note in m_qsrc.m_AllSelectedItemNotes.Values)
                if (note.szNoteType.StartsWith("A"))
                    rows.Add(new DictionaryEntry(m_qsrc.getPaintNoteAppliedFor(note.szNoteCategory, note.szNoteID, "P0" + note.szNoteReference, sLines), note));
            foreach (QSRC.typeNote note in m_qsrc.m_QuoteNotes)
                rows.Add(new DictionaryEntry(note.szNoteType.StartsWith("C") ? m_qsrc.getNoteAppliedFor(note.szNoteReference, sLines) : "", note));
            ShowList(rows);
        }

        /// <summary>
        /// Loads the inspection and test plans of the lines into m_ITP, when the quote has any.
        /// </summary>
        private bool LoadITP(string sLines)
        {
            // With no lines, checkITP is not called at all.
            if (sLines == "" || !m_qsrc.checkITP())
                return false;
            m_qsrc.LoadITP(sLines);
            return true;
        }

        /// <summary>
        /// The options of each inspection and test plan of the checked lines, under the plan and
        /// the items it is valid for.
        /// </summary>
        private void mnuITP_Click(object sender, EventArgs e)
        {
            string sLines = CheckedLines();
            ArrayList rows = new ArrayList();
            // When LoadITP returns false, rows stays empty and ShowList only clears lvData.
            if (LoadITP(sLines))
            {
                foreach (QSRC.typeITP itp in m_qsrc.m_ITP)
                {
                    // getITPID returns text, and int.Parse throws if that text is not a whole
                    // number.
                    int iITP_ID = int.Parse(m_qsrc.getITPID(itp.sDesignation));
                    // Headers and options are loaded for each plan before m_ITPHeaders and
                    // m_ITPOptions are read below; custom options are loaded only when
                    // checkCustomITP reports them.
                    m_qsrc.LoadITPHeadersInfo(iITP_ID);
                    m_qsrc.LoadITPOptionsInfo(iITP_ID, m_qsrc.getITPTypeID(iITP_ID));
                    if (m_qsrc.checkCustomITP(iITP_ID))
                        m_qsrc.LoadCustomITPOption(iITP_ID);
                    string sPlan = itp.sDesignation + " " + itp.sITP_Title + " - " + m_qsrc.m_ITPHeaders.sITitle
                        + ", valid for " + m_qsrc.getITPValidFor(itp.sDesignation, sLines, itp.iConfigratorID);
                    foreach (QSRC.typeITPOptions option in m_qsrc.m_ITPOptions)
                    {
                        // The sample plan is shown translated for m_LanguageID; each option row is
                        // keyed by the plan text, so the plan repeats on every row.
                        QSRC.typeITPOptions shown = option;
                        shown.sSamplePlan = m_qsrc.getTrans_SamplePlan(option.sSamplePlan, m_qsrc.m_LanguageID);
                        rows.Add(new DictionaryEntry(sPlan, shown));
                    }
                }
            }
            ShowList(rows);
        }

        /// <summary>
        /// For each plan of the checked lines: its comments, acceptance criteria, non-standard
        /// options and standard options with inspection points; and the gauge pressure unit.
        /// </summary>
        private void mnuITPSummary_Click(object sender, EventArgs e)
        {
            string sLines = CheckedLines();
            ArrayList rows = new ArrayList();
            if (LoadITP(sLines))
            {
                foreach (QSRC.typeITP itp in m_qsrc.m_ITP)
                {
                    rows.Add(new DictionaryEntry(itp.sDesignation + " comments", m_qsrc.getITPComments(itp.sDesignation)));
                    // This call precedes the loop, which reads m_ITPAcceptanceCrertia and adds one
                    // row per criterion.
                    m_qsrc.getITPAcceptanceCriteria(itp.nITP_ID.ToString());
                    foreach (string sCriteria in m_qsrc.m_ITPAcceptanceCrertia)
                        rows.Add(new DictionaryEntry(itp.sDesignation + " acceptance criteria", sCriteria));
                    rows.Add(new DictionaryEntry(itp.sDesignation + " non-standard options", m_qsrc.getNONStandardITPOptions(itp.nITP_ID)));
                    rows.Add(new DictionaryEntry(itp.sDesignation + " standard options with inspection points", m_qsrc.getStandardOptsWthInsp_points(itp.nITP_ID)));
                }
            }
            // This row is added even when no line is checked or the quote has no plans.
            rows.Add(new DictionaryEntry("Gauge pressure unit", m_qsrc.GetGaugeUnit(m_qsrc.GetParmValue("Parameters.GlobalParms.sPressureUOM"))));
            ShowList(rows);
        }

        /// <summary>
        /// The checks made before printing, with the verdict of each, for the checked lines.
        /// </summary>
        private void mnuChecks_Click(object sender, EventArgs e)
        {
            string sLines = CheckedLines();
            ArrayList rows = new ArrayList();
            // With nothing checked, lvData is cleared and the method returns before any QSRC call.
            if (sLines == "")
            {
                ShowList(rows);
                return;
            }
            foreach (string sLine in sLines.Split(','))
            {
                // int.Parse throws if a line text is not numeric.
                int iLine = int.Parse(sLine);
                rows.Add(new DictionaryEntry("Line " + sLine + ": all options selected", m_qsrc.isLineVaild(iLine).ToString()));
                // isFreezed takes no line, so every line shows the same value.
                rows.Add(new DictionaryEntry("Line " + sLine + ": frozen", m_qsrc.isFreezed.ToString()));
                rows.Add(new DictionaryEntry("Line " + sLine + ": ITP valid", m_qsrc.isITPVaild(iLine).ToString()));
                rows.Add(new DictionaryEntry("Line " + sLine + ": accessory item", m_qsrc.isAccessoryItem(iLine).ToString()));
                rows.Add(new DictionaryEntry("Line " + sLine + ": guided sell", m_qsrc.isGuidedSell(iLine).ToString()));
                // Called for each line just before m_co_validation is read.
                m_qsrc.get_nodestatusend(sLine);
                rows.Add(new DictionaryEntry("Line " + sLine + ": validation status", m_qsrc.m_co_validation.NODE_STATUS_END));
            }
            // The three quote-wide checks take all checked lines at once, for example "1,3".
            rows.Add(new DictionaryEntry("ITP assignment", m_qsrc.CheckITPAssignment(sLines).ToString()));
            rows.Add(new DictionaryEntry("Service", m_qsrc.CheckService(sLines).ToString()));
            rows.Add(new DictionaryEntry("Contact information", m_qsrc.CheckContactInfo(sLines).ToString()));
            ShowList(rows);
        }

        private void mnuFactory_Click(object sender, EventArgs e)
        {
            // With CheckOnClick set, the item has already toggled when Click fires, so Checked
            // holds the new state.
            m_qsrc.m_bFactory = mnuFactory.Checked;
        }

        private void mnuDiscounts_Click(object sender, EventArgs e)
        {
            m_qsrc.LoadDiscInfo();
            // LoadDiscInfo runs on every click, before the list is shown.
            ShowList(m_qsrc.m_DiscountComponents);
        }

        private void mnuPreferences_Click(object sender, EventArgs e)
        {
            Preferences pref = new Preferences();
            // The directory of the open quote, or "" when none is open.
            pref.sVNXPath = m_sFile == "" ? "" : Path.GetDirectoryName(Path.GetFullPath(m_sFile));
            pref.iTheme = m_iTheme;
            pref.ShowDialog(this);
            pref.Dispose();
            // Read again after the dialog closes, so the theme and ValidForOrder pick up any
            // change it stored.
            ReadPreferences();
        }

        /// <summary>
        /// The theme for Preferences and the ValidForOrder setting, which getITPValidFor reads.
        /// </summary>
        private void ReadPreferences()
        {
            // A missing or non-numeric theme leaves 0.
            int.TryParse(GetPreference("Theme"), out m_iTheme);
            // For example "a,b" becomes {"a","b"}; a missing setting gives a single empty entry.
            m_qsrc.sValidForOrder = GetPreference("ValidForOrder").Split(',');
        }

        /// <summary>
        /// A setting (category 'S') from ValspeQ.vul, or "" when the file or the row is missing.
        /// </summary>
        private string GetPreference(string sAttribName)
        {
            string sValue = "";
            OleDbConnection vulconn = new OleDbConnection();
            // The file is looked up in the user's Documents folder (SpecialFolder.Personal).
            vulconn.ConnectionString = "Provider = Microsoft.JET.OLEDB.4.0;Data Source = " + Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ValspeQ.vul";
            try
            {
                vulconn.Open();
                OleDbCommand cmdPREF = new OleDbCommand("SELECT ATTRIBVALUE FROM PRINT_PREFERENCE WHERE ATTRIBNAME = ? AND ATTRIBCATEGORY = 'S'", vulconn);
                // OleDb binds ? placeholders by position, so the parameter name is not matched
                // against anything.
                cmdPREF.Parameters.AddWithValue("@ATTRIBNAME", sAttribName);
                OleDbDataReader rsPREF = cmdPREF.ExecuteReader();
                // If several rows match, the last one read wins.
                while (rsPREF.Read())
                {
                    sValue = rsPREF.GetValue(0).ToString();
                }
                rsPREF.Close();
                cmdPREF.Dispose();
            }
            catch (OleDbException)
            {
            }
            // This is also reached after an OleDbException, such as a missing file or table, which
            // leaves sValue as ""; other exceptions propagate.
            vulconn.Dispose();
            return sValue;
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters here. The cboView items must match ShowLineView's lists. SelectedIndex is
        /// set to 0 before its handler is attached, so no view loads at startup. splitContainer1 is
        /// added first so its Fill area takes the space the Top-docked header and menu leave.
        /// </summary>
        private void InitializeComponent()
        {
            lblUsage = new Label();
            menuStrip1 = new MenuStrip();
            mnuFile = new ToolStripMenuItem();
            mnuOpen = new ToolStripMenuItem();
            mnuPreferences = new ToolStripMenuItem();
            mnuExit = new ToolStripMenuItem();
            mnuQuote = new ToolStripMenuItem();
            mnuDiscounts = new ToolStripMenuItem();
            mnuQuoteNotes = new ToolStripMenuItem();
            mnuITP = new ToolStripMenuItem();
            mnuITPSummary = new ToolStripMenuItem();
            mnuFactory = new ToolStripMenuItem();
            mnuChecks = new ToolStripMenuItem();
            lblHeader = new Label();
            splitContainer1 = new SplitContainer();
            lvLines = new ListView();
            cboView = new ComboBox();
            lvData = new ListView();
            dlgOpen = new OpenFileDialog();
            menuStrip1.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // lblUsage
            // 
            lblUsage.Dock = DockStyle.Fill;
            lblUsage.Font = new System.Drawing.Font("Courier New", 9F);
            lblUsage.Name = "lblUsage";
            lblUsage.Visible = false;
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { mnuFile, mnuQuote });
            menuStrip1.Name = "menuStrip1";
            // 
            // mnuFile
            // 
            mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuOpen, mnuPreferences, mnuExit });
            mnuFile.Name = "mnuFile";
            mnuFile.Text = "&File";
            // 
            // mnuOpen
            // 
            mnuOpen.Name = "mnuOpen";
            mnuOpen.Text = "&Open...";
            mnuOpen.Click += new EventHandler(mnuOpen_Click);
            // 
            // mnuPreferences
            // 
            mnuPreferences.Name = "mnuPreferences";
            mnuPreferences.Text = "&Preferences...";
            mnuPreferences.Click += new EventHandler(mnuPreferences_Click);
            // 
            // mnuExit
            // 
            mnuExit.Name = "mnuExit";
            mnuExit.Text = "E&xit";
            mnuExit.Click += new EventHandler(mnuExit_Click);
            // 
            // mnuQuote
            // 
            mnuQuote.DropDownItems.AddRange(new ToolStripItem[] { mnuChecks, mnuQuoteNotes, mnuITP, mnuITPSummary, mnuDiscounts, mnuFactory });
            mnuQuote.Name = "mnuQuote";
            mnuQuote.Text = "&Quote";
            // 
            // mnuChecks
            // 
            mnuChecks.Name = "mnuChecks";
            mnuChecks.Text = "&Checks before printing";
            mnuChecks.Click += new EventHandler(mnuChecks_Click);
            // 
            // mnuQuoteNotes
            // 
            mnuQuoteNotes.Name = "mnuQuoteNotes";
            mnuQuoteNotes.Text = "Quote &notes";
            mnuQuoteNotes.Click += new EventHandler(mnuQuoteNotes_Click);
            // 
            // mnuITP
            // 
            mnuITP.Name = "mnuITP";
            mnuITP.Text = "&Inspection and test plans";
            mnuITP.Click += new EventHandler(mnuITP_Click);
            // 
            // mnuITPSummary
            // 
            mnuITPSummary.Name = "mnuITPSummary";
            mnuITPSummary.Text = "ITP &summary";
            mnuITPSummary.Click += new EventHandler(mnuITPSummary_Click);
            // 
            // mnuFactory
            // 
            mnuFactory.CheckOnClick = true;
            mnuFactory.Name = "mnuFactory";
            mnuFactory.Text = "&Factory copy";
            mnuFactory.Click += new EventHandler(mnuFactory_Click);
            // 
            // mnuDiscounts
            // 
            mnuDiscounts.Name = "mnuDiscounts";
            mnuDiscounts.Text = "&Discount templates";
            mnuDiscounts.Click += new EventHandler(mnuDiscounts_Click);
            // 
            // lblHeader
            // 
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new System.Drawing.Size(800, 36);
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(lvLines);
            splitContainer1.Panel2.Controls.Add(lvData);
            splitContainer1.Panel2.Controls.Add(cboView);
            splitContainer1.Size = new System.Drawing.Size(800, 500);
            splitContainer1.SplitterDistance = 180;
            // 
            // lvLines
            // 
            lvLines.CheckBoxes = true;
            lvLines.Columns.Add("Line", 60);
            lvLines.Columns.Add("Product", 70);
            lvLines.Columns.Add("Description", 400);
            lvLines.Columns.Add("Qty", 60);
            lvLines.Dock = DockStyle.Fill;
            lvLines.FullRowSelect = true;
            lvLines.HideSelection = false;
            lvLines.MultiSelect = false;
            lvLines.Name = "lvLines";
            lvLines.View = View.Details;
            lvLines.SelectedIndexChanged += new EventHandler(lvLines_SelectedIndexChanged);
            // 
            // cboView
            // 
            cboView.Dock = DockStyle.Top;
            cboView.DropDownStyle = ComboBoxStyle.DropDownList;
            cboView.Items.AddRange(new object[] { "Configuration", "Price breakdown", "Notes", "Deviations", "Revisions", "TRS data",
                "Factory note references", "Factory quality plan", "Special quality plan", "Quality plan impact", "Tags and SAP numbers" });
            cboView.Name = "cboView";
            cboView.SelectedIndex = 0;
            cboView.SelectedIndexChanged += new EventHandler(cboView_SelectedIndexChanged);
            // 
            // lvData
            // 
            lvData.Dock = DockStyle.Fill;
            lvData.FullRowSelect = true;
            lvData.Name = "lvData";
            lvData.View = View.Details;
            // 
            // dlgOpen
            // 
            dlgOpen.Filter = "Quote files (*.vnx)|*.vnx";
            // 
            // frmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(900, 620);
            Controls.Add(splitContainer1);
            Controls.Add(lblHeader);
            Controls.Add(lblUsage);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LorraRex";
            Load += new EventHandler(frmMain_Load);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
