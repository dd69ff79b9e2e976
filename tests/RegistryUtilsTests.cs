/*
 * Checks the RegistryUtils round trips: a text setting written then read back, the licence text,
 * and form bounds and window state saved from one form and loaded into a fresh one under the same
 * name. Each test uses its own names, so values saved by one test do not feed another's
 * assertions.
 */
using System.Windows.Forms;
using Xunit;

namespace WM_Report
{
    public class RegistryUtilsTests
    {
        [Fact]
        public void SchreibenThenLesenGivesValueAndUnknownNameIsEmpty()
        {
            RegistryUtils.Schreiben("Test-Setting", "Wert 1");

            Assert.Equal("Wert 1", RegistryUtils.Lesen("Test-Setting"));
            // A name never written reads back as an empty string, not null.
            Assert.Equal("", RegistryUtils.Lesen("Test-Never-Written"));
        }

        [Fact]
        public void LesenLizenzWithoutLicenceIsDemoVersion()
        {
            // Expects the demo text, so the test assumes no licence is stored on the machine where
            // it runs.
            Assert.Equal("Demo-Version", RegistryUtils.LesenLizenz());
        }

        [Fact]
        public void NormalFormComesBackWithItsBounds()
        {
            // Manual start position keeps the Left and Top given here as the form's location, so
            // the loaded bounds can be compared exactly with the saved 40, 30, 420, 310.
            using (var frm = new Form { StartPosition = FormStartPosition.Manual, Left = 40, Top = 30, Width = 420, Height = 310 })
            using (var neu = new Form { StartPosition = FormStartPosition.Manual })
            {
                frm.SaveSizeAnLocation("Test-Normal");
                neu.LoadSizeAnLocation("Test-Normal");

                Assert.Equal(FormWindowState.Normal, neu.WindowState);
                Assert.Equal(frm.Bounds, neu.Bounds);
            }
        }

        [Fact]
        public void MaximizedAndMinimizedComeBackAndUnknownNameLeavesForm()
        {
            using (var max = new Form { WindowState = FormWindowState.Maximized })
            using (var min = new Form { WindowState = FormWindowState.Minimized })
            using (var neuMax = new Form())
            using (var neuMin = new Form())
            using (var neu = new Form { Left = 12, Top = 34, Width = 345, Height = 234 })
            {
                max.SaveSizeAnLocation("Test-Maximized");
                min.SaveSizeAnLocation("Test-Minimized");
                neuMax.LoadSizeAnLocation("Test-Maximized");
                neuMin.LoadSizeAnLocation("Test-Minimized");
                // Loading an unknown name must leave the form as it was: Normal state and the
                // bounds 12, 34, 345, 234 set above.
                neu.LoadSizeAnLocation("Test-Never-Saved");

                Assert.Equal(FormWindowState.Maximized, neuMax.WindowState);
                Assert.Equal(FormWindowState.Minimized, neuMin.WindowState);
                Assert.Equal(FormWindowState.Normal, neu.WindowState);
                Assert.Equal(new System.Drawing.Rectangle(12, 34, 345, 234), neu.Bounds);
            }
        }
    }
}
