/*
 * Reads punch logs from each Active row of the Device table through MantraBioTime, stores the new
 * ones for the dtpDate day in attendance_log as 'F', and turns them into attendance rows that can
 * be searched, printed and exported. Processing has three steps: punches within two minutes of the
 * punch kept before them become 'R', the remaining 'F' punches of each staff code are paired in
 * time order into in and out times, and the used punches become 'U'. Each row's condition compares
 * its in time with the staff member's time for that weekday, using the before, late and absent
 * minutes read on Load. The Set Attendance button runs SetAttendanceNew, while auto read runs a
 * read and then SetAttendance on every timer tick until the button or an error path stops it.
 * Delete removes the day's rows and returns its punches to 'F' so they can be processed again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Newtonsoft.Json;

namespace GalmeRel
{
    public partial class Attendance : Form
    {
        /// <summary>
        /// Created with nothing loaded; Attendance_Load fills the shift list and the minute
        /// thresholds, and the grid stays empty until a search or a delete.
        /// </summary>
        public Attendance()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Minute thresholds used by SetTimeInAttendance and updateTimeInAttendance. They stay 0
        /// when settings are empty or hold no integer. With all three at 0, an in time exactly at
        /// the staff time counts as Late (0 &gt;= 0 and 0 &lt;= 0), one minute later as Absent, and
        /// one minute earlier as Before Time.
        /// </summary>
        int late = 0, before = 0, absent = 0;
        bool onlyOneAtt = false;
        /// <summary>
        /// True while auto read runs; readattendance_new then holds back its per-device info
        /// messages, and the error paths in readattendance_new and SetAttendance call
        /// StopAutoReadingTimer before reporting.
        /// </summary>
        bool autoread = false;

        /// <summary>
        /// Fills the grid from attendance joined to staff for the dtpFrom to dtpTo range, plus
        /// whichever search boxes hold text, and shows the row count. Each filter adds one AND
        /// clause, so empty boxes drop out; quotes in the input are doubled before they go into the
        /// SQL.
        /// </summary>
        void loadattendance()
        {
            string tmpqry = "";
            if (!string.IsNullOrEmpty(txtSStaff.Text))
            {
                // The check uses the untrimmed text but the clause uses the trimmed text, so a box
                // holding only spaces still adds a clause that compares with the empty string.
                tmpqry = tmpqry + " and s.staff_type='" + txtSStaff.Text.Trim().Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(txtSDepartment.Text))
            {
                tmpqry = tmpqry + " and s.department='" + txtSDepartment.Text.Trim().Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(txtSDesignation.Text))
            {
                tmpqry = tmpqry + " and s.designation='" + txtSDesignation.Text.Trim().Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(txtSMobile.Text))
            {
                // One box matches either the primary or the alternate number; the parentheses keep
                // the OR from binding with the other AND clauses.
                tmpqry = tmpqry + " and (s.mobile='" + txtSMobile.Text.Trim().Replace("'", "''") + "' or s.alt_mobile='" + txtSMobile.Text.Trim().Replace("'", "''") + "')";
            }
            if (!string.IsNullOrEmpty(txtSName.Text))
            {
                // Substring match: with % on both sides, 'ram' finds any name that contains those
                // letters anywhere.
                tmpqry = tmpqry + " and s.Name like '%" + txtSName.Text.Trim().Replace("'", "''") + "%'";
            }
            // loadshift clears the selection, so Text is empty and no shift clause is added until
            // the user picks a shift.
            if (!string.IsNullOrEmpty(cmbSShift.Text))
            {
                tmpqry = tmpqry + " and s.shift='" + cmbSShift.Text.Trim().Replace("'", "''") + "' ";
            }
            // The range runs from 00:00:00 on the From day to 23:59:59 on the To day, so From and
            // To on the same day cover that whole day, and a From later than To matches nothing.
            // Only this query selects s.shift, which the shift report needs.
            DataTable dtview = DB.DataFetch("Select a.att_id,a.staff_id,s.name,a.staff_code,a.dates,a.staff_time,a.in_time,a.out_time,a.total_time,a.status,a.condition,s.department," +
                "s.designation,s.staff_type,s.shift From attendance a inner join staff s on s.staff_id = a.staff_id Where dates >= '" + dtpFrom.Value.ToString("yyyy-MM-dd 00:00:00") + "' and dates <= '" + dtpTo.Value.ToString("yyyy-MM-dd 23:59:59") + "' " + tmpqry + " order by s.name");
            // Binding raises DataBindingComplete, where dgvView_DataBindingComplete hides the id
            // columns and renames the headers.
            dgvView.DataSource = dtview;
            lbCount.Text = dtview.Rows.Count.ToString();
        }

        /// <summary>
        /// Same join as loadattendance but for the single dtpDate day, with no search filters and
        /// no shift column.
        /// </summary>
        void loaddayattendance()
        {
            DataTable dtview = DB.DataFetch("Select a.att_id,a.staff_id,s.name,a.staff_code,a.dates,a.staff_time,a.in_time,a.out_time,a.total_time,a.status,a.condition,s.department," +
                "s.designation,s.staff_type From attendance a inner join staff s on s.staff_id = a.staff_id Where dates >= '" + dtpDate.Value.ToString("yyyy-MM-dd 00:00:00") + "' and dates <= '" + dtpDate.Value.ToString("yyyy-MM-dd 23:59:59") + "'  order by s.name");
            dgvView.DataSource = dtview;
            lbCount.Text = dtview.Rows.Count.ToString();
        }

        /// <summary>
        /// Binds the shift combo to a copy of the Shift table and shows shift_name. Nothing is left
        /// selected, so a search applies no shift filter by default.
        /// </summary>
        void loadshift()
        {
            DataTable dt = DB.DataFetch("Select * from Shift");
            cmbSShift.DataSource = dt.Copy();
            cmbSShift.DisplayMember = "shift_name";
            cmbSShift.SelectedIndex = -1;
        }

        /// <summary>
        /// Manual read. It puts DB.Con_Open and DB.Con_Close around readattendance_new, which the
        /// timer path does not do.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            DB.Con_Open();
            readattendance_new();
            DB.Con_Close();
        }

        /// <summary>
        /// For each Active device it connects, reads every log, keeps those on the dtpDate day that
        /// attendance_log lacks for the same time and device, and inserts them as 'F' with one bulk
        /// call per device. A device that fails to connect or throws is reported and skipped, and
        /// the loop goes on to the next one.
        /// </summary>
        public void readattendance_new()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    // Only rows with status 'Active' are polled; an empty result means no device
                    // is read and no message is shown.
                    DataTable dtDevice = DB.DataFetch("Select * From Device where status='Active'");
                    // Holds the new rows of one device at a time and is passed with these five
                    // columns to DB.DataCommandBulk for attendance_log.
                    DataTable dtAttendance = new DataTable();
                    // Define the log columns
                    dtAttendance.Columns.Add("device_no", typeof(int));
                    dtAttendance.Columns.Add("staff_code", typeof(int));
                    dtAttendance.Columns.Add("verify", typeof(string));
                    dtAttendance.Columns.Add("att_status", typeof(string));
                    dtAttendance.Columns.Add("dates", typeof(DateTime));

                    // Every punch kept must fall on this day; logs from other days are read from
                    // the device but dropped.
                    string currentDate = dtpDate.Value.ToString("yyyy-MM-dd");
                    int newCount = 0;

                    // Load existing logs for the current day outside the loop.
                    DataTable existingLogs = DB.DataFetch("select * from attendance_log where convert(date,dates)='" + currentDate + "'");

                    for (int i = 0; i < dtDevice.Rows.Count; i++)
                    {
                        string punchTime = "";
                        // Kept as text. It fills the int device_no column by conversion and goes
                        // into the existingLogs filter below.
                        string device_no = dtDevice.Rows[i]["device_no"].ToString();

                        try
                        {
                            DataTable dtLogs = new DataTable();
                            // Because the table is cleared per device, each bulk insert holds only
                            // that device's rows, and a device that fails partway leaves none of
                            // its rows to be inserted.
                            dtAttendance.Clear(); // Clear previous logs before the next device

                            // Any device_type other than the exact text "Device ZK" is passed as
                            // type 2.
                            int deviceType = (dtDevice.Rows[i]["device_type"].ToString() == "Device ZK") ? 1 : 2;
                            // A return of 0 counts as connected; any other value takes the else
                            // branch, which reports the device and skips it.
                            if (MantraBioTimeDLL.MantraBioTime.ConnectTCP(
                                    int.Parse(dtDevice.Rows[i]["device_no"].ToString()),
                                    dtDevice.Rows[i]["ip_address"].ToString(),
                                    int.Parse(dtDevice.Rows[i]["port"].ToString()),
                                    0,
                                    deviceType) == 0)
                            {
                                // Fills dtLogs by ref; the loop below reads its VDateTime, UserId
                                // and VerifyMode columns.
                                MantraBioTimeDLL.MantraBioTime.ReadAllLogData(
                                    deviceType,
                                    ref dtLogs);
                                // Disconnects straight after the read, so an error in the
                                // processing below leaves no connection open for this device.
                                MantraBioTimeDLL.MantraBioTime.DisConnectTCP(
                                    int.Parse(dtDevice.Rows[i]["device_no"].ToString()),
                                    deviceType);

                                // Process only new logs and those that match the current day.
                                foreach (DataRow dr1 in dtLogs.Rows)
                                {
                                    // The punch time is rewritten as yyyy-MM-dd HH:mm:ss so it has
                                    // the same form as the existingLogs filter and the day check.
                                    // A VDateTime that DateTime.Parse can't read throws into the
                                    // device catch.
                                    punchTime = DateTime.Parse(dr1["VDateTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    DataRow dtrow = dtAttendance.NewRow();
                                    dtrow["device_no"] = device_no;
                                    // staff_code is an int column, so a UserId that isn't an
                                    // integer makes this assignment throw; the device catch
                                    // reports it and that device's batch is dropped.
                                    dtrow["staff_code"] = dr1["UserId"].ToString();
                                    dtrow["dates"] = dr1["VDateTime"].ToString();
                                    dtrow["verify"] = dr1["VerifyMode"].ToString();
                                    // 'F' marks a punch that isn't processed yet; SetAttendance
                                    // and SetAttendanceNew read only 'F' punches and later mark
                                    // them 'R' or 'U'.
                                    dtrow["att_status"] = "F";

                                    // Check in memory if this log already exists (to avoid a DB roundtrip)
                                    DataRow[] existingRows = existingLogs.Select("dates='" + punchTime + "' and device_no='" + device_no + "'");
                                    // A log at 23:59:59 of the day before dtpDate fails the date
                                    // comparison, so it is skipped even though it is new.
                                    if (existingRows.Length == 0 && DateTime.Parse(punchTime).ToString("yyyy-MM-dd") == currentDate)
                                    {
                                        dtAttendance.Rows.Add(dtrow);
                                        // newCount is never reset between devices, so the "New Data
                                        // Found" message shows the running total for this read.
                                        newCount++;
                                    }
                                }
                            }
                            else
                            {
                                // A failing device stops auto read, so its error is shown once.
                                if (autoread)
                                {
                                    StopAutoReadingTimer();
                                }

                                // The else branch reports and continues, so the insert block below
                                // runs only for devices that connected and were read without
                                // throwing.
                                DB.Errorbox("Error connecting to device " + dtDevice.Rows[i]["device_no"].ToString() + " ");
                                continue;
                            }
                        }
                        catch (Exception ex)
                        {
                            if (autoread)
                            {
                                StopAutoReadingTimer();
                            }

                            // Parse and conversion errors end up here as well, so one bad log row
                            // drops the whole batch of that device.
                            DB.Errorbox("Error connecting to device " + dtDevice.Rows[i]["device_no"].ToString() + ": " + ex.Message);
                            continue;
                        }
                        try
                        {

                            // only for this device, insert its batch
                            if (dtAttendance != null && dtAttendance.Rows.Count > 0)
                            {
                                // One bulk call per device. If it throws, the catch below reports
                                // it and the next device is still read; this path does not stop
                                // auto read.
                                DB.DataCommandBulk("attendance_log", dtAttendance);
                                if (!autoread) DB.Messagebox("New Data Found " + newCount.ToString());

                            }
                            else
                            {
                                // Also shown when the device connected but all its logs were
                                // already stored or fell on another day.
                                if (!autoread) DB.Messagebox("No data found for device " + dtDevice.Rows[i]["device_no"].ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            DB.Errorbox("Error fetching logs for device " + dtDevice.Rows[i]["device_no"].ToString() + ": " + ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (autoread)
                    {
                        this.StopAutoReadingTimer();
                    }

                    // Reached from failures outside the per-device blocks, such as the Device or
                    // attendance_log query before the loop; devices after the failing point are
                    // then not read.
                    DB.Errorbox("Critical error occurred: " + ex.Message);
                }
            }
            finally
            {
                // Runs on every path, including the critical catch, so the wait cursor is always
                // reset.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads through ZKTecoDevice instead: GetAllLogs gets the dtpDate day, and the rows it
        /// returns go through BulkInsertInChunks. It does no lookup of its own against
        /// attendance_log and ignores autoread, so every outcome is reported by message.
        /// </summary>
        public void readattendance_old()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtDevice = DB.DataFetch("Select * From Device where status='Active'");
                DataTable dtAttendance = new DataTable();

                for (int i = 0; i < dtDevice.Rows.Count; i++)
                {
                    ZKTecoDevice zkDevice = new ZKTecoDevice();
                    bool isConnected = false;

                    try
                    {
                        // A throw while connecting skips the device; a false return is reported by
                        // the else branch at the end.
                        isConnected = zkDevice.Connect(dtDevice.Rows[i]["ip_address"].ToString(), int.Parse(dtDevice.Rows[i]["port"].ToString()), int.Parse(dtDevice.Rows[i]["device_no"].ToString()));
                    }
                    catch (Exception ex)
                    {
                        DB.Errorbox("Error connecting to device " + dtDevice.Rows[i]["device_no"].ToString() + ": " + ex.Message);
                        continue;
                    }

                    if (isConnected)
                    {
                        try
                        {
                            dtAttendance = zkDevice.GetAllLogs(dtpDate.Value.ToString("yyyy-MM-dd"));
                            zkDevice.Disconnect();

                            if (dtAttendance != null && dtAttendance.Rows.Count > 0)
                            {
                                BulkInsertInChunks(dtAttendance); // Insert in chunks
                                // The count is the number of rows this device returned, not a
                                // running total as in readattendance_new.
                                DB.Messagebox("New Data Found " + dtAttendance.Rows.Count.ToString());
                            }
                            else
                            {
                                DB.Messagebox("No data found for device " + dtDevice.Rows[i]["device_no"].ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            DB.Errorbox("Error fetching logs for device " + dtDevice.Rows[i]["device_no"].ToString() + ": " + ex.Message);
                        }
                    }
                    else
                    {
                        DB.Errorbox("Device no " + dtDevice.Rows[i]["device_no"].ToString() + " is not connected");
                    }
                }
            }
            catch (Exception ex)
            {
                DB.Errorbox("Critical error occurred: " + ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Inserts dt through DB.DataCommandBulkNew in slices of batchSize rows. For 2,500 rows, i
        /// is 0, 1000 and 2000, which gives slices of 1000, 1000 and 500. An empty table runs no
        /// iteration, which matters because CopyToDataTable throws on an empty sequence.
        /// </summary>
        private void BulkInsertInChunks(DataTable dt)
        {
            int batchSize = 1000;

            for (int i = 0; i < dt.Rows.Count; i += batchSize)
            {
                DataTable chunk = dt.AsEnumerable().Skip(i).Take(batchSize).CopyToDataTable();
                DB.DataCommandBulkNew("attendance_log", chunk);
            }
        }

        /// <summary>
        /// Processing used by the timer, with the same three steps as SetAttendanceNew: reject
        /// repeat punches, pair the rest into attendance rows, and mark them 'U'. It reports errors
        /// itself instead of returning a result. If no 'F' punches remain after rejection, it
        /// writes no attendance rows and marks nothing.
        /// </summary>
        public void SetAttendance()
        {
            try
            {
                DB.Con_Open();
                Cursor.Current = Cursors.WaitCursor;

                // Ordered by staff_code and then time, so each staff member's punches are
                // contiguous and in time order, which the rejection walk relies on.
                DataTable dt = DB.DataFetch("Select * from attendance_log where convert(date,dates) = '" + dtpDate.Value.ToString("yyyy-MM-dd") + "' and att_status='F' order by staff_code,dates");

                DateTime iTime;
                DateTime oTime;
                DataView dv1;
                // j is the index of the punch kept as reference. A later punch within two minutes
                // of it is rejected; otherwise that punch becomes the new reference.
                int j = 0;
                try
                {
                    // The walk runs once for each punch row, so a staff member with n punches is
                    // walked n times. The repeated walks issue the same 'R' updates and reach the
                    // same result, since dt itself is not changed.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        j = 0;
                        dv1 = dt.DefaultView;
                        // Filtering dt.DefaultView narrows dv1 but leaves dt.Rows as it is, so the
                        // outer index i still walks the full table.
                        dv1.RowFilter = "staff_code=" + dt.Rows[i]["staff_code"].ToString();
                        for (int i1 = 0; i1 < dv1.Count; i1++)
                        {
                            if (j != i1)
                            {
                                iTime = Convert.ToDateTime(dv1[j]["dates"].ToString());
                                oTime = Convert.ToDateTime(dv1[i1]["dates"].ToString());
                                // Example: for punches at 09:00, 09:01 and 09:05, 09:01 is 1
                                // minute after the 09:00 reference and becomes 'R'; 09:05 is 5
                                // minutes after it, so it stays and becomes the reference.
                                if (oTime.Subtract(iTime).TotalMinutes <= 2)
                                {
                                    // Only the table row changes and dt still holds the punch,
                                    // which is why the punches are fetched again after the loop.
                                    DB.DataCommand("update attendance_log set att_status='R' where att_log_id=" + dv1[i1]["att_log_id"].ToString());
                                }
                                else
                                {
                                    iTime = Convert.ToDateTime(dv1[i1]["dates"].ToString());
                                    j = i1;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // The error is reported, but processing goes on with the rejections already
                    // written, and auto read keeps running.
                    DB.Errorbox("Error1");
                }


                // Fetched again after rejection, so only punches still 'F' are paired.
                dt = DB.DataFetch("Select distinct * from attendance_log where convert(date,dates) = '" + dtpDate.Value.ToString("yyyy-MM-dd") + "' and att_status='F' order by staff_code,dates");

                if (dt.Rows.Count > 0)
                {
                    string inTime, outTime, staff_time;
                    //read Attendance
                    DataTable dtaread = DB.DataFetch("select * from attendance where convert(date,dates) = '" + dtpDate.Value.ToString("yyyy-MM-dd") + "' and inout='I' order by staff_code");
                    DataView dv;
                    // The day's open 'I' rows are done first; for each one, pairing resumes from
                    // its stored in_time.
                    if (dtaread.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtaread.Rows)
                        {
                            // A row that already has an in time takes the first new punch as its
                            // out time. Example: with in_time 09:00:00 and new punches at 13:00
                            // and 14:00, the row becomes 09:00 to 13:00 as 'O', and 14:00 goes
                            // into a new 'I' row.
                            inTime = dr["in_time"].ToString();
                            outTime = "";
                            staff_time = "";
                            dv = dt.DefaultView;
                            // dt.DefaultView is shared with the staff loop below, which sets its
                            // own filter before each use.
                            dv.RowFilter = "staff_code='" + dr["staff_code"].ToString() + "'";
                            staff_time = dr["staff_time"].ToString();
                            // The open row takes the first pair; each later pair gets a row of its own.
                            string attId = dr["att_id"].ToString();

                            // ToTable takes a snapshot of this staff member's punches in time
                            // order.
                            foreach (DataRow dr1 in dv.ToTable().Rows)
                            {
                                if (string.IsNullOrEmpty(inTime))
                                {
                                    inTime = Convert.ToDateTime(dr1["dates"].ToString()).ToString("HH:mm:ss");
                                }
                                else
                                {
                                    outTime = Convert.ToDateTime(dr1["dates"].ToString()).ToString("HH:mm:ss");
                                }

                                if (!string.IsNullOrEmpty(inTime) && !string.IsNullOrEmpty(outTime))
                                {
                                    if (attId == "")
                                        SetTimeInAttendance(dr["staff_id"].ToString(), dr["staff_code"].ToString(), staff_time, inTime, outTime, "O");
                                    else
                                        updateTimeInAttendance(staff_time, inTime, outTime, "O", attId);
                                    // staff_time is cleared as well, so SetTimeInAttendance writes
                                    // later pairs with an empty staff time and rates them 'Extra'.
                                    attId = "";
                                    inTime = "";
                                    outTime = "";
                                    staff_time = "";
                                }
                            }
                            // A last in time with no out time stays an open 'I' row, and a later
                            // run completes it.
                            if (!string.IsNullOrEmpty(inTime))
                            {
                                if (attId == "")
                                    SetTimeInAttendance(dr["staff_id"].ToString(), dr["staff_code"].ToString(), staff_time, inTime, outTime, "I");
                                else
                                    updateTimeInAttendance(staff_time, inTime, outTime, "I", attId);
                            }

                        }
                    }
                    //Insert for staff without an open row: on the day's first run, every staff member
                    DataTable dtstaff = DB.DataFetch("Select * from Staff order by staff_code");
                    foreach (DataRow srow in dtstaff.Rows)
                    {
                        inTime = "";
                        outTime = "";
                        staff_time = "";
                        dv = dt.DefaultView;
                        dv.RowFilter = "staff_code='" + srow["staff_code"].ToString() + "'";

                        // The day's staff time comes from the Staff column named after the
                        // abbreviated weekday of dtpDate, for example "Mon" for a Monday under an
                        // English culture.
                        staff_time = srow[dtpDate.Value.ToString("ddd")].ToString();

                        // After the first run, staff with an open row were done above and staff
                        // without a new punch keep the rows they have.
                        if (dtaread.Rows.Count > 0 && (dv.Count == 0 || dtaread.Select("staff_code='" + srow["staff_code"].ToString() + "'").Length > 0))
                        {
                            continue;
                        }
                        // Reached for every staff member on the first run, and after that only for
                        // staff with new punches but no open row. With no punches the staff member
                        // gets one row without an in time, which SetTimeInAttendance marks Absent
                        // when a staff time is set.
                        if (dv.Count == 0)
                        {
                            SetTimeInAttendance(srow["staff_id"].ToString(), srow["staff_code"].ToString(), staff_time, inTime, outTime, "I");
                        }
                        else
                        {
                            foreach (DataRow dr in dv.ToTable().Rows)
                            {
                                if (string.IsNullOrEmpty(inTime))
                                {
                                    inTime = Convert.ToDateTime(dr["dates"].ToString()).ToString("HH:mm:ss");
                                }
                                else
                                {
                                    outTime = Convert.ToDateTime(dr["dates"].ToString()).ToString("HH:mm:ss");
                                }

                                if (!string.IsNullOrEmpty(inTime) && !string.IsNullOrEmpty(outTime))
                                {
                                    // Every pair here is a new row; only the first is rated
                                    // against the weekday time, because staff_time is cleared
                                    // after it.
                                    SetTimeInAttendance(srow["staff_id"].ToString(), srow["staff_code"].ToString(), staff_time, inTime, outTime, "O");
                                    inTime = "";
                                    outTime = "";
                                    staff_time = "";
                                }
                            }
                            if (!string.IsNullOrEmpty(inTime))
                            {
                                SetTimeInAttendance(srow["staff_id"].ToString(), srow["staff_code"].ToString(), staff_time, inTime, outTime, "I");
                            }
                        }
                    }
                    // Only punches still 'F' are marked; the 'R' ones keep their status, and a
                    // later run reads neither kind again.
                    DB.DataCommand("update attendance_log set att_status='U' where convert(date,dates) = '" + dtpDate.Value.ToString("yyyy-MM-dd") + "' and att_status='F'");
                }
            }
            catch (Exception ex)
            {
                // As with a failing device, a failure stops auto read, so its error is shown once.
                if (autoread)
                {
                    StopAutoReadingTimer();
                }
                DB.Errorbox("Error: " + ex.Message);
            }
            finally
            {
                // Matches the DB.Con_Open call at the start on every path, including after an
                // error.
                DB.Con_Close();
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Turns the day's 'F' punches into attendance rows in order: reject duplicates, pair in
        /// and out times, then mark the punches 'U'. The connection is opened and closed here.
        /// Returns false after a failure, which leaves the day's remaining punches 'F'.
        /// </summary>
        public bool SetAttendanceNew()
        {
            try
            {
                DB.Con_Open();
                Cursor.Current = Cursors.WaitCursor;

                // Load attendance logs for the selected day that are still marked as not processed.
                string punchQuery = $"SELECT * FROM attendance_log WHERE CONVERT(DATE, dates) = '{dtpDate.Value:yyyy-MM-dd}' AND att_status = 'F' ORDER BY staff_code, dates";
                DataTable dt = DB.DataFetch(punchQuery);

                // Mark duplicate punches (within 2 minutes of each other) as rejected in one pass.
                Dictionary<string, DateTime> lastPunch = new Dictionary<string, DateTime>();
                List<int> rejectIds = new List<int>();
                // The rows come ordered by staff_code and time, so lastPunch always holds the last
                // kept punch of the staff member being read. Example: 09:00 is kept, 09:02 is 2
                // minutes later and rejected, and 09:03 is 3 minutes after 09:00 and kept.
                foreach (DataRow row in dt.Rows)
                {
                    string staffCode = row["staff_code"].ToString();
                    // A DBNull dates value makes Convert.ToDateTime throw before any update is
                    // made, so the catch leaves every punch 'F'.
                    DateTime currentPunch = Convert.ToDateTime(row["dates"]);
                    if (lastPunch.ContainsKey(staffCode))
                    {
                        // If the difference is less than or equal to 2 minutes, mark it as duplicate.
                        if ((currentPunch - lastPunch[staffCode]).TotalMinutes <= 2)
                            rejectIds.Add(Convert.ToInt32(row["att_log_id"]));
                        else
                            lastPunch[staffCode] = currentPunch;
                    }
                    else
                    {
                        lastPunch[staffCode] = currentPunch;
                    }
                }
                if (rejectIds.Count > 0)
                {
                    // All rejects go into one UPDATE; for ids 12, 15 and 19 the clause is IN
                    // (12,15,19).
                    string ids = string.Join(",", rejectIds);
                    DB.DataCommand($"UPDATE attendance_log SET att_status = 'R' WHERE att_log_id IN ({ids})");
                }

                // In-memory grouping - reload valid punch logs (status still 'F') for the day.
                punchQuery = $"SELECT DISTINCT * FROM attendance_log WHERE CONVERT(DATE, dates) = '{dtpDate.Value:yyyy-MM-dd}' AND att_status = 'F' ORDER BY staff_code, dates";
                // Fetched again so the 'R' punches just written drop out; DISTINCT removes rows
                // that match in every column.
                dt = DB.DataFetch(punchQuery);

                // The day's open 'I' rows; this table also drives the skip test in the staff loop
                // below.
                DataTable existingAttendance = DB.DataFetch($"SELECT * FROM attendance WHERE CONVERT(DATE, dates) = '{dtpDate.Value:yyyy-MM-dd}' AND inout = 'I' ORDER BY staff_code");
                // If any attendance row for the day is still an open 'I' record, the punches of its
                // staff member complete that row. The punches of every other staff member then get
                // rows of their own; on the day's first run that is every staff member.
                if (existingAttendance.Rows.Count > 0)
                {
                    // For each record already marked as In (I) in attendance:
                    foreach (DataRow dr in existingAttendance.Rows)
                    {
                        string staffCode = dr["staff_code"].ToString();
                        string staff_time = dr["staff_time"].ToString();
                        // When the open row has an in time, the first new punch closes it; when
                        // its in_time is empty, the first new punch becomes the in time.
                        string inTime = dr["in_time"].ToString(); // existing in time (if any)
                        string outTime = "";
                        // The open row takes the first pair; each later pair gets a row of its own.
                        string attId = dr["att_id"].ToString();

                        // Filter the punch logs by the current staff_code using DataTable.Select.
                        DataRow[] logs = dt.Select("staff_code = '" + staffCode + "'");
                        foreach (DataRow row in logs)
                        {
                            DateTime punchTime = Convert.ToDateTime(row["dates"]);
                            if (string.IsNullOrEmpty(inTime))
                            {
                                // If there is no established In time, use the first punch.
                                inTime = punchTime.ToString("HH:mm:ss");
                            }
                            else
                            {
                                // Otherwise, use the later punch as Out time.
                                outTime = punchTime.ToString("HH:mm:ss");
                            }
                            // If both In and Out times are available, process the attendance and reset.
                            if (!string.IsNullOrEmpty(inTime) && !string.IsNullOrEmpty(outTime))
                            {
                                if (attId == "")
                                    SetTimeInAttendance(dr["staff_id"].ToString(), staffCode, staff_time, inTime, outTime, "O");
                                else
                                    updateTimeInAttendance(staff_time, inTime, outTime, "O", attId);
                                attId = "";
                                inTime = "";
                                outTime = "";
                                // With staff_time cleared, a later pair written by
                                // SetTimeInAttendance gets 'Extra' instead of a rating against the
                                // staff time.
                                staff_time = "";
                            }
                        }
                        // With no new punches the open row is still rewritten with its own in
                        // time, so its condition is worked out again with the current thresholds.
                        if (!string.IsNullOrEmpty(inTime))
                        {
                            if (attId == "")
                                SetTimeInAttendance(dr["staff_id"].ToString(), staffCode, staff_time, inTime, outTime, "I");
                            else
                                updateTimeInAttendance(staff_time, inTime, outTime, "I", attId);
                        }
                    }
                }
                // Process each staff record without an open row individually.
                DataTable staffTable = DB.DataFetch("SELECT * FROM Staff ORDER BY staff_code");
                foreach (DataRow srow in staffTable.Rows)
                {
                    string staffCode = srow["staff_code"].ToString();
                    // The same weekday-named Staff column that SetAttendance reads.
                    string staff_time = srow[dtpDate.Value.ToString("ddd")].ToString();
                    string inTime = "";
                    string outTime = "";

                    DataRow[] logs = dt.Select("staff_code = '" + staffCode + "'");
                    // After the first run, staff with an open row were done above and staff
                    // without a new punch keep the rows they have.
                    if (existingAttendance.Rows.Count > 0 && (logs.Length == 0 || existingAttendance.Select("staff_code = '" + staffCode + "'").Length > 0))
                    {
                        continue;
                    }
                    // Unlike SetAttendance, this runs even when no 'F' punches remain. On a day
                    // with no open rows, a run without punches still inserts one row per staff
                    // member, except where the staff time is "00:00".
                    if (logs.Length == 0)
                    {
                        // No punch logs for this staff.
                        SetTimeInAttendance(srow["staff_id"].ToString(), staffCode, staff_time, inTime, outTime, "I");
                    }
                    else
                    {
                        foreach (DataRow row in logs)
                        {
                            DateTime punchTime = Convert.ToDateTime(row["dates"]);
                            if (string.IsNullOrEmpty(inTime))
                            {
                                inTime = punchTime.ToString("HH:mm:ss");
                            }
                            else
                            {
                                outTime = punchTime.ToString("HH:mm:ss");
                            }
                            if (!string.IsNullOrEmpty(inTime) && !string.IsNullOrEmpty(outTime))
                            {
                                // Each pair is a new 'O' row; only the first is rated against the
                                // weekday time, and later pairs are rated 'Extra'.
                                SetTimeInAttendance(srow["staff_id"].ToString(), staffCode, staff_time, inTime, outTime, "O");
                                inTime = "";
                                outTime = "";
                                staff_time = "";
                            }
                        }
                        if (!string.IsNullOrEmpty(inTime))
                        {
                            SetTimeInAttendance(srow["staff_id"].ToString(), staffCode, staff_time, inTime, outTime, "I");
                        }
                    }
                }
                // Mark all the punch logs for the day as updated.
                DB.DataCommand($"UPDATE attendance_log SET att_status = 'U' WHERE CONVERT(DATE, dates) = '{dtpDate.Value:yyyy-MM-dd}' AND att_status = 'F'");
                // Returning true lets btnSetAttendance_Click confirm the run; the catch returns
                // false after reporting.
                return true;
            }
            catch (Exception ex)
            {
                DB.Errorbox("Error: " + ex.Message);
                return false;
            }
            finally
            {
                DB.Con_Close();
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Inserts one attendance row for the dtpDate day. total_time is out minus in, condition
        /// rates the in time against stafftime with the before, late and absent minutes, and status
        /// is Present, Absent or empty. A stafftime of "00:00" writes nothing.
        /// </summary>
        private void SetTimeInAttendance(string staffid, string staffcode, string stafftime, string intime, string outtime, string status)
        {
            try
            {
                if (stafftime == "00:00")
                {
                    return;
                    }
                string condition = "";
                string totaltime = "";
                if (intime != "" && outtime != "")
                {
                    DateTime intimed = Convert.ToDateTime(intime);
                    DateTime outtimed = Convert.ToDateTime(outtime);
                    // Both times parse onto the same date, so 09:00:00 to 17:30:00 gives
                    // "08:30:00", and an out time before the in time gives a negative text such as
                    // "-01:00:00".
                    totaltime = (outtimed - intimed).ToString();
                }
                if (intime != "")
                {
                    if (stafftime == "00:00" || stafftime == "")
                    {
                        condition = "Extra";
                    }
                    else
                    {
                        // diff is the in time minus the staff time, in minutes. Example with
                        // before 0, late 15 and absent 60 against a staff time of 09:00: in at
                        // 08:55 gives -5, Before Time; 09:10 gives 10, Good Time; 09:20 gives 20,
                        // Late; 10:05 gives 65, Absent.
                        TimeSpan diff = TimeSpan.Parse(intime);
                        diff = diff.Subtract(TimeSpan.Parse(stafftime));

                        double diffminute = diff.TotalMinutes;
                        if (diffminute < before)
                        {
                            condition = "Before Time";
                        }
                        else if (diffminute >= late && diffminute <= absent)
                        {
                            condition = "Late";
                        }
                        else if (diffminute > absent)
                        {
                            condition = "Absent";
                        }
                        else
                        {
                            condition = "Good Time";
                        }
                    }
                }
                string att = "Present";
                // No staff time and no in time leaves status empty, and a staff time with no in
                // time is an absence. Any in time is Present, including 'Extra' rows.
                if (string.IsNullOrEmpty(stafftime) && string.IsNullOrEmpty(intime))
                {
                    att = "";
                }
                else if (!string.IsNullOrEmpty(stafftime) && string.IsNullOrEmpty(intime))
                {
                    condition = "Absent";
                    att = "Absent";
                }
                // staffid and staffcode go into the SQL unquoted, so both need numeric text. The
                // text fields pass through SqlText, and sms is always written as 'F'.
                DB.DataCommand("Insert into Attendance(staff_id,staff_code,dates,staff_time,in_time,out_time,total_time,status,condition,sms,inout) values(" + staffid + "," + staffcode + ",'" + dtpDate.Value.ToString("yyyy-MM-dd") + "','" +
                    SqlText(stafftime) + "','" + SqlText(intime) + "','" + SqlText(outtime) + "','" + SqlText(totaltime) + "','" + SqlText(att) + "','" + SqlText(condition) + "','F','" + SqlText(status) + "')");
            }
            catch
            {
                // The caller shows the error and leaves the day's punches 'F' for another run.
                throw;
            }
        }

        /// <summary>
        /// Rewrites an open row in place by att_id, with the same total and condition rules as
        /// SetTimeInAttendance. It has no "00:00" early return, so such a row is rated 'Extra', and
        /// its status is always set to Present.
        /// </summary>
        private void updateTimeInAttendance(string stafftime, string intime, string outtime, string status, string attid)
        {
            string condition = "";
            try
            {

                string totaltime = "";
                if (intime != "" && outtime != "")
                {
                    DateTime intimed = Convert.ToDateTime(intime);
                    DateTime outtimed = Convert.ToDateTime(outtime);
                    totaltime = (outtimed - intimed).ToString();
                }
                if (intime != "")
                {
                    if (stafftime == "00:00" || stafftime == "")
                    {
                        condition = "Extra";
                    }
                    else
                    {
                        TimeSpan diff = TimeSpan.Parse(intime);
                        diff = diff.Subtract(TimeSpan.Parse(stafftime));

                        double diffminute = diff.TotalMinutes;
                        // The thresholds from settings, as for a new row.
                        if (diffminute < before)
                        {
                            condition = "Before Time";
                        }
                        else if (diffminute >= late && diffminute <= absent)
                        {
                            condition = "Late";
                        }
                        else if (diffminute > absent)
                        {
                            condition = "Absent";
                        }
                        else
                        {
                            condition = "Good Time";
                        }
                    }
                }
                // A row with an in time is present, whatever it held before (an absent row, for
                // example). The row is picked by att_id, which is placed in the SQL unquoted.
                DB.DataCommand("Update Attendance Set in_time='" + SqlText(intime) + "',out_time='" + SqlText(outtime) + "',total_time='" + SqlText(totaltime) + "',status='Present',condition='" + SqlText(condition) + "',inout='" + SqlText(status) + "' where att_id=" + attid);
            }
            catch
            {
                // The caller shows the error and leaves the day's punches 'F' for another run.
                throw;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal, and turns null into
        /// an empty string; for example, it's becomes it''s.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            loadattendance();
        }

        /// <summary>
        /// Deletes the day's attendance rows and returns all of that day's punches, rejected and
        /// processed alike, to 'F', so the next processing run rebuilds the day from scratch. The
        /// reload uses the dtpFrom to dtpTo range, which dtpDate_Leave sets to this day.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            DB.Con_Open();
            DB.DataCommandUpdate("Delete From Attendance Where convert(date,dates) = '" + dtpDate.Value.ToString("yyyy-MM-dd") + "'");
            DB.DataCommandUpdate("update attendance_log set att_status='F' where  convert(date,dates) = '" + dtpDate.Value.ToString("yyyy-MM-dd 00:00:00") + "'");
            loadattendance();
            DB.Con_Close();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs after every rebinding. A column missing from the bound table makes the name indexer
        /// return null; the throw is swallowed, and the columns after it keep their default
        /// headers.
        /// </summary>
        private void dgvView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                dgvView.Columns["att_id"].Visible = false;
                dgvView.Columns["staff_id"].Visible = false;
                dgvView.Columns["name"].MinimumWidth = 250;
                dgvView.Columns["name"].HeaderText = "Name";
                dgvView.Columns["staff_code"].HeaderText = "Code";
                dgvView.Columns["dates"].HeaderText = "Date";
                dgvView.Columns["staff_time"].HeaderText = "Time";
                dgvView.Columns["in_time"].HeaderText = "Check In";
                dgvView.Columns["out_time"].HeaderText = "Check Out";
                dgvView.Columns["total_time"].HeaderText = "Total Time";
                dgvView.Columns["status"].HeaderText = "Status";
                dgvView.Columns["condition"].HeaderText = "Condition";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets both dates to now and empties the text filters; the shift selection is left as it
        /// is.
        /// </summary>
        private void btnSClear_Click(object sender, EventArgs e)
        {
            dtpFrom.Value = DateTime.Now;
            dtpTo.Value = DateTime.Now;
            txtSDepartment.Clear();
            txtSDesignation.Clear();
            txtSMobile.Clear();
            txtSName.Clear();
            txtSStaff.Clear();
        }

        private void Attendance_Load(object sender, EventArgs e)
        {
            loadshift();
            if (DB.dtSettings.Rows.Count > 0)
            {
                onlyOneAtt = DB.dtSettings.Rows[0]["extra_time"].ToString() == "No";
                // TryParse writes 0 when the text isn't an integer, so a bad setting gives the
                // same threshold as a missing one.
                int.TryParse(DB.dtSettings.Rows[0]["late_minute"].ToString(), out late);
                int.TryParse(DB.dtSettings.Rows[0]["absent_minute"].ToString(), out absent);
                int.TryParse(DB.dtSettings.Rows[0]["before_minute"].ToString(), out before);
            }
        }

        /// <summary>
        /// Prints the table now in the grid, so the report shows exactly the current search result.
        /// The other report handlers below follow the same steps and differ only in the .rpt file
        /// under the Reports folder of DB.startupPath.
        /// </summary>
        private void dateWiseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Rows.Count is 0 both before any search and after a search with no results.
            if (dgvView.Rows.Count == 0)
            {
                MessageBox.Show("Please search data.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
            }
            else
            {
                // Copy gives the report its own table, so a later search that rebinds the grid
                // doesn't change a report that is still open.
                DataTable table1 = ((DataTable)dgvView.DataSource).Copy();
                Print pp = new Print();
                ReportDocument cr = new ReportDocument();
                cr.Load(DB.startupPath + @"\Reports\AttendanceDateReport.rpt");
                cr.SetDataSource(table1);
                pp.crView.ReportSource = cr;
                pp.crView.RefreshReport();
                pp.Show();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the date-wise report, using AttendanceTypeReport.rpt.
        /// </summary>
        private void typeWiseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (dgvView.Rows.Count == 0)
            {
                MessageBox.Show("Please search data.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
            }
            else
            {
                DataTable table1 = ((DataTable)dgvView.DataSource).Copy();
                Print pp = new Print();
                ReportDocument cr = new ReportDocument();
                cr.Load(DB.startupPath + @"\Reports\AttendanceTypeReport.rpt");
                cr.SetDataSource(table1);
                pp.crView.ReportSource = cr;
                pp.crView.RefreshReport();
                pp.Show();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the grid's bound table to the chosen file through DB.ExportToCSV; cancelling the
        /// dialog writes nothing.
        /// </summary>
        private void exportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SaveFileDialog svf = new SaveFileDialog();
            svf.Filter = "CSV Files|*.csv;";
            if (svf.ShowDialog() == DialogResult.OK)
            {
                DataTable dx = (DataTable)dgvView.DataSource;
                DB.ExportToCSV(dx, svf.FileName);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the report menu at the mouse position instead of under the button.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            cmsPrint.Show(Cursor.Position);
        }

        /// <summary>
        /// Shows the success message only when SetAttendanceNew returns true, since it reports its
        /// own errors.
        /// </summary>
        private void btnSetAttendance_Click(object sender, EventArgs e)
        {
            if (SetAttendanceNew())
            {
                DB.Messagebox("Attendance read successfully");
            }
        }

        /// <summary>
        /// Keeps the search range on the processing day, so a search or the reload after a delete
        /// shows the day just read.
        /// </summary>
        private void dtpDate_Leave(object sender, EventArgs e)
        {
            dtpFrom.Value = dtpDate.Value;
            dtpTo.Value = dtpDate.Value;
        }

        /// <summary>
        /// Starting sets autoread and starts timer1, which ticks every 5000 ms as set in the
        /// designer; stopping goes through StopAutoReadingTimer, the same as the error paths.
        /// </summary>
        private void btnAutoRead_Click(object sender, EventArgs e)
        {
            if (autoread == false)
            {
                autoread = true;
                this.timer1.Start();
                btnAutoRead.BackColor = Color.Red;
                btnAutoRead.Text = "Auto Read Stop";
            }
            else
            {
                this.StopAutoReadingTimer();
            }
        }

        /// <summary>
        /// The one place that ends auto read: it clears the flag, stops the timer and restores the
        /// button, using btnPrint's colour as the normal button colour.
        /// </summary>
        private void StopAutoReadingTimer()
        {
            autoread = false;
            timer1.Stop();
            btnAutoRead.BackColor = btnPrint.BackColor;
            btnAutoRead.Text = "Auto Read Start";
        }

        /// <summary>
        /// Each tick reads new punches and then processes the day with SetAttendance, not
        /// SetAttendanceNew, with no DB.Con_Open around the read. Both calls report their own
        /// errors, so exceptions that reach this handler are dropped without a message.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.readattendance_new();
                this.SetAttendance();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the date-wise report, using AttendanceNameWiseReport.rpt.
        /// </summary>
        private void staffNameWiseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (dgvView.Rows.Count == 0)
            {
                MessageBox.Show("Please search data.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
            }
            else
            {
                DataTable table1 = ((DataTable)dgvView.DataSource).Copy();
                Print pp = new Print();
                ReportDocument cr = new ReportDocument();
                cr.Load(DB.startupPath + @"\Reports\AttendanceNameWiseReport.rpt");
                cr.SetDataSource(table1);
                pp.crView.ReportSource = cr;
                pp.crView.RefreshReport();
                pp.Show();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the date-wise report, using AttendanceAnalysisReport.rpt.
        /// </summary>
        private void analysisReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (dgvView.Rows.Count == 0)
            {
                MessageBox.Show("Please search data.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
            }
            else
            {
                DataTable table1 = ((DataTable)dgvView.DataSource).Copy();
                Print pp = new Print();
                ReportDocument cr = new ReportDocument();
                cr.Load(DB.startupPath + @"\Reports\AttendanceAnalysisReport.rpt");
                cr.SetDataSource(table1);
                pp.crView.ReportSource = cr;
                pp.crView.RefreshReport();
                pp.Show();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the date-wise report, using AttendanceShiftMonthlyReport.rpt; the shift
        /// column comes from loadattendance's query, which selects s.shift.
        /// </summary>
        private void monthlyReportWithShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (dgvView.Rows.Count == 0)
            {
                MessageBox.Show("Please search data.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
            }
            else
            {
                DataTable table1 = ((DataTable)dgvView.DataSource).Copy();
                Print pp = new Print();
                ReportDocument cr = new ReportDocument();
                cr.Load(DB.startupPath + @"\Reports\AttendanceShiftMonthlyReport.rpt");
                cr.SetDataSource(table1);
                pp.crView.ReportSource = cr;
                pp.crView.RefreshReport();
                pp.Show();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the date-wise report, using AttendanceDepartmentReport.rpt.
        /// </summary>
        private void departmentWiseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (dgvView.Rows.Count == 0)
            {
                MessageBox.Show("Please search data.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
            }
            else
            {
                DataTable table1 = ((DataTable)dgvView.DataSource).Copy();
                Print pp = new Print();
                ReportDocument cr = new ReportDocument();
                cr.Load(DB.startupPath + @"\Reports\AttendanceDepartmentReport.rpt");
                cr.SetDataSource(table1);
                pp.crView.ReportSource = cr;
                pp.crView.RefreshReport();
                pp.Show();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the date-wise report, using AttendanceMonthlyReport.rpt.
        /// </summary>
        private void monthlyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (dgvView.Rows.Count == 0)
            {
                MessageBox.Show("Please search data.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
            }
            else
            {
                DataTable table1 = ((DataTable)dgvView.DataSource).Copy();
                Print pp = new Print();
                ReportDocument cr = new ReportDocument();
                cr.Load(DB.startupPath + @"\Reports\AttendanceMonthlyReport.rpt");
                cr.SetDataSource(table1);
                pp.crView.ReportSource = cr;
                pp.crView.RefreshReport();
                pp.Show();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
