/*
 * Checks how the program starts. Without a licence, invoking the entry point yields a single error
 * message and no main window. With one, the main window opens each screen and takes its title from
 * DB.title.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalmeRel.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithoutLicenceTheStartRefusesAndOpensNoWindow()
        {
            App.Run(app =>
            {
                // The entry point is invoked with an empty argument array, on the test's own
                // thread.
                typeof(DB).Assembly.EntryPoint.Invoke(null, new object[0]);

                Assert.False(License.license);
                Assert.StartsWith("Error: ", Assert.Single(app.Messages));
                Assert.Empty(Application.OpenForms.OfType<MainForm>());
            }, behindLicence: false);
        }

        [Fact]
        public void BehindTheLicenceTheMainWindowOpensEachScreen()
        {
            App.Run(app =>
            {
                Assert.Equal("2.3", DB.dtSettings.Rows[0]["version"]);
                Assert.IsType<Machine_Setup>(App.Screen("machineSetupToolStripMenuItem"));
                Assert.IsType<Attendance>(App.Screen("dailyAttendanceToolStripMenuItem"));
                Form dialog = null;
                // Monthly Attendance opens as a dialog rather than being returned like the other
                // screens, so the handler captures and closes it.
                app.Dialog = form => { dialog = form; form.Close(); };
                App.Screen("monthlyAttendanceToolStripMenuItem");
                Assert.IsType<MonthlyAttendance>(dialog);
                Assert.Equal(DB.title, Application.OpenForms.OfType<MainForm>().Single().Text);
            });
        }
    }
}
