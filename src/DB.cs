/*
 * Holds one shared SqlConnection and SqlCommand and runs database work through static helpers that
 * use that same connection. Connection must run first to give the connection its connection
 * string. Con_Open and Con_Close toggle the connection, and most helpers catch SqlException, show
 * it in an error box and return an empty table or false. PreloadData and UpdateDB fill shared
 * static DataTables and autocomplete lists. UpdateDB runs schema statements chosen by the running
 * product version. Backups either send a BACKUP command to the server or copy the .mdf file to a
 * folder the user picks.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Drawing;
using GalmeRel.Properties;

namespace GalmeRel
{
    /// <summary>
    /// Every member is static, so all callers share one connection. DataCommandUpdate,
    /// DataCommandBulkNew, DataCommandQuery and DataCommand do not open the connection themselves,
    /// so the caller must have opened it first.
    /// </summary>
    public static class DB
    {
        #region Connection with MDF
        
        /// <summary>
        /// Replaced on each DataCommandUpdate and DataCommand call. After DataCommandUpdate it
        /// refers to a command its using block has already disposed.
        /// </summary>
        public static SqlCommand cmd = new SqlCommand();
        /// <summary>
        /// Starts with no connection string, so calling Open on it throws until Connection has
        /// replaced it.
        /// </summary>
        public static SqlConnection con = new SqlConnection();
        /// <summary>
        /// Read only by Backup, which builds the source .mdf path from it. It stays empty until a
        /// caller sets it.
        /// </summary>
        public static string startupPath = "";
        /// <summary>
        /// Folder that BackupSQL writes the .bak file to. It stays empty until a caller sets it.
        /// </summary>
        public static string backUpPath = "";
        
        /// <summary>
        /// Opens and then closes at once, so a database that fails to attach is reported here. The
        /// connection is left configured but closed. Only SqlException is caught.
        /// </summary>
        public static void Connection()
        {
            try
            {
                // MultipleActiveResultSets lets several result sets stay open at once on this
                // single shared connection.
                string conString = "Data Source=(localdb)\\v11.0;AttachDbFilename=" + Application.StartupPath + "\\Database\\My_Software.mdf;Integrated Security=True;MultipleActiveResultSets=true;";
                con = new SqlConnection(conString);
                con.Open();
                Con_Close();
            }
            catch (SqlException er)
            {
                Errorbox(er.Message);
            }

        }
        
        public static void Con_Open()
        {
            // Acts only on Closed, so a connection in any other state is left as it is.
            if (con.State == ConnectionState.Closed)
            {
                con.Open();
            }
        }

        public static void Con_Close()
        {
            if (con.State == ConnectionState.Open)
            {   
                con.Close();
                // Blocks the calling thread for half a second after every close.
                System.Threading.Thread.Sleep(500);
            }
        }

        #endregion

        #region SQL Command

        /// <summary>
        /// Runs a non-query on the already-open connection and discards any SqlException, so the
        /// caller cannot tell whether it failed. In UpdateDB this lets later statements still run
        /// after one fails, for example when a column already exists.
        /// </summary>
        public static void DataCommandUpdate(string query)
        {
            try
            {
                using (cmd = new SqlCommand(query, con))
                {
                    cmd.ExecuteNonQuery();
                } 
            }catch(SqlException){}
        }

        /// <summary>
        /// Opens the connection itself and always closes it in finally. A SqlException is shown in
        /// an error box, and any other exception still propagates after the connection is closed.
        /// </summary>
        public static void DataCommandBulk(string tablename, DataTable table)
        {
            try
            {
                Con_Open();
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(con))
                {
                    bulkCopy.DestinationTableName = tablename;
                    // Source and destination columns are matched by these five names only. Any
                    // other destination columns are not written by the copy.
                    bulkCopy.ColumnMappings.Add("device_no", "device_no");
                    bulkCopy.ColumnMappings.Add("staff_code", "staff_code");
                    bulkCopy.ColumnMappings.Add("dates", "dates");
                    bulkCopy.ColumnMappings.Add("verify", "verify");
                    bulkCopy.ColumnMappings.Add("att_status", "att_status");
                    bulkCopy.WriteToServer(table);
                }
            }
            catch (SqlException er)
            {
                Errorbox("Error E1 \n" + er.Message);
            }
            finally
            {
                Con_Close();
            }
        }

        /// <summary>
        /// Needs the connection to be open already, because BeginTransaction fails on a closed
        /// connection, and it leaves the connection open afterwards. All rows go in one
        /// transaction, so a failure rolls back every batch already sent.
        /// </summary>
        public static void DataCommandBulkNew(string tablename, DataTable table)
        {
            using (SqlTransaction transaction = con.BeginTransaction())
            {
                try
                {
                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(con, SqlBulkCopyOptions.KeepIdentity, transaction))
                    {
                        bulkCopy.DestinationTableName = tablename;
                        bulkCopy.ColumnMappings.Add("device_no", "device_no");
                        bulkCopy.ColumnMappings.Add("staff_code", "staff_code");
                        bulkCopy.ColumnMappings.Add("dates", "dates");
                        bulkCopy.ColumnMappings.Add("verify", "verify");
                        bulkCopy.ColumnMappings.Add("att_status", "att_status");
                        // Sends 1000 rows per batch inside the transaction. NotifyAfter makes the
                        // event fire for every 1000 rows, so 2,500 rows print counts at 1,000 and
                        // 2,000.
                        bulkCopy.BatchSize = 1000;
                        bulkCopy.NotifyAfter = 1000;

                        bulkCopy.SqlRowsCopied +=(object sender, SqlRowsCopiedEventArgs e) =>
                        {   
                            System.Console.WriteLine(string.Format("{0} rows copied.", e.RowsCopied));
                        };  
                        bulkCopy.WriteToServer(table);              
                    }
                    // Commit runs only after WriteToServer has returned without throwing.
                    transaction.Commit();
                }
                catch (SqlException er)
                {
                    transaction.Rollback();
                    Errorbox("Error E1\n" + er.Message);
                }
            }
        }

        /// <summary>
        /// Unlike DataCommandUpdate, this reports errors to the user and returns false after one.
        /// It allows 60 seconds instead of the 30-second default and does not open the connection.
        /// </summary>
        public static bool DataCommandQuery(string query)
        {
            try
            {
                SqlCommand sq = new SqlCommand(query, con);
                // The timeout is in seconds. BackupSQL runs its BACKUP statement through this
                // method.
                sq.CommandTimeout = 60;
                sq.ExecuteNonQuery();
                return true;
            } catch (SqlException er)
            {
                Errorbox("Error E1 \n"+er.Message);
                return false;
            }
        }
        /// <summary>
        /// Always adds the parameters image, image2 and image3, so the query may use any of them. A
        /// missing image becomes a zero-length byte array, not NULL. The connection must already be
        /// open.
        /// </summary>
        public static bool DataCommand(string query, Bitmap image = null, Bitmap image2 = null, Bitmap image3 = null, bool isImage = false)
        {
            try
            {
               
                cmd = new SqlCommand();
                cmd.CommandText = query;
                cmd.Connection = con;

                byte[] signByte = new byte[0];

                // When isImage is false, all three bitmaps are ignored, even if they were passed.
                if (isImage && image != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Each bitmap is stored as PNG bytes.
                        image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        signByte = ms.ToArray();
                    }
                    cmd.Parameters.AddWithValue("image", signByte);
                }
                else
                {
                    cmd.Parameters.AddWithValue("image", signByte);
                }

                // Reset so that image2 does not pick up the bytes left over from image.
                signByte = new byte[0];
                if (isImage && image2 != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        image2.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        signByte = ms.ToArray();
                    }
                    cmd.Parameters.AddWithValue("image2", signByte);
                }
                else
                {
                    cmd.Parameters.AddWithValue("image2", signByte);
                }

                signByte = new byte[0];
                    if (isImage && image3 != null)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            image3.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            signByte = ms.ToArray();
                        }
                        cmd.Parameters.AddWithValue("image3", signByte);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("image3", signByte);
                    }

                cmd.ExecuteNonQuery();
                
                return true;
               
            }
            catch (SqlException er)
            {
                Errorbox(er.Message);
                return false;
            }
        }
        #endregion

        #region DataResponse

        /// <summary>
        /// SqlDataAdapter.Fill opens a closed connection and closes it again, and it leaves an
        /// already-open connection open. After a SqlException the table that was filled so far is
        /// returned, so the result is never null.
        /// </summary>
        public static DataTable DataFetch(string query)
        {
            DataTable dt = new DataTable();
            try
            {
                SqlDataAdapter da = new SqlDataAdapter(query, con);
                da.Fill(dt);
            }
            catch (SqlException er)
            {
                Errorbox(er.Message);
            }
            return dt;
        }

        public static int LastID(string table, string column)
        {
            // Sorts descending and reads only the first row. For example, values 3, 7 and 5 give
            // 7. An empty table, including one left empty by a failed fetch, gives 0.
            DataTable dt = DataFetch("select "+column+" from "+table+" order by "+column+" desc");
            if (dt.Rows.Count > 0)
            {
                // A NULL first value becomes an empty string, and int.Parse throws a
                // FormatException on it.
                return int.Parse(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }

        public static int LastTranNo(string types)
        {
            // A null type is treated as an empty string, and single quotes are doubled before
            // being placed inside the literal.
            DataTable dt = DataFetch("select InvoiceNo from Trans Where Types='"+(types ?? "").Replace("'", "''")+"' order by InvoiceNo desc");
            if (dt.Rows.Count > 0)
            {
                // Returns the next number after the highest one. For example, existing values 4
                // and 9 give 10, and no rows give 1.
                return int.Parse(dt.Rows[0][0].ToString()) + 1;
                
            }
            else
            {
                return 1;
            }
        }
#endregion

        #region Alert

        public static void Messagebox(string msg)
        {
            MessageBox.Show(msg, "Message",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        public static void Errorbox(string msg)
        {
            MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool Confrimbox(string title, string msg)
        {
            // Only Yes returns true.
            DialogResult result = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Common Function

        public static DataTable TemplateList(string type)
        {
            // The type is compared case-insensitively, and a null type throws. "sms" returns
            // TempID and Title for SMS templates. Any other value returns only Title for every
            // template that is not SMS.
            if(type.ToLower()=="sms")
            return DB.DataFetch("Select TempID,Title From Templates Where [Type]='SMS'");
            else
            return DB.DataFetch("Select Title From Templates Where [Type]!='SMS'");
        }

        public static string user = "";
        public static string username = "Username";
        public static string usertype = "Type";
        public static bool isTest = true;
        public static string licMessage = "If you enter more contact then purchase licence";
        public static string title = "Attendance And ID Card";
        public static string ver = "1.0";
        public static string address = "12 Sample Street,\nExample Road, Sampletown.\nExample City - 00. Sample State";

        public static DateTime dtEndDate = new DateTime(2000, 01, 01);
        /// <summary>
        /// PreloadData and UpdateDB reload dtSettings from software_setting.
        /// </summary>
        public static DataTable dtMaster = new DataTable();
        public static DataTable dtCategory = new DataTable();
        public static DataTable dtSCategory = new DataTable();
        public static DataTable dtCity = new DataTable();
        public static DataTable dtState = new DataTable();
        public static DataTable dtListSMSAPI = new DataTable();
        public static DataTable dtListWhatsappAPI = new DataTable();

        public static DataTable dtService = new DataTable();
        public static DataTable dtCompany = new DataTable();
        public static DataTable dtReminderCategory = new DataTable();
        public static DataTable dtSettings = new DataTable();

        /// <summary>
        /// PreloadData fills only category, subcategory, city and state. The other collections stay
        /// empty in this class.
        /// </summary>
        public static AutoCompleteStringCollection category = new AutoCompleteStringCollection();
        public static AutoCompleteStringCollection subcategory = new AutoCompleteStringCollection();
        public static AutoCompleteStringCollection city = new AutoCompleteStringCollection();
        public static AutoCompleteStringCollection state = new AutoCompleteStringCollection();
        public static AutoCompleteStringCollection service = new AutoCompleteStringCollection();
        public static AutoCompleteStringCollection company = new AutoCompleteStringCollection();
        public static AutoCompleteStringCollection onlycompany = new AutoCompleteStringCollection();
        public static AutoCompleteStringCollection Remindercategory = new AutoCompleteStringCollection();


        /// <summary>
        /// Appends to the autocomplete collections without clearing them, so a second call adds
        /// every entry again. A NULL value in a column becomes an empty-string entry.
        /// </summary>
        public static void PreloadData()
        {
            dtCategory = DB.DataFetch("Select Distinct Category From Contacts Order By Category");
            dtSCategory = DB.DataFetch("Select Distinct SubCategory From Contacts Order By SubCategory");
            dtCity = DB.DataFetch("Select Distinct RCity From Contacts Order By RCity");
            dtState = DB.DataFetch("Select Distinct RState From Contacts Order By RState");
            
            // Loaded alongside the lists but not used by the loops below.
            dtSettings = DB.DataFetch("Select * from software_setting");

            foreach (DataRow dr in dtCategory.DefaultView.ToTable(true).Rows)
            {
                category.Add(dr["Category"].ToString());
            }
            foreach (DataRow dr in dtSCategory.DefaultView.ToTable(true).Rows)
            {
                subcategory.Add(dr["SubCategory"].ToString());
            }
            foreach (DataRow dr in dtCity.DefaultView.ToTable(true).Rows)
            {
                city.Add(dr["RCity"].ToString());
            }
            foreach (DataRow dr in dtState.DefaultView.ToTable(true).Rows)
            {
                state.Add(dr["RState"].ToString());
            }
        }

        /// <summary>
        /// Stretches the image to exactly the given width and height, ignoring its aspect ratio.
        /// For example, 400x200 drawn into 100x100 is squashed horizontally. The caller owns the
        /// returned Bitmap, and a zero width or height makes the Bitmap constructor throw.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            Rectangle destRect = new Rectangle(0, 0, width, height);
            Bitmap destImage = new Bitmap(width, height);

            // Copies the source DPI so the resized image keeps the same physical-size metadata.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy writes the source pixels, alpha included, instead of blending them
                // over the blank destination.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // TileFlipXY mirrors the image at its edges, so high-quality sampling near the
                    // borders does not pull in transparent pixels.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }
            return destImage;
        }

        /// <summary>
        /// Extension method that overwrites filePath. Header names are written unquoted, while
        /// every value is quoted. A table with no columns makes the header Replace call below
        /// throw, because its start index becomes -1.
        /// </summary>
        public static void ExportToCSV(this DataTable dataTable, string filePath)
        {
            //Build the CSV file data as a Comma separated string.
            StringBuilder fileContent = new StringBuilder();

            //Add the Header row for CSV file.
            foreach (object column in dataTable.Columns)
            {
                // The header name is not quoted, so a comma inside a column name splits that
                // header cell.
                fileContent.Append(column.ToString() + ",");
            }

            //Add new line.
            fileContent.Replace(",", Environment.NewLine, fileContent.Length - 1, 1);

            //Adding the Rows
            foreach (DataRow row in dataTable.Rows)
            {
                foreach (object fieldValue in row.ItemArray)
                {
                    //Add the Data rows, a quote inside a value doubled.
                    fileContent.Append("\"" + fieldValue.ToString().Replace("\"", "\"\"") + "\",");
                }

                //Add new line.
                fileContent.Replace(",", Environment.NewLine, fileContent.Length - 1, 1);
            }

            //Write the content into CSV file.
            File.WriteAllText(filePath, fileContent.ToString());
        }

        #endregion
        
        #region Upgrade Version

        /// <summary>
        /// Opens the connection and picks the statements to run by matching
        /// Application.ProductVersion exactly. A version string that equals none of the checked
        /// values runs no statements. Each statement fails on its own without stopping the rest,
        /// and the connection is closed at the end.
        /// </summary>
        public static void UpdateDB()
        {
            Con_Open();
            // This local variable hides the static ver field.
            string ver = Application.ProductVersion;
            dtSettings = DB.DataFetch("Select * from software_setting");

            // Version 1.0
                if (ver == "1.0")
                {
                    DataCommandUpdate("ALTER TABLE Contacts ADD House NVARCHAR(20);");
                    DataCommandUpdate("ALTER TABLE Contacts ADD Teacher NVARCHAR(100);");
                    DataCommandUpdate("ALTER TABLE Contacts ADD std_update NVARCHAR(1);");
                    DataCommandUpdate("Create table Staff(staff_id INT IDENTITY PRIMARY KEY,staff_code INTEGER,staff_type varchar(20),designation varchar(50),department varchar(50),qulification varchar(50)," +
                        "name varchar(100),father varchar(50),relation varchar(50),blood varchar(5),mobile varchar(15),alt_mobile varchar(15),dob date,address  varchar(200)," +
                        "city  varchar(50),pincode varchar(10),state  varchar(50),country  varchar(50),comments varchar(200),photo image,staff_update  varchar(1));");
                    DataCommandUpdate("ALTER TABLE Staff ADD subject VARCHAR(20);");
                    DataCommandUpdate("ALTER TABLE Staff ADD gender VARCHAR(20);");
                    DataCommandUpdate("ALTER TABLE Staff ALTER COLUMN photo OLEobject;");
                    DataCommandUpdate("Create table Device(device_id  INT IDENTITY  PRIMARY KEY,device_no varchar(20),port varchar(20),ip_address varchar(50),status varchar(10));");
                    DataCommandUpdate("Create table Shift(shift_id  INT IDENTITY  PRIMARY KEY,shift_name varchar(20),mon varchar(10),Tue varchar(10),Wed varchar(10),Thu varchar(10),Fri varchar(10),Sat varchar(10),Sun varchar(10));");
                    DataCommandUpdate("ALTER TABLE Staff ADD shift VARCHAR(20);");
                    DataCommandUpdate("ALTER TABLE Staff ADD mon VARCHAR(10);");
                    DataCommandUpdate("ALTER TABLE Staff ADD tue VARCHAR(10);");
                    DataCommandUpdate("ALTER TABLE Staff ADD wed VARCHAR(10);");
                    DataCommandUpdate("ALTER TABLE Staff ADD thu VARCHAR(10);");
                    DataCommandUpdate("ALTER TABLE Staff ADD fri VARCHAR(10);");
                    DataCommandUpdate("ALTER TABLE Staff ADD sat VARCHAR(10);");
                    DataCommandUpdate("ALTER TABLE Staff ADD sun VARCHAR(10);");
                    DataCommandUpdate("Create table attendance(att_id  INT IDENTITY  PRIMARY KEY,staff_id INTEGER,staff_code INTEGER,dates datetime,staff_time varchar(10)," +
                        "in_time varchar(10),out_time varchar(10),total_time varchar(10),status varchar(10),condition varchar(20),inout varchar(1),sms varchar(1));");
                    DataCommandUpdate("Create table attendance_log(att_log_id  INT IDENTITY  PRIMARY KEY,device_no INTEGER,staff_code varchar(10),dates DateTime,inout_mode INTEGER,work_mode INTEGER,verify INTEGER,att_status varchar(1));");
                    DataCommandUpdate("Create table software_setting(setting_id  INT IDENTITY  PRIMARY KEY,late_minute INTEGER,absent_minute INTEGER,before_minute INTEGER,read_new_log varchar(5),msg_send varchar(5),extra_time varchar(5));");

                    // Inserts the default settings row only when the table is empty: late 5,
                    // absent 30, before 5, and all three flags set to 'Yes'.
                    dtSettings = DB.DataFetch("Select * from software_setting");
                    if(dtSettings.Rows.Count==0)
                    {
                        DataCommandUpdate("insert into software_setting(late_minute,absent_minute,before_minute,read_new_log,msg_send,extra_time) values(5,30,5,'Yes','Yes','Yes')");
                    }
                }

            // Version 2.2
                if (ver == "2.2")
                {
                    DataCommandUpdate("ALTER TABLE software_setting ADD backup_path VARCHAR(100)");
                    // The column default only applies to new rows, so existing rows get NULL. The
                    // update on the next line then sets the version on every row.
                    DataCommandUpdate("ALTER TABLE software_setting ADD version VARCHAR(10) Default '" + ver + "';");
                    DataCommandUpdate("update software_setting set version='" + ver + "'");
                    dtSettings = DB.DataFetch("Select * from software_setting");
                }

            // Version 2.3
                if (ver == "2.3")
                {
                    DataCommandUpdate("ALTER TABLE Device ADD device_type VARCHAR(10);");
                    DataCommandUpdate("update software_setting set version='" + ver + "'");
                    dtSettings = DB.DataFetch("Select * from software_setting");
                }


            Con_Close();
        }
        
        #endregion

        #region BackUp

        /// <summary>
        /// Opens the connection first, because DataCommandQuery does not open it. The database name
        /// is the full path of the attached .mdf. The file name is built from the day, the full
        /// month name, the year, a 24-hour time and an AM/PM marker, and the month name follows the
        /// current culture.
        /// </summary>
        public static void BackupSQL()
        {
            Con_Open();

            bool done = DataCommandQuery("BACKUP DATABASE ["+Application.StartupPath+ "\\Database\\My_Software.mdf] TO DISK = '"+(backUpPath ?? "").Replace("'", "''")+"\\" + DateTime.Now.ToString("dd_MMMM_yyyy_HH_mm_ss_tt") + "_galmerel.bak';");

            Con_Close();
            // A failed BACKUP command has already shown its error, so success is shown only after
            // one that ran.
            if (done)
            {
                Messagebox("BackUp Successfully.");
            }
        }
        /// <summary>
        /// Copies the .mdf file to a folder the user chooses, starting the dialog at the last saved
        /// folder. Cancel does nothing. OK overwrites any file with the same name, and the folder
        /// is saved to settings only after the copy succeeds.
        /// </summary>
        public static void Backup()
        {

            // Used only for its base name and extension when building the backup file name.
            string sourcePath = "My_Software.mdf";
            string sourceFile = startupPath + "\\Database\\My_Software.mdf";
            // Timestamp format gives a name such as My_Software_05-03-2024_14-30-00.mdf.
            string newFilename = Path.GetFileNameWithoutExtension(sourcePath) +"_" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss");
            string fileName = newFilename + Path.GetExtension(sourcePath);

            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.SelectedPath = Settings.Default.backup;
            if (folder.ShowDialog() == DialogResult.OK)
            {
                string backuppath = folder.SelectedPath;
                fileName = Path.Combine(backuppath, fileName);
                // If the copy throws, the exception propagates and the settings are not saved.
                File.Copy(sourceFile, fileName, true);
                Settings.Default.backup = folder.SelectedPath;
                Settings.Default.Save();
                MessageBox.Show("successful Backup! ");
            }
        }

        #endregion
    }
}
