/*
 * Pulls punch logs from the active devices in the Device table into attendance_log, then turns
 * each day's pending punches into Attendance rows with in and out times, worked time and a
 * lateness condition. Reading goes device by device and skips punches already stored for that
 * device and time. Setting runs on bwSet one day at a time. SetAttendance marks repeat punches
 * 'R', pairs the rest into in and out rows, and marks the used punches 'U'. Delete removes the
 * range from Attendance and puts its log rows back to 'F', so a later Set rebuilds those days.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System;

namespace GalmeRel
{
	public partial class MonthlyAttendance : System.Windows.Forms.Form
	{
		/// <summary>
		/// Range used by the read methods; both advance dtFromDate one day at a time and reset it
		/// for each device, so after a read it no longer holds the picked start.
		/// </summary>
		DateTime dtFromDate;
		DateTime dtToDate;
		public MonthlyAttendance()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Deletes Attendance rows whose calendar day is in the picked range, both ends included,
		/// and sets every log row in that range back to 'F', including 'R' and 'U' rows, so the
		/// next Set Attendance rebuilds those days from the raw punches.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			DB.Con_Open();
			DB.DataCommandUpdate("Delete From Attendance Where convert(date,dates) >= '" + dtpFrom.Value.ToString("yyyy-MM-dd") + "' and convert(date,dates) <= '" + dtpTo.Value.ToString("yyyy-MM-dd") + "'");
			DB.DataCommandUpdate("update attendance_log set att_status='F' where  convert(date,dates) >= '" + dtpFrom.Value.ToString("yyyy-MM-dd") + "' and convert(date,dates) <= '" + dtpTo.Value.ToString("yyyy-MM-dd") + "'");
			DB.Con_Close();
			DB.Messagebox("Attendance delete successfully");
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Copies the picked dates into the shared fields and opens the connection before
		/// readattendance, which runs here on the UI thread and not through bw.
		/// </summary>
		private void btnRead_Click(object sender, EventArgs e)
		{
			dtFromDate = dtpFrom.Value;
			dtToDate = dtpTo.Value;
			DB.Con_Open();
			readattendance();
		}

		/// <summary>
		/// Reads each active device through the MantraBioTime library and bulk-inserts its punches
		/// not already in attendance_log; totalNewRecords is never reset, so each device's message
		/// counts all devices read so far.
		/// </summary>
		public void readattendance_new()
		{
			this.Cursor = Cursors.WaitCursor;

			try
			{
				try
				{
					DataTable deviceTable = DB.DataFetch("SELECT * FROM Device WHERE status='Active'");
					DataTable dt = new DataTable();
					dt.Columns.Add("device_no", typeof(int));
					dt.Columns.Add("staff_code", typeof(int));
					dt.Columns.Add("verify", typeof(string));
					dt.Columns.Add("att_status", typeof(string));
					dt.Columns.Add("dates", typeof(DateTime));

					int totalNewRecords = 0; // Counter for new records

					// Existing log rows for the range, its last day to 23:59:59, are loaded once and
					// used below to skip punches already stored.
					DataTable attendanceData = DB.DataFetch("SELECT * FROM attendance_log WHERE dates BETWEEN '" + dtFromDate.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dtToDate.ToString("yyyy-MM-dd 23:59:59") + "'");
					// Each device walks the range from the same start date.
					DateTime startDate = dtFromDate;

					for (int i = 0; i < deviceTable.Rows.Count; i++)
					{
						dtFromDate = startDate;
						string punchTime = "";
						string device_no = deviceTable.Rows[i]["device_no"].ToString();

						try
						{
							DataTable logs = new DataTable();
							dt.Clear();
							// A device_type of exactly "Device ZK" passes type 1 to the library;
							// any other value passes 2.
							int deviceType = deviceTable.Rows[i]["device_type"].ToString() == "Device ZK" ? 1 : 2;

							// Attempt to connect to device
							if (MantraBioTimeDLL.MantraBioTime.ConnectTCP(int.Parse(deviceTable.Rows[i]["device_no"].ToString()), deviceTable.Rows[i]["ip_address"].ToString(), int.Parse(deviceTable.Rows[i]["port"].ToString()), 0, deviceType) == 0)
							{
								// Fetch logs
								try
								{
									// Disconnecting in finally releases the device even when the
									// read throws; that exception then reaches the catch that
									// skips this device.
									MantraBioTimeDLL.MantraBioTime.ReadAllLogData(deviceType, ref logs);
								}
								finally
								{
									MantraBioTimeDLL.MantraBioTime.DisConnectTCP(int.Parse(deviceTable.Rows[i]["device_no"].ToString()), deviceType);
								}

								DataView dvs = logs.DefaultView;
								// Narrows the logs to the picked range, with the last day running
								// to 23:59:59; the DateTime values become text in the current
								// culture's format.
								dvs.RowFilter = " VDateTime >= '" + dtFromDate.Date + "' and VDateTime <= '" + dtToDate.Add(new TimeSpan(23, 59, 59)) + "'";

								// Visits the days after the start: from 01 to 03 it sees 02, then
								// 03. Each pass rescans the whole filtered view and keeps only
								// punches dated on the current day, so each punch is added on one
								// day at most.
								while (dtFromDate.AddDays(1) <= dtToDate)
								{
									dtFromDate = dtFromDate.AddDays(1); // Move to the next day

									foreach (DataRow row in dvs.ToTable().Rows)
									{
										punchTime = Convert.ToDateTime(row["VDateTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
										DataRow drow = dt.NewRow();
										drow["device_no"] = device_no;
										drow["staff_code"] = row["UserId"].ToString();
										drow["dates"] = row["VDateTime"].ToString();
										drow["verify"] = row["VerifyMode"].ToString();
										drow["att_status"] = "F";

										// Check for duplicate record
										DataRow[] foundrows = attendanceData.Select("dates='" + punchTime + "' AND device_no='" + device_no + "'");

										// A punch is added only if attendanceData, loaded once
										// before any device, has no row with the same formatted
										// time and device_no.
										if (foundrows.Length == 0 && DateTime.Parse(punchTime).ToString("yyyy-MM-dd") == dtFromDate.ToString("yyyy-MM-dd"))// Only add new records
										{
											dt.Rows.Add(drow); // Add to new records
											totalNewRecords++; // Increment counter for new records
										}
									}
								}
							}
							else
							{
								// A failed connection, or any exception while connecting or
								// reading, skips the device without inserting anything.
								DB.Errorbox("Error connecting to device " + deviceTable.Rows[i]["device_no"].ToString() + " ");
								continue; // Skip to the next device on error
							}
						}
						catch (Exception ex)
						{
							DB.Errorbox("Error connecting to device " + deviceTable.Rows[i]["device_no"].ToString() + ": " + ex.Message);
							continue; // Skip to the next device on error
						}

						try
						{

							// dt was cleared when this device started, so only this device's rows
							// go to the bulk insert.
							if (dt != null && dt.Rows.Count > 0)
							{
								// Push only new records to the DB
								DB.DataCommandBulk("attendance_log", dt); // Pass only new records
								DB.Messagebox("New Data Found " + totalNewRecords.ToString());
							}
							else
							{
								DB.Messagebox("No data found for device " + deviceTable.Rows[i]["device_no"].ToString());
							}
						}
						catch (Exception ex)
						{
							DB.Errorbox("Error fetching logs for device " + deviceTable.Rows[i]["device_no"].ToString() + ": " + ex.Message);
						}
					}
				}
				catch (Exception ex)
				{
					DB.Errorbox("Critical error occurred: " + ex.Message);
				}
			}
			finally
			{
				this.Cursor = Cursors.Default; // Reset cursor after loop completion
			}
		}
		/// <summary>
		/// Reads every active device through ZKTecoDevice one day at a time. Each day's rows are
		/// bulk-inserted after removing those whose device_no and time already exist in
		/// attendance_log.
		/// </summary>
		private void readattendance()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				DataTable dt = DB.DataFetch("Select * From Device where status='Active'");
				DataTable dt1 = new DataTable();
				DateTime startDate = dtFromDate;
				// The punches already stored, by device and time, are not stored again.
				HashSet<string> stored = new HashSet<string>();
				// Loads the whole attendance_log, not just the range, as keys made of device_no, a
				// space and the time as yyyy-MM-dd HH:mm:ss; rows inserted during this run are not
				// added to the set.
				foreach (DataRow row in DB.DataFetch("Select device_no,dates From attendance_log").Rows)
				{
					stored.Add(row["device_no"] + " " + Convert.ToDateTime(row["dates"]).ToString("yyyy-MM-dd HH:mm:ss"));
				}
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					dtFromDate = startDate;
					ZKTecoDevice zkDevice = new ZKTecoDevice();
					bool connected = zkDevice.Connect(dt.Rows[i]["ip_address"].ToString(), int.Parse(dt.Rows[i]["port"].ToString()), int.Parse(dt.Rows[i]["device_no"].ToString()));

					if (connected)
					{
						try
						{
							while (dtFromDate.AddDays(1) <= dtToDate)
							{
								dtFromDate = dtFromDate.AddDays(1);
								dt1 = zkDevice.GetAllLogs(dtFromDate.ToString("yyyy-MM-dd"));
								// Select() returns a separate array, so rows can be removed from
								// dt1 while the loop walks it.
								foreach (DataRow row in dt1.Select())
								{
									if (stored.Contains(row["device_no"] + " " + Convert.ToDateTime(row["dates"]).ToString("yyyy-MM-dd HH:mm:ss")))
									{
										dt1.Rows.Remove(row);
									}
								}
								// Each day is stored before the next is fetched; lbDate then shows
								// the day just stored.
								DB.DataCommandBulk("attendance_log", dt1);
								lbDate.Invoke(new Action(() => lbDate.Text = dtFromDate.ToString("dd-MM-yyyy")));
							}
						}
						finally
						{
							// Disconnect runs even if a fetch or insert throws; that exception
							// goes to the outer catch, which ends the read for all remaining
							// devices.
							zkDevice.Disconnect();
						}
						Cursor = Cursors.Default;
						// The count shown is dt1's after the last day's fetch and removal, not a
						// total for the range.
						DB.Messagebox("New Data Found " + dt1.Rows.Count.ToString());
					}
					else
					{
						Cursor = Cursors.Default;
						DB.Errorbox("Device no " + dt.Rows[i]["device_no"].ToString() + " is not connected");
					}
				}
			}
			catch (Exception ex)
			{
				DB.Errorbox(ex.Message);
			}
		}

		/// <summary>
		/// Runs readattendance_new on the worker thread; the status label is set through Invoke
		/// because worker code must not touch controls directly.
		/// </summary>
		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			lbStatus.Invoke(new Action(() => lbStatus.Text = "running"));
			readattendance_new();

		}

		private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			prb1.Value = e.ProgressPercentage;
		}

		private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				lbStatus.Invoke(new Action(() => lbStatus.Text = "cancelled"));
			}
			else if (e.Error != null)
			{
				DB.Errorbox(e.Error.ToString());
			}
			else
			{
				lbStatus.Invoke(new Action(() => lbStatus.Text = "completed"));
				DB.Messagebox("Attendance read successfully");
			}

		}

		/// <summary>
		/// Turns on progress reports and cancellation for bw; bwSet gets the same settings in
		/// InitializeComponent.
		/// </summary>
		private void MonthlyAttendance_Load(object sender, EventArgs e)
		{
			bw.WorkerReportsProgress = true;
			bw.WorkerSupportsCancellation = true;
		}

		/// <summary>
		/// Builds Attendance rows for one day from the log rows still marked 'F'. It runs on the
		/// bwSet worker, once for each day.
		/// </summary>
		private void SetAttendance(string date)
		{

			DataTable dt = DB.DataFetch("Select * from attendance_log where convert(date,dates) = '" + date + "' and att_status='F' order by staff_code,dates");
			DateTime ftime;
			DateTime ltime;
			DataView dv;
			int start = 0;
			// Marks a punch 'R' when it falls within 2 minutes of the punch that opened its
			// cluster; any later punch opens a new cluster. With 09:00, 09:01, 09:03 and 09:04,
			// 09:01 becomes 'R', 09:03 opens a cluster and 09:04 becomes 'R'. The outer loop
			// repeats this pass for each of the staff member's rows and gets the same result each
			// time.
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				start = 0;
				dv = dt.DefaultView;
				dv.RowFilter = "staff_code=" + dt.Rows[i]["staff_code"].ToString();
				for (int j = 0; j < dv.Count; j++)
				{
					if (start != j)
					{
						ftime = Convert.ToDateTime(dv[start]["dates"].ToString());
						ltime = Convert.ToDateTime(dv[j]["dates"].ToString());
						if (ltime.Subtract(ftime).TotalMinutes <= 2)
						{
							DB.DataCommand("update attendance_log set att_status='R' where att_log_id=" + dv[j]["att_log_id"].ToString(), null, null, null, false);
						}
						else
						{
							ftime = Convert.ToDateTime(dv[j]["dates"].ToString());
							start = j;
						}

					}
				}
			}

			// Fetches again so the 'R' rows, which were changed only in the database, drop out.
			dt = DB.DataFetch("Select distinct * from attendance_log where convert(date,dates) = '" + date + "' and att_status='F' order by staff_code,dates");
			if (dt.Rows.Count > 0)
			{
				string intime;
				string outtime;
				string p_staff_time;
				// Rows with inout 'I' are open. Their staff are handled first, so new punches
				// complete those rows before any new row is added.
				DataTable dtAtt = DB.DataFetch("select * from attendance where convert(date,dates) = '" + date + "' and inout='I' order by staff_code");
				DataView dv3;
				if (dtAtt.Rows.Count > 0)
				{
					foreach (DataRow row in dtAtt.Rows)
					{
						// The stored in time starts the pair, so the first new punch becomes its
						// out time. With an in time of 09:00 and punches at 13:00, 14:00 and
						// 18:00, the open row becomes 09:00 to 13:00 and a new 'O' row holds 14:00
						// to 18:00.
						intime = row["in_time"].ToString();
						outtime = "";
						p_staff_time = "";
						dv3 = dt.DefaultView;
						dv3.RowFilter = "staff_code='" + row["staff_code"].ToString() + "'";
						p_staff_time = row["staff_time"].ToString();
						// The open row takes the first pair; each later pair gets a row of its own.
						string attid = row["att_id"].ToString();
						foreach (DataRow row1 in dv3.ToTable().Rows)
						{
							if (string.IsNullOrEmpty(intime))
							{
								intime = Convert.ToDateTime(row1["dates"].ToString()).ToString("HH:mm:ss");
							}
							else
							{
								outtime = Convert.ToDateTime(row1["dates"].ToString()).ToString("HH:mm:ss");
							}

							if (!string.IsNullOrEmpty(intime) && !string.IsNullOrEmpty(outtime))
							{
								if (attid == "")
									SetTimeInAttendance(row["staff_id"].ToString(), row["staff_code"].ToString(), p_staff_time, intime, outtime, "O", date);
								else
									updateTimeInAttendance(p_staff_time, intime, outtime, "O", attid);
								// After the first pair, attid and p_staff_time are cleared, so
								// later pairs are inserted with an empty staff time and their
								// condition comes out "Extra".
								attid = "";
								intime = "";
								outtime = "";
								p_staff_time = "";
							}
						}

						// A leftover odd punch becomes an open 'I' row with no out time. If the
						// open row had an empty in time and no pair formed, that row is updated
						// instead.
						if (!string.IsNullOrEmpty(intime))
						{
							if (attid == "")
								SetTimeInAttendance(row["staff_id"].ToString(), row["staff_code"].ToString(), p_staff_time, intime, outtime, "I", date);
							else
								updateTimeInAttendance(p_staff_time, intime, outtime, "I", attid);
						}
					}
				}
				// Staff without an open row get new rows; on the day's first run, every staff member.
				DataTable dtStaff = DB.DataFetch("Select * from Staff order by staff_code");
				foreach (DataRow row2 in dtStaff.Rows)
				{
					intime = "";
					outtime = "";
					p_staff_time = "";
					dv3 = dt.DefaultView;
					dv3.RowFilter = "staff_code='" + row2["staff_code"].ToString() + "'";
					// The staff time comes from the Staff column named by the date's abbreviated
					// day name in the current culture, such as "Mon" under English cultures.
					p_staff_time = row2[Convert.ToDateTime(date).ToString("ddd")].ToString();
					// After the first run, staff with an open row were done above and staff
					// without a new punch keep the rows they have.
					if (dtAtt.Rows.Count > 0 && (dv3.Count == 0 || dtAtt.Select("staff_code='" + row2["staff_code"].ToString() + "'").Length > 0))
					{
						continue;
					}
					// Staff with no punch get one row with no in time. SetTimeInAttendance records
					// it as absent when a staff time is set and leaves it blank otherwise.
					if (dv3.Count == 0)
					{
						SetTimeInAttendance(row2["staff_id"].ToString(), row2["staff_code"].ToString(), p_staff_time, intime, outtime, "I", date);
					}
					else
					{
						// Punches pair in order into 'O' rows, and an odd last punch becomes an
						// 'I' row; as above, rows after the first pair get an empty staff time.
						foreach (DataRow row3 in dv3.ToTable().Rows)
						{
							if (string.IsNullOrEmpty(intime))
							{
								intime = Convert.ToDateTime(row3["dates"].ToString()).ToString("HH:mm:ss");
							}
							else
							{
								outtime = Convert.ToDateTime(row3["dates"].ToString()).ToString("HH:mm:ss");
							}

							if (!string.IsNullOrEmpty(intime) && !string.IsNullOrEmpty(outtime))
							{
								SetTimeInAttendance(row2["staff_id"].ToString(), row2["staff_code"].ToString(), p_staff_time, intime, outtime, "O", date);
								intime = "";
								outtime = "";
								p_staff_time = "";
							}
						}
						if (!string.IsNullOrEmpty(intime))
						{
							SetTimeInAttendance(row2["staff_id"].ToString(), row2["staff_code"].ToString(), p_staff_time, intime, outtime, "I", date);
						}
					}

				}

				// Marks every punch this run used as 'U', so a later run on this day sees only
				// punches read afterwards.
				DB.DataCommand("update attendance_log set att_status='U' where convert(date,dates) = '" + date + "' and att_status='F'", null, null, null, false);
			}

		}
		/// <summary>
		/// Inserts one Attendance row. The status argument goes to inout, 'O' for a paired row and
		/// 'I' for an open one, and sms starts as 'F'.
		/// </summary>
		private void SetTimeInAttendance(string staffid, string staffcode, string stafftime, string intime, string outtime, string status, string date)
		{
			string condition = "";
			string totaltime = "";

			if (intime != "" && outtime != "")
			{
				DateTime itim = Convert.ToDateTime(intime);
				DateTime otim = Convert.ToDateTime(outtime);
				// total_time is TimeSpan text: 09:00:00 to 17:30:00 gives "08:30:00". An out time
				// earlier than the in time gives a negative value.
				totaltime = (otim - itim).ToString();

			}

			if (intime != "")
			{
				// A start time of "00:00" or empty marks any in time "Extra" instead of comparing
				// it with a start.
				if (stafftime == "00:00" || stafftime == "")
				{
					condition = "Extra";
				}
				else
				{
					TimeSpan diff = TimeSpan.Parse(intime);
					diff = diff.Subtract(TimeSpan.Parse(stafftime));
					// Minutes after the start time: under 5 is "Before Time", 5 to under 10
					// is "Good Time", 10 to 30 is "Late", over 30 is "Absent".
					double minutes = diff.TotalMinutes;
					// With a start of 09:00, an in time of 09:03 is "Before Time", 09:07 "Good
					// Time", 09:20 "Late" and 09:45 "Absent". An in time before the start gives
					// negative minutes and so is also "Before Time".
					if (minutes < 5)
					{
						condition = "Before Time";
					}
					else if (minutes >= 10 && minutes <= 30)
					{
						condition = "Late";
					}
					else if (minutes > 30)
					{
						condition = "Absent";
					}
					else
					{
						condition = "Good Time";
					}

				}
			}

			string status1 = "Present";
			// With neither a staff time nor an in time, status and condition stay empty. With a
			// staff time but no in time, the row is absent. Any row with an in time is present.
			if (string.IsNullOrEmpty(stafftime) && string.IsNullOrEmpty(intime))
			{
				status1 = "";
			}
			else if (!string.IsNullOrEmpty(stafftime) && string.IsNullOrEmpty(intime))
			{
				condition = "Absent";
				status1 = "Absent";
			}

			DB.DataCommand("Insert into Attendance(staff_id,staff_code,dates,staff_time,in_time,out_time,total_time,status,condition,sms,inout) " +
				"values(" + staffid + "," + staffcode + ",'" + date + "','" + stafftime + "','" + intime + "','" + outtime + "','" + totaltime + "','" + status1 + "','" + condition + "','F','" + status + "')", null, null, null, false);
		}

		/// <summary>
		/// Updates an existing Attendance row with the paired times and the condition worked out
		/// here; a row with an in time is present.
		/// </summary>
		private void updateTimeInAttendance(string stafftime, string intime, string outtime, string status, string attid)
		{
			string condition = "";
			string totaltime = "";

			if (intime != "" && outtime != "")
			{
				DateTime itim = Convert.ToDateTime(intime);
				DateTime otim = Convert.ToDateTime(outtime);
				totaltime = (otim - itim).ToString();

			}

			if (intime != "")
			{
				// As on the insert path, a start time of "00:00" or empty counts as extra work.
				if (stafftime == "00:00" || stafftime == "")
				{
					condition = "Extra";
				}
				else
				{
					TimeSpan diff = TimeSpan.Parse(intime);
					diff = diff.Subtract(TimeSpan.Parse(stafftime));
					double minutes = diff.TotalMinutes;
					if (minutes < 5)
					{
						condition = "Before Time";
					}
					else if (minutes >= 10 && minutes <= 30)
					{
						condition = "Late";
					}
					else if (minutes > 30)
					{
						condition = "Absent";
					}
					else
					{
						condition = "Good Time";
					}

				}
			}

			// All three times are overwritten, so an open row keeps its in time only because the
			// caller passes it back as intime.
			DB.DataCommand("Update Attendance Set in_time='" + intime + "',out_time='" + outtime + "',total_time='" + totaltime + "',status='Present',condition='" + condition + "',inout='" + status + "' where att_id=" + attid, null, null, null, false);
		}


		private void btnSetAttendance_Click(object sender, EventArgs e)
		{
			// The connection opened here stays open for the whole worker run and is closed in
			// bwSet_RunWorkerCompleted.
			DB.Con_Open();
			// dys is the whole-day gap between the picked dates. The worker loop runs at most dys
			// times and reports its count, not a percentage, so prb1's Maximum is dys.
			int dys = (int)(dtpTo.Value.Date - dtpFrom.Value.Date).TotalDays;
			prb1.Maximum = dys;
			prb1.Value = 0;
			bwSet.RunWorkerAsync();
		}

		private void bwSet_DoWork(object sender, DoWorkEventArgs e)
		{
			prb1.Invoke(new Action(() => prb1.Value = 0));
			// These locals hide the fields, so Set Attendance leaves the read range alone. As in
			// the read loops, the days processed are those after the from date, up to the to date.
			DateTime dtFromDate = dtpFrom.Value;
			DateTime dtToDate = dtpTo.Value;
			int recs = 0;
			while (dtFromDate.AddDays(1) <= dtToDate)
			{
				dtFromDate = dtFromDate.AddDays(1);
				SetAttendance(dtFromDate.ToString("yyyy-MM-dd"));
				recs++;
				// Invoke waits for the UI thread, so the label shows the day just processed.
				lbDate.Invoke(new Action(() => lbDate.Text = dtFromDate.ToString("dd-MM-yyyy")));
				bwSet.ReportProgress(recs);
			}
		}

		private void bwSet_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			prb1.Value = e.ProgressPercentage;
		}

		private void bwSet_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				lbStatus.Invoke(new Action(() => lbStatus.Text = "cancelled"));
			}
			else if (e.Error != null)
			{
				DB.Errorbox(e.Error.ToString());
			}
			else
			{
				lbStatus.Invoke(new Action(() => lbStatus.Text = "completed"));
				DB.Messagebox("Attendance set successfully");
			}
			// Closes the connection opened in btnSetAttendance_Click, whatever the outcome.
			DB.Con_Close();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// While either worker is busy the click does nothing, so the form cannot close during
			// a read or a set.
			if (bw.IsBusy || bwSet.IsBusy)
			{

			}
			else
				Close();
		}
	}


}
