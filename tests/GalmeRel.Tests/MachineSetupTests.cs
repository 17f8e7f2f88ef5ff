/*
 * Exercises the machine setup screen: saving, editing and deleting Device rows, field validation,
 * the one-device limit for users other than SUPER ADMIN, connecting to a fake device to read its
 * log and time, and saving the attendance thresholds. Setup opens the screen and fills its four
 * device fields. App.Device starts a DeviceServer whose port the tests type in, and each such test
 * stops it at the end.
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
    public class MachineSetupTests
    {
        /// <summary>
        /// The defaults describe a valid device, so each test changes only the field it examines.
        /// </summary>
        static Form Setup(string type = "Device ZK", string no = "1", string port = "4370", string ip = "127.0.0.1")
        {
            Form setup = App.Screen("machineSetupToolStripMenuItem");
            App.Get<ComboBox>(setup, "cmbDeviceType").Text = type;
            App.Set(setup, "txtDeviceNo", no);
            App.Set(setup, "txtDevicePort", port);
            App.Set(setup, "txtIPAddress", ip);
            return setup;
        }

        /// <summary>
        /// Selects the row's device_no cell and calls the grid's protected OnCellDoubleClick
        /// through reflection, raising CellDoubleClick as a user's double-click would. The screen
        /// then loads that row into its fields.
        /// </summary>
        static void DoubleClickRow(DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells["device_no"];
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
        }

        [Fact]
        public void DeviceIsSavedListedEditedAndDeleted()
        {
            App.Run(app =>
            {
                DB.usertype = "SUPER ADMIN";
                Form setup = Setup();
                DataGridView grid = App.Get<DataGridView>(setup, "dgvView");
                // Saving with no row loaded inserts a device and refreshes the grid.
                App.Click(setup, "btnNew");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("127.0.0.1", grid.Rows[0].Cells["ip_address"].Value);

                // After the double-click loads the row, the same Save updates it: there is still
                // one row, now with port 4371 and type Device ZK.
                DoubleClickRow(grid, 0);
                Assert.Equal("4370", App.Get<TextBox>(setup, "txtDevicePort").Text);
                App.Set(setup, "txtDevicePort", "4371");
                App.Click(setup, "btnNew");
                DataTable devices = App.Rows("select * from Device");
                Assert.Equal("4371", ((DataRow)Assert.Single(devices.Rows))["port"]);
                Assert.Equal("Device ZK", devices.Rows[0]["device_type"]);

                // Delete removes the row loaded by the second double-click from both the grid and
                // the table.
                DoubleClickRow(grid, 0);
                App.Click(setup, "btnDelete");
                Assert.Equal(0, grid.Rows.Count);
                Assert.Empty(App.Rows("select * from Device").Rows);
            });
        }

        [Fact]
        public void EachEmptyFieldIsFlaggedAndNothingSaved()
        {
            App.Run(app =>
            {
                foreach (string field in new[] { "cmbDeviceType", "txtDeviceNo", "txtDevicePort", "txtIPAddress" })
                {
                    Form setup = Setup();
                    if (field == "cmbDeviceType")
                    {
                        // The device type is a ComboBox, so its selection is cleared as well as
                        // its text.
                        App.Get<ComboBox>(setup, field).SelectedIndex = -1;
                    }
                    App.Set(setup, field, "");
                    App.Click(setup, "btnNew");
                    // The emptied control carries an ErrorProvider message, and none of these
                    // saves reaches the table.
                    Assert.NotEqual("", ((ErrorProvider)App.Field(setup, "ep1")).GetError(App.Get<Control>(setup, field)));
                }
                Assert.Empty(App.Rows("select * from Device").Rows);
            });
        }

        [Fact]
        public void SecondDeviceIsRefusedUnlessSuperAdmin()
        {
            App.Run(app =>
            {
                // Without SUPER ADMIN the first device is saved but a second is refused with one
                // message. Once the role changes, the second device is saved.
                App.Click(Setup(no: "1"), "btnNew");
                App.Click(Setup(no: "2"), "btnNew");
                Assert.Equal("Message: You have not permission for add new device,\nplease contact your software dealers", Assert.Single(app.Messages));
                Assert.Single(App.Rows("select * from Device").Rows);

                DB.usertype = "SUPER ADMIN";
                App.Click(Setup(no: "2"), "btnNew");
                Assert.Equal(2, App.Rows("select * from Device").Rows.Count);
            });
        }

        [Fact]
        public void ConnectGetDataAndGetTimeReachTheDevice()
        {
            App.Run(app =>
            {
                // A fake device with two punches; the second has verify 15.
                DeviceServer device = App.Device("1,2026-12-14 09:00:00,1", "2,2026-12-14 09:05:00,15");
                Form setup = Setup(port: device.Port.ToString());
                Label state = App.Get<Label>(setup, "lblState");
                App.Click(setup, "btnConnect");
                Assert.Equal("Connect Successfully", state.Text);

                // GetData makes the log grid visible with one row per punch, and the user ids come
                // from each punch's first field.
                App.Click(setup, "btnGetData");
                DataGridView log = App.Get<DataGridView>(setup, "dgvLog");
                Assert.True(log.Visible);
                Assert.Equal(2, log.Rows.Count);
                Assert.Equal("2", log.Rows[1].Cells["UserId"].Value);

                // btnTime writes the device's time into lblState, which is expected to be within a
                // minute of now.
                App.Click(setup, "btnTime");
                Assert.True((DateTime.Now - DateTime.Parse(state.Text)).TotalMinutes < 1);
                Assert.Empty(app.Messages);
                device.Stop();
            });
        }

        [Fact]
        public void DeviceActionsReportEmptyFieldsAndAWrongPort()
        {
            App.Run(app =>
            {
                // Each empty field stops Connect with its own error, in this order: number, port,
                // IP address.
                foreach (string field in new[] { "txtDeviceNo", "txtDevicePort", "txtIPAddress" })
                {
                    Form setup = Setup();
                    App.Set(setup, field, "");
                    App.Click(setup, "btnConnect");
                }
                Assert.Equal(new[] { "Error: Please Enter Device No", "Error: Please Enter Device Port", "Error: Please Enter IP Address" }, app.Messages);

                app.Messages.Clear();
                // A closed port, an empty device number and an empty port each make both GetData
                // and Time answer "Please connect device": three setups times two buttons gives
                // six messages.
                foreach (string[] noAndPort in new[] { new[] { "1", App.ClosedPort().ToString() }, new[] { "", "4370" }, new[] { "1", "" } })
                {
                    Form wrong = Setup(no: noAndPort[0], port: noAndPort[1]);
                    App.Click(wrong, "btnGetData");
                    App.Click(wrong, "btnTime");
                }
                Assert.Equal(Enumerable.Repeat("Message: Please connect device", 6), app.Messages);
            });
        }

        [Fact]
        public void UpdateSavesTheAttendanceSettingsAndAnEmptyBoxAsZero()
        {
            App.Run(app =>
            {
                Form setup = App.Screen("machineSetupToolStripMenuItem");
                // The screen shows the stored late minutes, 5 by default.
                Assert.Equal("5", App.Get<TextBox>(setup, "txtLate").Text);
                App.Set(setup, "txtLate", "7");
                App.Set(setup, "txtAbsent", "");
                App.Set(setup, "txtBefore", "3");
                App.Click(setup, "btnSave");
                DataRow saved = App.Rows("select * from software_setting").Rows[0];
                // The values are stored as 64-bit numbers (7, 0, 3), with the emptied absent box
                // saved as 0, and DB.dtSettings is refreshed with the same values.
                Assert.Equal(new object[] { 7L, 0L, 3L }, new[] { saved["late_minute"], saved["absent_minute"], saved["before_minute"] });
                Assert.Equal("7", DB.dtSettings.Rows[0]["late_minute"].ToString());
                Assert.Equal("0", DB.dtSettings.Rows[0]["absent_minute"].ToString());
            });
        }

        [Fact]
        public void SuperAdminGetsTheDatabaseLogAndDeletesTheDeviceAdmins()
        {
            App.Run(app =>
            {
                // One F punch and one U punch; the log view lists both, so it does not filter on
                // status.
                App.Sql("insert into attendance_log(device_no,staff_code,dates,verify,att_status) values(1,'1','2026-12-14 09:00:00',1,'F')",
                    "insert into attendance_log(device_no,staff_code,dates,verify,att_status) values(1,'2','2026-12-14 09:10:00',1,'U')");
                DB.usertype = "SUPER ADMIN";
                DeviceServer device = App.Device();
                Form setup = Setup(port: device.Port.ToString());
                App.Click(setup, "btnViewLog");
                Assert.Equal(2, App.Get<DataGridView>(setup, "dgvLog").Rows.Count);

                // Deleting the device admins shows a "Row 2" message and then the result.
                App.Click(setup, "btnDeleteAdmin");
                Assert.Equal(new[] { "Message: Row 2", "Message: Admin Delete True" }, app.Messages);
                device.Stop();
            });
        }
    }
}
