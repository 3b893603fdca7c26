// Stand-in for ComponentOne's C1.Win.C1Ribbon and C1.Win.C1Input (a commercial WinForms suite no
// registry serves here): the form, button and label that Preferences.cs uses, with the Office 2007
// visual styles mapped to their colours.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public enum VisualStyle { Office2007Blue, Office2007Silver, Office2007Black }

    public class C1RibbonForm : Form
    {
        private VisualStyle visualStyle;

        public VisualStyle VisualStyle
        {
            get { return visualStyle; }
            set { visualStyle = value; BackColor = C1.Win.C1Input.StyleColors.Back((int)value); }
        }
    }
}

namespace C1.Win.C1Input
{
    public enum VisualStyle { Office2007Blue, Office2007Silver, Office2007Black }

    internal static class StyleColors
    {
        // Blue, silver and black, in the order of both VisualStyle enums.
        private static readonly Color[] back = { Color.FromArgb(191, 219, 255), Color.FromArgb(208, 212, 221), Color.FromArgb(83, 83, 83) };
        private static readonly Color[] fore = { Color.FromArgb(21, 66, 139), Color.Black, Color.White };

        internal static Color Back(int style) { return back[style]; }

        internal static void Apply(Control control, VisualStyle style)
        {
            control.BackColor = back[(int)style];
            control.ForeColor = fore[(int)style];
        }
    }

    public class C1Button : Button
    {
        private VisualStyle visualStyle;

        public VisualStyle VisualStyleBaseStyle { get; set; }

        public VisualStyle VisualStyle
        {
            get { return visualStyle; }
            set { visualStyle = value; StyleColors.Apply(this, value); }
        }
    }

    public class C1Label : Label, ISupportInitialize
    {
        private VisualStyle visualStyle;

        public VisualStyle VisualStyleBaseStyle { get; set; }

        public VisualStyle VisualStyle
        {
            get { return visualStyle; }
            set { visualStyle = value; StyleColors.Apply(this, value); }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
