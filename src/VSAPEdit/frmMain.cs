/*
 * Edits the SAP order number and the SAP line numbers of a quote file through a QuoteVnx object.
 * OpenQuote reads the file and enables editing only when the quote is valid. The grid is bound
 * directly to the SAPLineNumbers table, and the order box writes SAPOrderNumber on every change,
 * so edits collect in m_quote until Save writes them. AutoFill numbers the lines of the selected
 * rows, after which the lines kept in m_lines are read again. Opening another quote and closing
 * the window both go through AskToSave, which can cancel them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VSAPEdit
{
    public class frmMain : Form
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuOpen;
        private ToolStripMenuItem mnuSave;
        private ToolStripMenuItem mnuExit;
        private Label lblCustomerPO;
        private Label lblOrder;
        private TextBox txtSAPOrder;
        private Button cmdAutoFill;
        private Button cmdSave;
        private Label lblStatus;
        private DataGridView gridLines;
        private OpenFileDialog dlgOpen;
        public QuoteVnx m_quote;
        /// <summary>
        /// Distinct LINE_NO values of the opened quote, used to read the same lines again after
        /// AutoFill; empty until a valid quote opens.
        /// </summary>
        private int[] m_lines = new int[0];

        public frmMain()
        {
            InitializeComponent();
        }

        public frmMain(string sFile) : this()
        {
            OpenQuote(sFile);
        }

        /// <summary>
        /// Reads the quote's SAP line numbers and order number; a quote whose tag counts do not
        /// match its line quantities is shown as not validated and cannot be edited.
        /// </summary>
        private void OpenQuote(string sFile)
        {
            // A new QuoteVnx replaces the previous one together with any edits it held.
            m_quote = new QuoteVnx(sFile);
            m_quote.ReadSAPLineNumbers();
            bool bValid = m_quote.IsValid;
            // One chained assignment enables or disables every editing control together.
            txtSAPOrder.Enabled = cmdAutoFill.Enabled = cmdSave.Enabled = mnuSave.Enabled = gridLines.Enabled = bValid;
            lblCustomerPO.Text = "Customer PO: " + m_quote.GetCustomerPO();
            if (!bValid)
            {
                lblStatus.Text = "The quote could not be validated: the tags of a line do not match its quantity.";
                gridLines.DataSource = null;
                return;
            }
            lblStatus.Text = sFile;
            m_quote.ReadSAPOrderNumber();
            // Setting Text fires txtSAPOrder_TextChanged, which writes the same number back to
            // m_quote.
            txtSAPOrder.Text = m_quote.SAPOrderNumber.ToString();
            // For example, rows with LINE_NO 1, 1 and 2 give {1, 2}.
            m_lines = m_quote.SAPLineNumbers.Rows.Cast<DataRow>().Select(dr => Convert.ToInt32(dr["LINE_NO"])).Distinct().ToArray();
            gridLines.DataSource = m_quote.SAPLineNumbers;
        }

        private void mnuOpen_Click(object sender, EventArgs e)
        {
            if (AskToSave() && dlgOpen.ShowDialog(this) == DialogResult.OK)
                OpenQuote(dlgOpen.FileName);
        }

        private void txtSAPOrder_TextChanged(object sender, EventArgs e)
        {
            int result;
            // Text that is not an integer, including an empty box, sets the number to null; the
            // null check skips events that fire before a quote is open.
            if (m_quote != null)
                m_quote.SAPOrderNumber = Int32.TryParse(txtSAPOrder.Text, out result) ? (int?)result : null;
        }

        /// <summary>
        /// Numbers the tags of the lines of the selected rows and saves them, then shows every line again.
        /// </summary>
        private void cmdAutoFill_Click(object sender, EventArgs e)
        {
            List<int> lines = new List<int>();
            foreach (DataGridViewCell cell in gridLines.SelectedCells)
                lines.Add(Convert.ToInt32(gridLines.Rows[cell.RowIndex].Cells["LINE_NO"].Value));
            try
            {
                m_quote.AutoFill(lines.Distinct().OrderBy(l => l).ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "VSAPEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Read again even after a failure, so the grid shows what the quote now holds.
            m_quote.ReadSAPLineNumbers(m_lines);
            gridLines.DataSource = m_quote.SAPLineNumbers;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Saves the edits; the quote's refusal of duplicate numbers and the file's errors are shown.
        /// </summary>
        private bool Save()
        {
            // Commits a cell still being edited into the bound table, so that edit is saved too.
            gridLines.EndEdit();
            try
            {
                m_quote.Save();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "VSAPEdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Asks before unsaved changes are left; false keeps them and the quote open.
        /// </summary>
        private bool AskToSave()
        {
            gridLines.EndEdit();
            if (m_quote == null || !m_quote.HasUnsavedChanges)
                return true;
            DialogResult answer = MessageBox.Show("Save the changes to the SAP numbers?", "VSAPEdit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel gives false; Yes also gives false when Save fails, so the quote stays open
            // with its edits.
            return answer == DialogResult.No || (answer == DialogResult.Yes && Save());
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the window open whenever AskToSave returns false.
            e.Cancel = !AskToSave();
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
        /// Every editing control starts disabled until OpenQuote finds a valid quote; the Save menu
        /// item shares cmdSave_Click.
        /// </summary>
        private void InitializeComponent()
        {
            menuStrip1 = new MenuStrip();
            mnuFile = new ToolStripMenuItem();
            mnuOpen = new ToolStripMenuItem();
            mnuSave = new ToolStripMenuItem();
            mnuExit = new ToolStripMenuItem();
            lblCustomerPO = new Label();
            lblOrder = new Label();
            txtSAPOrder = new TextBox();
            cmdAutoFill = new Button();
            cmdSave = new Button();
            lblStatus = new Label();
            gridLines = new DataGridView();
            dlgOpen = new OpenFileDialog();
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridLines).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { mnuFile });
            menuStrip1.Name = "menuStrip1";
            // 
            // mnuFile
            // 
            mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuOpen, mnuSave, mnuExit });
            mnuFile.Name = "mnuFile";
            mnuFile.Text = "&File";
            // 
            // mnuOpen
            // 
            mnuOpen.Name = "mnuOpen";
            mnuOpen.Text = "&Open...";
            mnuOpen.Click += new EventHandler(mnuOpen_Click);
            // 
            // mnuSave
            // 
            mnuSave.Enabled = false;
            mnuSave.Name = "mnuSave";
            mnuSave.Text = "&Save";
            mnuSave.Click += new EventHandler(cmdSave_Click);
            // 
            // mnuExit
            // 
            mnuExit.Name = "mnuExit";
            mnuExit.Text = "E&xit";
            mnuExit.Click += new EventHandler(mnuExit_Click);
            // 
            // lblCustomerPO
            // 
            lblCustomerPO.Location = new System.Drawing.Point(12, 34);
            lblCustomerPO.Name = "lblCustomerPO";
            lblCustomerPO.Size = new System.Drawing.Size(300, 20);
            // 
            // lblOrder
            // 
            lblOrder.Location = new System.Drawing.Point(320, 34);
            lblOrder.Name = "lblOrder";
            lblOrder.Size = new System.Drawing.Size(120, 20);
            lblOrder.Text = "SAP order number:";
            // 
            // txtSAPOrder
            // 
            txtSAPOrder.Enabled = false;
            txtSAPOrder.Location = new System.Drawing.Point(440, 31);
            txtSAPOrder.Name = "txtSAPOrder";
            txtSAPOrder.Size = new System.Drawing.Size(120, 20);
            txtSAPOrder.TextChanged += new EventHandler(txtSAPOrder_TextChanged);
            // 
            // cmdAutoFill
            // 
            cmdAutoFill.Enabled = false;
            cmdAutoFill.Location = new System.Drawing.Point(580, 29);
            cmdAutoFill.Name = "cmdAutoFill";
            cmdAutoFill.Size = new System.Drawing.Size(130, 24);
            cmdAutoFill.Text = "AutoFill selected lines";
            cmdAutoFill.Click += new EventHandler(cmdAutoFill_Click);
            // 
            // cmdSave
            // 
            cmdSave.Enabled = false;
            cmdSave.Location = new System.Drawing.Point(720, 29);
            cmdSave.Name = "cmdSave";
            cmdSave.Size = new System.Drawing.Size(70, 24);
            cmdSave.Text = "Save";
            cmdSave.Click += new EventHandler(cmdSave_Click);
            // 
            // lblStatus
            // 
            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(800, 20);
            // 
            // gridLines
            // 
            gridLines.AllowUserToAddRows = false;
            gridLines.AllowUserToDeleteRows = false;
            gridLines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridLines.Enabled = false;
            gridLines.Location = new System.Drawing.Point(12, 62);
            gridLines.Name = "gridLines";
            gridLines.Size = new System.Drawing.Size(776, 396);
            // 
            // dlgOpen
            // 
            dlgOpen.Filter = "Quote files (*.vnx)|*.vnx";
            // 
            // frmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 480);
            Controls.Add(gridLines);
            Controls.Add(lblStatus);
            Controls.Add(cmdSave);
            Controls.Add(cmdAutoFill);
            Controls.Add(txtSAPOrder);
            Controls.Add(lblOrder);
            Controls.Add(lblCustomerPO);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "VSAPEdit";
            FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridLines).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
