/*
 * Keeps a license record in a password-protected SQLite file beside the program and decides
 * whether this run is licensed. connection must run first to build the shared connection. getLic
 * then loads the table into dtLic, and checkLic reads only its first row: two offset tick stamps,
 * an expiry date, a status flag and two hardware serials. license becomes true only when every
 * test passes. licUpdate and licRenew rewrite the table with fresh stamps and this machine's
 * serials, so a later checkLic here matches; failed checks are reported through DB.Errorbox and
 * leave license false.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Management;
using System.Windows.Forms;

namespace GalmeRel
{
    public static class License
    {
        /// <summary>
        /// Shared by every method; connection replaces it, so calls made before connection run
        /// against a connection with no data source.
        /// </summary>
        static SQLiteConnection sqlcon = new SQLiteConnection();
        /// <summary>
        /// Filled by getLic; Fill appends rows, so calling getLic twice adds rows, while checkLic
        /// still reads only row 0.
        /// </summary>
        public static DataTable dtLic = new DataTable();
        private static SQLiteCommand cmd;
        /// <summary>
        /// Starts false, and only checkLic changes it, only to true.
        /// </summary>
        public static bool license = false;

        public static void connection()
        {
            // Opening and closing at once checks that the file can be opened with these settings;
            // the adapter and commands below reopen it as needed.
            sqlcon = new SQLiteConnection("Data Source=" + DB.startupPath + "\\My_Software.dll;" +
                "Version=3;Password=DB_PASSWORD_PLACEHOLDER;");
            sqlcon.Open();
            sqlcon.Close();
        }
        public static void getLic()
        {
            var ad = new SQLiteDataAdapter("select * from Custome", sqlcon);
            ad.Fill(dtLic);
        }
        public static void checkLic()
        {
            // key1 and key2 hold tick counts plus fixed offsets written by licUpdate or licRenew;
            // subtracting the same offsets recovers the ticks of that write. An empty table or
            // non-numeric text throws here.
            long st = long.Parse(dtLic.Rows[0]["key1"].ToString()) - 1000000022032025;
            long ed = long.Parse(dtLic.Rows[0]["key2"].ToString()) - 5000000020252203;

            DateTime fstDate = new DateTime(st);
            DateTime sndDate = new DateTime(ed);

            // Error 1 is raised only when today is earlier than both stored write dates.
            if (DateTime.Now.Date < fstDate.Date && DateTime.Now.Date < sndDate.Date)
            {
                DB.Errorbox("License Error 1\n Please contact");
            }
            else if (DateTime.Now.Date > DateTime.Parse(dtLic.Rows[0]["LicDate"].ToString()))
            {
                DB.Errorbox("License Expired\n Please contact");
            }
            else if (!bool.Parse(dtLic.Rows[0]["Status"].ToString()))
            {
                DB.Errorbox("License Stop\n Please contact");
            }
            else
            {
                string kyhdd = GetDiskSerialNumber();
                string kyMoth = GetMotherboardSerialNumber();

                // The error needs both serials to differ, so a match on either the disk or the
                // motherboard passes.
                if (kyhdd != dtLic.Rows[0]["key3"].ToString() && kyMoth != dtLic.Rows[0]["key4"].ToString())
                {
                    DB.Errorbox("License Error 2\n Please contact");
                }
                else
                    license = true;
            }
        }
        public static void licUpdate(string licdate, string status, string product)
        {
            // Both stamps come from the same read of the clock, each shifted by the offset that
            // checkLic subtracts.
            string tk1 = (DateTime.Now.Ticks + 1000000022032025).ToString();
            string tk2 = (DateTime.Now.Ticks + 5000000020252203).ToString();
            string Kyhdd = GetDiskSerialNumber();
            string KyMoth = GetMotherboardSerialNumber();
            // There is no WHERE clause, so every row in Custome is updated.
            string sqlstr = "Update Custome Set key1=@key1,key2=@key2,key3=@key3,key4=@key4,LicDate=@licdate,status=@status,Product=@product";
            cmd = new SQLiteCommand(sqlstr, sqlcon);
            cmd.Parameters.AddWithValue("@key1", tk1);
            cmd.Parameters.AddWithValue("@key2", tk2);
            cmd.Parameters.AddWithValue("@key3", Kyhdd);
            cmd.Parameters.AddWithValue("@key4", KyMoth);
            cmd.Parameters.AddWithValue("@licdate", licdate);
            cmd.Parameters.AddWithValue("@status", status);
            cmd.Parameters.AddWithValue("@product", product);
            sqlcon.Open();
            cmd.ExecuteNonQuery();
            sqlcon.Close();
        }
        /// <summary>
        /// Works like licUpdate, but also rewrites LicNo and the customer fields.
        /// </summary>
        public static void licRenew(string licno, string licdate, string status, string company, string city, string address, string mobile, string product)
        {
            string tk1 = (DateTime.Now.Ticks + 1000000022032025).ToString();
            string tk2 = (DateTime.Now.Ticks + 5000000020252203).ToString();
            string Kyhdd = GetDiskSerialNumber();
            string KyMoth = GetMotherboardSerialNumber();
            string sqlstr = "Update Custome Set key1=@key1,key2=@key2,key3=@key3" +
                ",key4=@key4,LicNo=@licno" +
                ",LicDate=@licdate,status=@status" +
                ",company=@company,city=@city" +
                ",address=@address,mobile=@mobile,Product=@product";
            cmd = new SQLiteCommand(sqlstr, sqlcon);
            cmd.Parameters.AddWithValue("@key1", tk1);
            cmd.Parameters.AddWithValue("@key2", tk2);
            cmd.Parameters.AddWithValue("@key3", Kyhdd);
            cmd.Parameters.AddWithValue("@key4", KyMoth);
            cmd.Parameters.AddWithValue("@licno", licno);
            cmd.Parameters.AddWithValue("@licdate", licdate);
            cmd.Parameters.AddWithValue("@status", status);
            cmd.Parameters.AddWithValue("@company", company);
            cmd.Parameters.AddWithValue("@city", city);
            cmd.Parameters.AddWithValue("@address", address);
            cmd.Parameters.AddWithValue("@mobile", mobile);
            cmd.Parameters.AddWithValue("@product", product);
            sqlcon.Open();
            cmd.ExecuteNonQuery();
            sqlcon.Close();
        }


        /// <summary>
        /// Returns the serial of the first board WMI lists, an empty string when none is listed or
        /// the query fails, or null when that board has no SerialNumber.
        /// </summary>
        public static string GetMotherboardSerialNumber()
        {
            string motherboardSerialNumber = string.Empty;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                foreach (ManagementObject board in searcher.Get())
                {
                    motherboardSerialNumber = board["SerialNumber"]?.ToString();
                    break; // Get the first motherboard
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving motherboard serial number: " + e.Message);
            }
            return motherboardSerialNumber;
        }

        /// <summary>
        /// Same pattern as the motherboard lookup, using the first disk drive WMI lists.
        /// </summary>
        public static string GetDiskSerialNumber()
        {
            string diskSerialNumber = string.Empty;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                foreach (ManagementObject disk in searcher.Get())
                {
                    diskSerialNumber = disk["SerialNumber"]?.ToString();
                    break; // Get the first disk
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error retrieving disk serial number: " + e.Message);
            }
            return diskSerialNumber;
        }

        /// <summary>
        /// Adds the Product column that licUpdate and licRenew write; if the column already exists,
        /// ExecuteNonQuery throws.
        /// </summary>
        public static void AddColumn()
        {
            cmd = new SQLiteCommand("Alter Table Custome" +
           " Add Column Product Varchar(50)", sqlcon);
            sqlcon.Open();
            cmd.ExecuteNonQuery();
            sqlcon.Close();
        }
    }
}
