using System;
using System.Windows.Forms;

namespace LorraRex
{
    public class frmMain : C1.Win.C1Ribbon.C1RibbonForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblUsage;
        private string[] m_args = new string[0];

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Help mode: the window lists the command-line forms that Program.cs accepts.
        /// </summary>
        public frmMain(string sHelp) : this()
        {
            lblUsage.Text = "Usage:\r\n"
                + "  LorraRex                     opens the main window\r\n"
                + "  LorraRex /?                  shows this help\r\n"
                + "  LorraRex <quote.vnx>         opens the quote in the main window\r\n"
                + "  LorraRex <quote.vnx> <mode>  mode 0 opens the quote in the main window;\r\n"
                + "                               any other mode loads it silently, without a window\r\n";
            lblUsage.Visible = true;
        }

        /// <summary>
        /// args[0] is the quote file and args[1], when given, the mode.
        /// </summary>
        public frmMain(string[] args) : this()
        {
            m_args = args;
        }

        public frmMain(string sFile, string sMode) : this(new string[] { sFile, sMode })
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblUsage = new Label();
            SuspendLayout();
            // 
            // lblUsage
            // 
            lblUsage.Dock = DockStyle.Fill;
            lblUsage.Font = new System.Drawing.Font("Courier New", 9F);
            lblUsage.Name = "lblUsage";
            lblUsage.Visible = false;
            // 
            // frmMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 560);
            Controls.Add(lblUsage);
            Name = "frmMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LorraRex";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
