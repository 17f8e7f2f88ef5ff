/*
 * Drives the Monthly Attendance dialog through its menu item and checks what its Read, Set and
 * Delete buttons leave in the database. Monthly installs a dialog handler that sets the From and
 * To pickers, runs the test's work and then closes the form if it is still open. SetRange builds
 * on Monthly to press Set and wait for the run to finish. Staff, Punch and Column seed and read
 * tables with raw SQL. Each test seeds rows, opens the dialog, then compares query rows, joined
 * into space-separated strings, against expected values.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Device;
using Xunit;

namespace GalmeRel.Tests
{
    public class MonthlyAttendanceTests
    {
        /// <summary>
        /// Most ranges start at Day. The expected rows show that Read and Set work only on dates
        /// after From up to To: reading 14 to 16 stores the 15th and 16th but not the 14th.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 12, 14);

        /// <summary>
        /// Opens Monthly Attendance from the main window's menu and works it while it is shown as a dialog.
        /// </summary>
        static Form Monthly(App app, DateTime from, DateTime to, Action<Form> work)
        {
            Form monthly = null;
            // The handler is assigned before the menu item is invoked, so it is in place when the
            // dialog appears. The visibility check skips forms the work already closed, as the
            // Delete test does with its Close button.
            app.Dialog = form =>
            {
                monthly = form;
                App.Get<DateTimePicker>(form, "dtpFrom").Value = from;
                App.Get<DateTimePicker>(form, "dtpTo").Value = to;
                work(form);
                if (!form.IsDisposed && form.Visible)
                {
                    form.Close();
                }
            };
            App.Screen("monthlyAttendanceToolStripMenuItem");
            // Stays null if no dialog was shown.
            return monthly;
        }

        static void Staff(int code, string name, string time = "09:00")
        {
            // Every weekday column gets the same time. An empty time, as for Free in the
            // thresholds test, leaves a staff member with no scheduled time, and the expected
            // condition for that case is Extra.
            App.Sql("insert into Staff(staff_code,name,mon,tue,wed,thu,fri,sat,sun) values(" + code + ",'" + name + "'" + string.Concat(Enumerable.Repeat(",'" + time + "'", 7)) + ")");
        }

        static void Punch(int code, string time, string status = "F")
        {
            // Punches go to device 1 with status F by default. The Set tests expect processed
            // punches to become U, a second close in-punch to become R, and a punch on the From
            // day itself to stay F.
            App.Sql("insert into attendance_log(device_no,staff_code,dates,verify,att_status) values(1,'" + code + "','" + time + "',1,'" + status + "')");
        }

        static string[] Column(string query)
        {
            // DBNull and empty values join as blanks, which is why missing out and total times
            // appear as runs of spaces, as in "09:12:00   Late I".
            return App.Rows(query).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray();
        }

        /// <summary>
        /// Sets the range and returns the progress bar's value and the date shown at the end.
        /// </summary>
        static string SetRange(App app, DateTime from, DateTime to)
        {
            string progress = null;
            Monthly(app, from, to, form =>
            {
                App.Click(form, "btnSetAttendance");
                // The test waits on both the completed label and a message, so neither the
                // progress bar nor the date label is read before the run ends.
                App.WaitFor(() => App.Get<Label>(form, "lbStatus").Text == "completed" && app.Messages.Count > 0);
                // For example, the range 14 to 16 gives "2 16-12-2026": two days are worked after
                // From, and the label shows To.
                progress = App.Get<ProgressBar>(form, "prb1").Value + " " + App.Get<Label>(form, "lbDate").Text;
            });
            return progress;
        }

        [Fact]
        public void ReadStoresEachDayAfterFromUpToTo()
        {
            App.Run(app =>
            {
                // Each record gives staff code, time and a trailing flag. The first and last fall
                // outside the range Day to Day+2.
                DeviceServer device = App.Device("1,2026-12-14 09:00:00,1", "1,2026-12-15 09:00:00,1", "2,2026-12-15 09:30:00,1",
                    "1,2026-12-16 09:00:00,1", "1,2026-12-17 09:00:00,1");
                // Stored rows carry this device number 3, not the leading 1 in each record.
                App.Sql("insert into Device(device_no,port,ip_address,status,device_type) values('3','" + device.Port + "','127.0.0.1','Active','Device ZK')");
                Monthly(app, Day, Day.AddDays(2), form => App.Click(form, "btnRead"));
                Assert.Equal(new[] { "3 1 12/15/2026 09:00:00 F", "3 2 12/15/2026 09:30:00 F", "3 1 12/16/2026 09:00:00 F" },
                    Column("select device_no,staff_code,dates,att_status from attendance_log order by dates"));
                Assert.Equal(new[] { "Message: New Data Found 1" }, app.Messages);

                // The second read, from 15 to 17, adds only the 17th. Punches already stored for
                // the 15th and 16th are not duplicated.
                Monthly(app, Day.AddDays(1), Day.AddDays(3), form => App.Click(form, "btnRead"));
                Assert.Equal(new[] { "3 1 12/15/2026 09:00:00 F", "3 2 12/15/2026 09:30:00 F", "3 1 12/16/2026 09:00:00 F", "3 1 12/17/2026 09:00:00 F" },
                    Column("select device_no,staff_code,dates,att_status from attendance_log order by dates"));
                device.Stop();
            });
        }

        [Fact]
        public void ReadNewReadsTheRangeFromEveryDeviceAndSkipsStoredPunchesOfItsLastDay()
        {
            App.Run(app =>
            {
                DeviceServer device = App.Device("1,2026-12-15 09:00:00,1", "1,2026-12-16 09:00:00,1");
                App.Sql("insert into Device(device_no,port,ip_address,status,device_type) values('3','" + device.Port + "','127.0.0.1','Active','Device ZK')",
                    "insert into Device(device_no,port,ip_address,status,device_type) values('4','" + device.Port + "','127.0.0.1','Active','Device ZK')",
                    "insert into attendance_log(device_no,staff_code,dates,verify,att_status) values(3,'1','2026-12-16 09:00:00',1,'U')");
                Monthly(app, Day, Day.AddDays(2), form =>
                {
                    // readattendance_new is called directly rather than through a button, so the
                    // private range fields are set by reflection beforehand.
                    typeof(MonthlyAttendance).GetField("dtFromDate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Day);
                    typeof(MonthlyAttendance).GetField("dtToDate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Day.AddDays(2));
                    ((MonthlyAttendance)form).readattendance_new();
                });
                // Device 3 keeps its stored U punch on the 16th and gets no second copy. Device 4
                // shares the same port but has nothing stored, so it gets both punches.
                Assert.Equal(new[] { "3 12/15/2026 09:00:00 F", "3 12/16/2026 09:00:00 U", "4 12/15/2026 09:00:00 F", "4 12/16/2026 09:00:00 F" },
                    Column("select device_no,dates,att_status from attendance_log order by device_no,dates"));
                Assert.Equal(new[] { "Message: New Data Found 1", "Message: New Data Found 3" }, app.Messages);
                device.Stop();
            });
        }

        [Fact]
        public void SetWorksEachDayAfterFromOnABackgroundWorker()
        {
            App.Run(app =>
            {
                Staff(1, "Ann");
                Punch(1, "2026-12-14 09:00:00");
                Punch(1, "2026-12-15 09:07:00");
                Punch(1, "2026-12-15 09:08:00");
                Punch(1, "2026-12-15 17:00:00");
                Punch(1, "2026-12-16 09:12:00");
                Assert.Equal("2 16-12-2026", SetRange(app, Day, Day.AddDays(2)));
                Assert.Equal(new[] { "Message: Attendance set successfully" }, app.Messages);
                // Total 07:53 is 09:07 to 17:00. The 09:08 punch is not used as the in-time. The
                // 16th has a single punch, so it has no out or total time and stays I.
                Assert.Equal(new[] { "12/15/2026 00:00:00 09:07:00 17:00:00 07:53:00 Good Time O", "12/16/2026 00:00:00 09:12:00   Late I" },
                    Column("select dates,in_time,out_time,total_time,condition,inout from attendance order by dates"));
                Assert.Equal(new[] { "F", "U", "R", "U", "U" }, Column("select att_status from attendance_log order by dates"));
            });
        }

        [Fact]
        public void SetUsesItsFixedThresholdsAndMarksExtraAndAbsent()
        {
            App.Run(app =>
            {
                // The settings are reloaded into DB.dtSettings after the update. With these values
                // the expected conditions still put 09:04 at Before Time, 09:09 at Good Time,
                // 09:30 at Late and 09:31 at Absent.
                App.Sql("update software_setting set before_minute=0,late_minute=60,absent_minute=90");
                DB.dtSettings = App.Rows("select * from software_setting");
                string[] names = { "Early", "Good", "Late", "Away", "Free" };
                string[] punches = { "09:04", "09:09", "09:30", "09:31", "09:00" };
                for (int i = 0; i < names.Length; i++)
                {
                    Staff(i + 1, names[i], i == 4 ? "" : "09:00");
                    Punch(i + 1, "2026-12-15 " + punches[i] + ":00");
                }
                // Gone has a schedule but no punch, so both condition and status are expected to
                // be Absent.
                Staff(6, "Gone");
                SetRange(app, Day, Day.AddDays(1));
                Assert.Equal(new[] { "Early Before Time Present", "Good Good Time Present", "Late Late Present", "Away Absent Present", "Free Extra Present", "Gone Absent Absent" },
                    Column("select s.name,a.condition,a.status from attendance a inner join Staff s on s.staff_id=a.staff_id order by s.staff_code"));
            });
        }

        [Fact]
        public void ALaterSetGivesEachPairARowAndTakesInStaffWithoutAnOpenRow()
        {
            App.Run(app =>
            {
                AttendanceTests.SetOnceWithNewPunches();
                // This covers the 13th to the 14th, after AttendanceTests has already seeded and
                // set. Afterwards every log row is expected to be U.
                SetRange(app, Day.AddDays(-1), Day);
                Assert.Equal(AttendanceTests.RowsAfterTheLaterSet, AttendanceTests.AttendanceRows());
                Assert.Equal(new[] { "U" }, Column("select distinct att_status from attendance_log"));
            });
        }

        [Fact]
        public void DeleteClearsTheRangeAndXClosesTheDialog()
        {
            App.Run(app =>
            {
                // The rows are on the 14th, 15th and 17th. Deleting 14 to 15 leaves only the 17th,
                // so Delete includes From, unlike Read and Set. The 15th punch returns to F while
                // the 17th stays U.
                App.Sql("insert into attendance(staff_id,staff_code,dates,inout) values(1,1,'2026-12-14','O')",
                    "insert into attendance(staff_id,staff_code,dates,inout) values(1,1,'2026-12-15','O')",
                    "insert into attendance(staff_id,staff_code,dates,inout) values(1,1,'2026-12-17','O')");
                Punch(1, "2026-12-15 09:00:00", "U");
                Punch(1, "2026-12-17 09:00:00", "U");
                bool closed = false;
                Monthly(app, Day, Day.AddDays(1), form =>
                {
                    App.Click(form, "btnDelete");
                    App.Click(form, "btnClose");
                    // Read right after Close is clicked, while still inside the handler.
                    closed = !form.Visible;
                });
                Assert.True(closed);
                Assert.Equal(new[] { "12/17/2026 00:00:00" }, Column("select dates from attendance"));
                Assert.Equal(new[] { "F", "U" }, Column("select att_status from attendance_log order by dates"));
                Assert.Equal(new[] { "Message: Attendance delete successfully" }, app.Messages);
            });
        }
    }
}
