using System;
using System.Data;
using MantraBioTimeDLL;

namespace GalmeRel
{
    /// <summary>
    /// One ZK device, reached through the MantraBioTime SDK with the device type 1 of "Device ZK".
    /// </summary>
    public class ZKTecoDevice
    {
        const int DeviceZK = 1;
        int machineNo;

        public bool Connect(string ip, int port, int machineNo)
        {
            this.machineNo = machineNo;
            return MantraBioTime.ConnectTCP(machineNo, ip, port, 0, DeviceZK) == 0;
        }

        /// <summary>
        /// Returns the punches of the given day (yyyy-MM-dd) in the columns DB.DataCommandBulk maps into
        /// attendance_log, marked 'F'.
        /// </summary>
        public DataTable GetAllLogs(string date)
        {
            DataTable logs = new DataTable();
            MantraBioTime.ReadAllLogData(DeviceZK, ref logs);
            DataTable dtAttendance = new DataTable();
            dtAttendance.Columns.Add("device_no", typeof(int));
            dtAttendance.Columns.Add("staff_code", typeof(int));
            dtAttendance.Columns.Add("verify", typeof(string));
            dtAttendance.Columns.Add("att_status", typeof(string));
            dtAttendance.Columns.Add("dates", typeof(DateTime));
            foreach (DataRow dr in logs.Rows)
            {
                DateTime punch = Convert.ToDateTime(dr["VDateTime"]);
                if (punch.ToString("yyyy-MM-dd") == date)
                {
                    dtAttendance.Rows.Add(machineNo, dr["UserId"], dr["VerifyMode"], "F", punch);
                }
            }
            return dtAttendance;
        }

        public void Disconnect()
        {
            MantraBioTime.DisConnectTCP(machineNo, DeviceZK);
        }

        public bool DeleteAdmin()
        {
            return MantraBioTime.ClearAdministrators(machineNo, DeviceZK);
        }
    }
}
