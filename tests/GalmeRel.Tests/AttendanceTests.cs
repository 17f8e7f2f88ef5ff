using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Device;
using Xunit;

namespace GalmeRel.Tests
{
    public class AttendanceTests
    {
        /// <summary>
        /// The test day. Every seeded punch and attendance row falls on it, unless a test adds the
        /// following day to check that it is left out.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 12, 14);

        /// <summary>
        /// Gives all seven weekdays the same scheduled time, so the schedule matches whatever
        /// weekday the test day is. An empty time gives a staff member with no schedule, and a text
        /// such as "9 am" gives one that makes the set fail.
        /// </summary>
        static void Staff(int code, string name, string time = "09:00", string type = "Staff", string department = "Accounts",
            string designation = "Clerk", string mobile = "111", string altMobile = "222", string shift = "Day")
        {
            App.Sql("insert into Staff(staff_code,name,staff_type,department,designation,mobile,alt_mobile,shift,mon,tue,wed,thu,fri,sat,sun) values(" +
                code + ",'" + name + "','" + type + "','" + department + "','" + designation + "','" + mobile + "','" + altMobile + "','" + shift + "'" +
                string.Concat(Enumerable.Repeat(",'" + time + "'", 7)) + ")");
        }

        /// <summary>
        /// Stores a punch from device 1 as if it had already been read; status F means no set has
        /// used it yet.
        /// </summary>
        static void Punch(int code, string time, string status = "F")
        {
            App.Sql("insert into attendance_log(device_no,staff_code,dates,verify,att_status) values(1,'" + code + "','" + time + "',1,'" + status + "')");
        }

        /// <summary>
        /// Registers a device on the loopback address. A port from App.ClosedPort gives a device
        /// that cannot be reached, and status "InActive" gives one that adds nothing to a read.
        /// </summary>
        static void Device(string no, int port, string status = "Active")
        {
            App.Sql("insert into Device(device_no,port,ip_address,status,device_type) values('" + no + "','" + port + "','127.0.0.1','" + status + "','Device ZK')");
        }

        /// <summary>
        /// Opens the daily attendance screen from its menu item and picks the day that read, set
        /// and delete act on.
        /// </summary>
        static Form Daily(DateTime day)
        {
            Form daily = App.Screen("dailyAttendanceToolStripMenuItem");
            App.Get<DateTimePicker>(daily, "dtpDate").Value = day;
            return daily;
        }

        /// <summary>
        /// Fetches the one attendance row of the named staff member; Single fails the test if the
        /// set wrote no row or more than one.
        /// </summary>
        static DataRow Attendance(string name)
        {
            return App.Rows("select a.* from attendance a inner join Staff s on s.staff_id=a.staff_id where s.name='" + name + "'").Rows.Cast<DataRow>().Single();
        }

        /// <summary>
        /// Punch statuses in time order, which is how the tests check which punches a set used,
        /// rejected or left alone.
        /// </summary>
        static string[] Statuses()
        {
            return App.Rows("select att_status from attendance_log order by dates").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Fact]
        public void ReadStoresTheSelectedDaysPunchesOfTheDevice()
        {
            App.Run(app =>
            {
                // The device holds two punches on the test day and one on the next day, so only
                // the first two should be stored.
                DeviceServer device = App.Device("1,2026-12-14 09:00:00,1", "2,2026-12-14 09:05:00,1", "1,2026-12-15 09:00:00,1");
                Device("1", device.Port);
                App.Click(Daily(Day), "btnRead");
                DataTable log = App.Rows("select * from attendance_log order by dates");
                // The stored times come back as DateTime values: 09:00 and 09:05 on the test day.
                Assert.Equal(new[] { Day.AddHours(9), Day.AddHours(9).AddMinutes(5) }, log.Rows.Cast<DataRow>().Select(r => (DateTime)r["dates"]));
                // staff_code is stored as text, so the codes compare as strings.
                Assert.Equal(new[] { "1", "2" }, log.Rows.Cast<DataRow>().Select(r => r["staff_code"]));
                Assert.Equal(new[] { "F", "F" }, Statuses());
                // The number in the message counts the new punches stored, here 2.
                Assert.Equal(new[] { "Message: New Data Found 2" }, app.Messages);
                device.Stop();
            });
        }

        [Fact]
        public void ReadSkipsStoredPunchesAndGoesOnPastAnUnreachableDevice()
        {
            App.Run(app =>
            {
                DeviceServer device = App.Device("1,2026-12-14 09:00:00,1", "1,2026-12-14 18:00:00,1");
                // Device 9 is listed first and sits on a closed port, so the read reports it and
                // then goes on to device 1. Device 2 shares the live port but is inactive and adds
                // no rows.
                Device("9", App.ClosedPort());
                Device("1", device.Port);
                Device("2", device.Port, "InActive");
                // The 09:00 punch is already stored, so only the 18:00 punch is new: one found,
                // and two log rows in all.
                Punch(1, "2026-12-14 09:00:00");
                App.Click(Daily(Day), "btnRead");
                // The connection error text ends with a space and comes before the message about
                // device 1.
                Assert.Equal(new[] { "Error: Error connecting to device 9 ", "Message: New Data Found 1" }, app.Messages);
                Assert.Equal(2, App.Rows("select * from attendance_log").Rows.Count);
                device.Stop();
            });
        }

        [Fact]
        public void SetPairsPunchesRejectsDuplicatesAndMarksAbsentStaff()
        {
            App.Run(app =>
            {
                Staff(1, "Ann");
                Staff(2, "Bob");
                Punch(1, "2026-12-14 09:00:00");
                // The 09:01:30 punch, 90 seconds after the first, is rejected as a duplicate (R).
                // The 09:00 and 17:00 punches form Ann's pair and are marked U.
                Punch(1, "2026-12-14 09:01:30");
                Punch(1, "2026-12-14 17:00:00");
                App.Click(Daily(Day), "btnSetAttendance");

                DataRow ann = Attendance("Ann");
                // 09:00 to 17:00 gives a total of 08:00:00. A punch at the scheduled 09:00 counts
                // as Before Time with the default settings, and inout O closes the row.
                Assert.Equal(new object[] { "09:00:00", "17:00:00", "08:00:00", "Present", "Before Time", "O", Day },
                    new[] { ann["in_time"], ann["out_time"], ann["total_time"], ann["status"], ann["condition"], ann["inout"], ann["dates"] });
                DataRow bob = Attendance("Bob");
                // Bob has no punch and still gets a row: an empty in time, Absent status and
                // condition, and the row left open (I).
                Assert.Equal(new object[] { "", "Absent", "Absent", "I" }, new[] { bob["in_time"], bob["status"], bob["condition"], bob["inout"] });
                Assert.Equal(new[] { "U", "R", "U" }, Statuses());
                Assert.Equal(new[] { "Message: Attendance read successfully" }, app.Messages);
            });
        }

        [Fact]
        public void SetTakesTheConditionFromTheSettingsThresholds()
        {
            App.Run(app =>
            {
                // Thresholds in minutes after the scheduled 09:00 are before 3, late 8 and absent
                // 20. dtSettings is reloaded from the table so that it holds the new values too.
                App.Sql("update software_setting set before_minute=3,late_minute=8,absent_minute=20");
                DB.dtSettings = App.Rows("select * from software_setting");
                // Traced results, in minutes after 09:00: Early at 2 gets Before Time, Good at 5
                // gets Good Time, Late at 12 gets Late, and Away at 25 gets Absent. Free has no
                // scheduled time and gets Extra. Off is scheduled at 00:00 and gets no row, which
                // is why six conditions are expected for seven staff.
                string[] names = { "Early", "Good", "Late", "Away", "Free", "Off", "Open" };
                string[] times = { "09:00", "09:00", "09:00", "09:00", "", "00:00", "09:00" };
                string[] punches = { "09:02", "09:05", "09:12", "09:25", "09:00", "09:00", "09:09" };
                for (int i = 0; i < names.Length; i++)
                {
                    Staff(i + 1, names[i], times[i]);
                    Punch(i + 1, "2026-12-14 " + punches[i] + ":00");
                }
                // Open's absent row is completed by the update, with the same thresholds.
                App.Sql("insert into attendance(staff_id,staff_code,dates,staff_time,in_time,status,condition,inout) values(7,7,'2026-12-14','09:00','','Absent','Absent','I')");
                App.Click(Daily(Day), "btnSetAttendance");
                DataTable rows = App.Rows("select s.name,a.condition from attendance a inner join Staff s on s.staff_id=a.staff_id order by s.staff_code");
                // Open punches at 09:09, 9 minutes after 09:00. That is past late 8 and below
                // absent 20, so the row it completes reads Late.
                Assert.Equal(new[] { "Early Before Time", "Good Good Time", "Late Late", "Away Absent", "Free Extra", "Open Late" },
                    rows.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            });
        }

        [Fact]
        public void ALaterSetCompletesAnOpenInRow()
        {
            App.Run(app =>
            {
                Staff(1, "Ann");
                Punch(1, "2026-12-14 09:00:00");
                Form daily = Daily(Day);
                // The first set has only the 09:00 punch, so Ann's row stays open with an empty
                // out time.
                App.Click(daily, "btnSetAttendance");
                Assert.Equal(new object[] { "09:00:00", "", "I" }, new[] { Attendance("Ann")["in_time"], Attendance("Ann")["out_time"], Attendance("Ann")["inout"] });

                // A second set on the same screen closes the existing row instead of adding one:
                // 09:00 to 17:30 is 08:30:00, and both punches end as U.
                Punch(1, "2026-12-14 17:30:00");
                App.Click(daily, "btnSetAttendance");
                DataRow ann = Attendance("Ann");
                Assert.Equal(new object[] { "09:00:00", "17:30:00", "08:30:00", "O" }, new[] { ann["in_time"], ann["out_time"], ann["total_time"], ann["inout"] });
                Assert.Equal(new[] { "U", "U" }, Statuses());
            });
        }

        /// <summary>
        /// A day already set once: Ann has an open absent row, Bob a closed row, Eve (no schedule) an open row, Cid and Dan
        /// none; new punches come for Ann (two pairs), Bob (a pair), Eve and Cid (one each).
        /// </summary>
        internal static void SetOnceWithNewPunches()
        {
            Staff(1, "Ann");
            Staff(2, "Bob");
            Staff(3, "Cid");
            Staff(4, "Dan");
            Staff(5, "Eve", "");
            App.Sql("insert into attendance(staff_id,staff_code,dates,staff_time,in_time,out_time,total_time,status,condition,sms,inout) values(1,1,'2026-12-14','09:00','','','','Absent','Absent','F','I')",
                "insert into attendance(staff_id,staff_code,dates,staff_time,in_time,out_time,total_time,status,condition,sms,inout) values(2,2,'2026-12-14','09:00','08:00:00','12:00:00','04:00:00','Present','Before Time','F','O')",
                "insert into attendance(staff_id,staff_code,dates,staff_time,in_time,out_time,total_time,status,condition,sms,inout) values(5,5,'2026-12-14','','09:00:00','','','Present','Extra','F','I')");
            // Each entry is "code time", split on the space into the staff code and the HH:mm of a
            // punch on the test day.
            foreach (string punch in new[] { "1 09:03", "1 12:00", "1 13:00", "1 17:00", "2 13:00", "2 17:00", "3 09:12", "5 17:00" })
            {
                Punch(int.Parse(punch.Split(' ')[0]), "2026-12-14 " + punch.Split(' ')[1] + ":00");
            }
        }

        /// <summary>
        /// Ann's open row takes her first pair and her second gets a row of its own; Eve's row is completed; Bob and Cid
        /// get new rows.
        /// </summary>
        internal static readonly string[] RowsAfterTheLaterSet =
        {
            "1 09:03:00 12:00:00 02:57:00 Present Before Time O", "2 08:00:00 12:00:00 04:00:00 Present Before Time O",
            "5 09:00:00 17:00:00 08:00:00 Present Extra O", "1 13:00:00 17:00:00 04:00:00 Present Extra O", "2 13:00:00 17:00:00 04:00:00 Present Absent O", "3 09:12:00   Present Late I"
        };

        /// <summary>
        /// Each attendance row as its seven columns joined by spaces, in att_id order, so updated
        /// rows keep their place and new rows follow. Empty columns leave runs of spaces, as in
        /// Cid's open row.
        /// </summary>
        internal static string[] AttendanceRows()
        {
            return App.Rows("select staff_code,in_time,out_time,total_time,status,condition,inout from attendance order by att_id").Rows.Cast<DataRow>()
                .Select(r => string.Join(" ", r.ItemArray)).ToArray();
        }

        [Fact]
        public void ALaterSetAndAutoReadGiveEachPairARowAndTakeInStaffWithoutAnOpenRow()
        {
            // Runs the same scenario twice, once through a manual set and once through auto-read,
            // each in a fresh App.Run, and expects identical rows.
            foreach (bool autoRead in new[] { false, true })
            {
                App.Run(app =>
                {
                    SetOnceWithNewPunches();
                    Attendance daily = (Attendance)Daily(Day);
                    // A 100 ms tick keeps the auto-read pass short.
                    daily.timer1.Interval = 100;
                    App.Click(daily, autoRead ? "btnAutoRead" : "btnSetAttendance");
                    // Waiting until every punch is U covers both paths, since auto-read does its
                    // work on timer ticks.
                    App.WaitFor(() => Statuses().All(s => s == "U"));
                    // Stopping the timer before the asserts keeps another tick from running during
                    // the checks.
                    daily.timer1.Stop();
                    // Ann's 09:03–12:00 pair fills her old row with 02:57:00, and her 13:00–17:00
                    // pair gets a new row. Bob's old 08:00–12:00 row is unchanged, and his
                    // 13:00–17:00 pair is new. Cid's lone 09:12 punch gives an open Late row. Dan
                    // has no punch and no row, and gets none.
                    Assert.Equal(RowsAfterTheLaterSet, AttendanceRows());
                });
            }
        }

        [Fact]
        public void ASetThatFailsShowsItsErrorAndLeavesThePunchesF()
        {
            App.Run(app =>
            {
                // The "9 am" schedule makes the set fail with one Error message. The punch stays F
                // because nothing is marked as used.
                Staff(1, "Ann", "9 am");
                Punch(1, "2026-12-14 09:00:00");
                App.Click(Daily(Day), "btnSetAttendance");
                Assert.StartsWith("Error: ", Assert.Single(app.Messages));
                Assert.Equal(new[] { "F" }, Statuses());
            });
        }

        [Fact]
        public void AutoReadReadsAndSetsAtEachTickUntilStopped()
        {
            App.Run(app =>
            {
                Staff(1, "Ann");
                DeviceServer device = App.Device("1,2026-12-14 09:00:00,1", "1,2026-12-14 17:00:00,1");
                Device("1", device.Port);
                Attendance daily = (Attendance)Daily(Day);
                // Ticks every 100 ms, so the wait stays short.
                daily.timer1.Interval = 100;
                App.Click(daily, "btnAutoRead");
                // While auto-read runs, the button offers to stop it.
                Assert.Equal("Auto Read Stop", App.Get<Button>(daily, "btnAutoRead").Text);
                // Waits until a tick has read both punches from the device and closed Ann's row.
                App.WaitFor(() => App.Rows("select * from attendance where inout='O'").Rows.Count == 1);
                // A second click stops the timer and restores the start caption.
                App.Click(daily, "btnAutoRead");
                Assert.False(daily.timer1.Enabled);
                Assert.Equal("Auto Read Start", App.Get<Button>(daily, "btnAutoRead").Text);
                Assert.Equal("17:00:00", Attendance("Ann")["out_time"]);
                // A successful auto-read shows no messages, not even the New Data Found message
                // that a manual read shows.
                Assert.Empty(app.Messages);
                device.Stop();
            });
        }

        [Fact]
        public void AFailingDeviceOrSetStopsAutoReadWithOneError()
        {
            // Two failure cases. An unreachable device makes the read fail, and an open row whose
            // staff time is "9 am" makes the set fail.
            foreach (bool failingDevice in new[] { true, false })
            {
                App.Run(app =>
                {
                    if (failingDevice)
                    {
                        Device("9", App.ClosedPort());
                    }
                    else
                    {
                        Staff(1, "Ann");
                        App.Sql("insert into attendance(staff_id,staff_code,dates,staff_time,in_time,inout) values(1,1,'2026-12-14','9 am','','I')");
                        Punch(1, "2026-12-14 09:00:00");
                    }
                    Attendance daily = (Attendance)Daily(Day);
                    daily.timer1.Interval = 100;
                    App.Click(daily, "btnAutoRead");
                    // Waits until the error has stopped the timer.
                    App.WaitFor(() => !daily.timer1.Enabled && app.Messages.Count > 0);
                    // Pumps the message loop for one more second, so that any further tick would
                    // add a second error and fail Assert.Single.
                    DateTime end = DateTime.Now.AddSeconds(1);
                    while (DateTime.Now < end)
                    {
                        Application.DoEvents();
                    }
                    Assert.StartsWith(failingDevice ? "Error: Error connecting to device 9 " : "Error: ", Assert.Single(app.Messages));
                    Assert.Equal("Auto Read Start", App.Get<Button>(daily, "btnAutoRead").Text);
                    // Neither failure marks any punch as used.
                    Assert.All(Statuses(), status => Assert.Equal("F", status));
                });
            }
        }

        [Fact]
        public void DeleteRemovesTheDaysAttendanceAndFreesItsPunches()
        {
            App.Run(app =>
            {
                Staff(1, "Ann");
                Punch(1, "2026-12-14 09:00:00");
                Punch(1, "2026-12-14 09:01:00");
                Punch(1, "2026-12-14 17:00:00");
                // A row on the following day must survive the delete.
                App.Sql("insert into attendance(staff_id,staff_code,dates,inout) values(1,1,'2026-12-15','I')");
                Form daily = Daily(Day);
                App.Click(daily, "btnSetAttendance");
                App.Click(daily, "btnDelete");
                // Only the test day's rows are removed. All three punches go back to F, the
                // rejected duplicate included, so a later set can use them again.
                Assert.Equal(new object[] { new DateTime(2026, 12, 15) }, App.Rows("select dates from attendance").Rows.Cast<DataRow>().Select(r => r[0]));
                Assert.Equal(new[] { "F", "F", "F" }, Statuses());
            });
        }

        /// <summary>
        /// Opens the screen, sets the from–to range, optionally types a filter into the named box
        /// and runs the search; the grid then holds the result.
        /// </summary>
        static Form Searched(DateTime from, DateTime to, string field = null, string text = null)
        {
            Form daily = App.Screen("dailyAttendanceToolStripMenuItem");
            App.Get<DateTimePicker>(daily, "dtpFrom").Value = from;
            App.Get<DateTimePicker>(daily, "dtpTo").Value = to;
            if (field != null)
            {
                App.Set(daily, field, text);
            }
            App.Click(daily, "btnSearch");
            return daily;
        }

        /// <summary>
        /// Names in grid order, read from the DataTable bound to dgvView.
        /// </summary>
        static string[] Names(Form daily)
        {
            return ((DataTable)App.Get<DataGridView>(daily, "dgvView").DataSource).Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToArray();
        }

        /// <summary>
        /// Anna and Bob differ in every searchable field (staff type, department, designation, both
        /// mobiles and shift), so each filter picks one of them. Anna has a second row two days
        /// later, outside a one-day range.
        /// </summary>
        static void TwoStaffAttending()
        {
            App.Sql("insert into Shift(shift_name) values('Day')", "insert into Shift(shift_name) values('Night')");
            Staff(1, "Anna");
            Staff(2, "Bob", type: "Teacher", department: "Sales", designation: "Manager", mobile: "333", altMobile: "444", shift: "Night");
            App.Sql("insert into attendance(staff_id,staff_code,dates,in_time,inout) values(1,1,'2026-12-14','09:00:00','I')",
                "insert into attendance(staff_id,staff_code,dates,in_time,inout) values(2,2,'2026-12-14','09:10:00','I')",
                "insert into attendance(staff_id,staff_code,dates,in_time,inout) values(1,1,'2026-12-16','09:00:00','I')");
        }

        [Fact]
        public void SearchFillsTheGridForTheDateRangeAndClearEmptiesTheFilters()
        {
            App.Run(app =>
            {
                TwoStaffAttending();
                Form daily = Searched(Day, Day);
                Assert.Equal(new[] { "Anna", "Bob" }, Names(daily));
                // lbCount shows the number of rows found.
                Assert.Equal("2", App.Get<Label>(daily, "lbCount").Text);

                App.Set(daily, "txtSName", "Anna");
                App.Click(daily, "btnSClear");
                Assert.Equal("", App.Get<TextBox>(daily, "txtSName").Text);
                // Clear empties the filter boxes and resets the start date to today.
                Assert.Equal(DateTime.Now.Date, App.Get<DateTimePicker>(daily, "dtpFrom").Value.Date);
            });
        }

        [Fact]
        public void SearchFiltersMatchNameInPartAndTheOthersExactly()
        {
            App.Run(app =>
            {
                TwoStaffAttending();
                // Widening the range to two days takes in Anna's later row. The names are sorted
                // because grid order is not checked here.
                Assert.Equal(new[] { "Anna", "Anna", "Bob" }, Names(Searched(Day, Day.AddDays(2))).OrderBy(n => n));
                Assert.Equal(new[] { "Anna" }, Names(Searched(Day, Day, "txtSName", "nn")));
                Assert.Equal(new[] { "Bob" }, Names(Searched(Day, Day, "txtSStaff", "Teacher")));
                Assert.Equal(new[] { "Anna" }, Names(Searched(Day, Day, "txtSDepartment", "Accounts")));
                // The name filter matches a part ("nn" finds Anna), but the department filter must
                // match whole: "Account" finds nobody.
                Assert.Empty(Names(Searched(Day, Day, "txtSDepartment", "Account")));
                Assert.Equal(new[] { "Bob" }, Names(Searched(Day, Day, "txtSDesignation", "Manager")));
                // The mobile filter matches either number: 222 is Anna's alternate mobile, and 333
                // is Bob's main one.
                Assert.Equal(new[] { "Anna" }, Names(Searched(Day, Day, "txtSMobile", "222")));
                Assert.Equal(new[] { "Bob" }, Names(Searched(Day, Day, "txtSMobile", "333")));
                Assert.Equal(new[] { "Bob" }, Names(Searched(Day, Day, "cmbSShift", "Night")));
            });
        }

        /// <summary>
        /// Pairs of a menu item field and the report name its Print form shows, split on the space.
        /// </summary>
        static readonly string[] Reports =
        {
            "dateWiseReportToolStripMenuItem AttendanceDateReport", "typeWiseReportToolStripMenuItem AttendanceTypeReport",
            "departmentWiseReportToolStripMenuItem AttendanceDepartmentReport", "staffNameWiseReportToolStripMenuItem AttendanceNameWiseReport",
            "monthlyReportToolStripMenuItem AttendanceMonthlyReport", "monthlyReportWithShiftToolStripMenuItem AttendanceShiftMonthlyReport",
            "analysisReportToolStripMenuItem AttendanceAnalysisReport"
        };

        [Fact]
        public void EachReportShowsItsNameAndTheGridsRows()
        {
            App.Run(app =>
            {
                TwoStaffAttending();
                Form daily = Searched(Day, Day);
                foreach (string[] report in Reports.Select(r => r.Split(' ')))
                {
                    ((ToolStripMenuItem)App.Field(daily, report[0])).PerformClick();
                    // Each report opens one Print form with a label naming the report and a grid
                    // holding the search's two rows. Disposing the form lets Single find the next
                    // report's form.
                    Print print = Application.OpenForms.OfType<Print>().Single();
                    Assert.Equal(report[1], print.crView.Controls.OfType<Label>().Single().Text);
                    Assert.Equal(2, print.crView.Controls.OfType<DataGridView>().Single().Rows.Count);
                    print.Dispose();
                }
                Assert.Empty(app.Messages);
            });
        }

        [Fact]
        public void ReportsOfAnEmptyGridAskForASearch()
        {
            App.Run(app =>
            {
                // No search has run, so the grid is empty and each of the seven reports only
                // warns.
                Form daily = App.Screen("dailyAttendanceToolStripMenuItem");
                foreach (string[] report in Reports.Select(r => r.Split(' ')))
                {
                    ((ToolStripMenuItem)App.Field(daily, report[0])).PerformClick();
                }
                Assert.Equal(Enumerable.Repeat("Warning: Please search data.", 7), app.Messages);
                Assert.Empty(Application.OpenForms.OfType<Print>());
            });
        }

        [Fact]
        public void ExportWritesTheGridToACsvFile()
        {
            App.Run(app =>
            {
                TwoStaffAttending();
                Form daily = Searched(Day, Day);
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
                // Handles the save dialog: types the file path into the plain ComboBox whose text
                // is empty, then presses Save.
                app.Dialog = dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                };
                ((ToolStripMenuItem)App.Field(daily, "exportDataToolStripMenuItem")).PerformClick();
                // Expects a header of the grid's fifteen columns and one line per row, with every
                // value in double quotes.
                string[] lines = File.ReadAllLines(file);
                Assert.Equal("att_id,staff_id,name,staff_code,dates,staff_time,in_time,out_time,total_time,status,condition,department,designation,staff_type,shift", lines[0]);
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("\"1\",\"1\",\"Anna\",\"1\",", lines[1]);
            });
        }
    }
}
