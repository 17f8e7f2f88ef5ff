/*
 * Checks that License.checkLic refuses a licence in four different ways, each chosen by the single
 * row placed in License.dtLic, and that each refusal shows one error and leaves License.license
 * false.
 */
using System;
using System.Data;
using Xunit;

namespace GalmeRel.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// Builds the one-row table. The first two keys are tick counts shifted by the given days
        /// plus fixed offsets, the next two are text, then come the licence date shifted by
        /// licenceDays and the status. Messages are cleared first, so only the check's own message
        /// remains.
        /// </summary>
        static string Refusal(App app, long firstDays, long secondDays, int licenceDays, string status)
        {
            License.dtLic = new DataTable();
            foreach (string column in new[] { "key1", "key2", "key3", "key4", "LicDate", "Status" })
            {
                License.dtLic.Columns.Add(column);
            }
            License.dtLic.Rows.Add(DateTime.Now.AddDays(firstDays).Ticks + 1000000022032025, DateTime.Now.AddDays(secondDays).Ticks + 5000000020252203,
                "another disk", "another board", DateTime.Now.AddDays(licenceDays).ToString("yyyy-MM-dd"), status);
            app.Messages.Clear();
            License.checkLic();
            Assert.False(License.license);
            return Assert.Single(app.Messages);
        }

        [Fact]
        public void CheckLicRefusesAsItsRowSays()
        {
            App.Run(app =>
            {
                // Both key days ahead gives Error 1. First key 30 days back, second ahead and a
                // past licence date gives Expired. Both keys 30 days back with a future date gives
                // Stop for status False and Error 2 for True.
                Assert.Equal("Error: License Error 1\n Please contact", Refusal(app, 5, 5, 30, "True"));
                Assert.Equal("Error: License Expired\n Please contact", Refusal(app, -30, 5, -1, "True"));
                Assert.Equal("Error: License Stop\n Please contact", Refusal(app, -30, -30, 30, "False"));
                Assert.Equal("Error: License Error 2\n Please contact", Refusal(app, -30, -30, 30, "True"));
            }, behindLicence: false);
        }
    }
}
