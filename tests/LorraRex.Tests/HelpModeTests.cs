/*
 * Starts frmMain with /? and checks that lblUsage is visible, shows both command-line forms, and
 * that no other visible control overlaps it.
 */
using System.Windows.Forms;
using Xunit;

namespace LorraRex.Tests
{
    public class HelpModeTests
    {
        [Fact]
        public void HelpModeShowsTheCommandLineForms()
        {
            using (frmMain form = new frmMain("/?"))
            {
                form.Show();
                Control usage = form.Controls.Find("lblUsage", true)[0];
                Assert.True(usage.Visible);
                Assert.Contains("LorraRex /?", usage.Text);
                Assert.Contains("LorraRex <quote.vnx> <mode>", usage.Text);
                // Only the form's direct controls are compared, not nested ones.
                foreach (Control other in form.Controls)
                    Assert.False(other != usage && other.Visible && other.Bounds.IntersectsWith(usage.Bounds), other.Name + " lies over the usage");
            }
        }
    }
}
