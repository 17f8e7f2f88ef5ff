/*
 * Tests the static DB data layer against the application's database. The areas covered are
 * building and upgrading the schema from its SQL script, two kinds of backup, preloading lookup
 * lists and settings, template lists, the next-number helpers, storing images through DataCommand,
 * and the yes/no confirm box. Each test runs in App.Run, which records shown messages in
 * app.Messages, and dialogs are answered through app.Dialog or app.Answer.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalmeRel.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void UpdateDbBringsA22DatabaseTo23()
        {
            App.Run(app =>
            {
                string database = Path.Combine(Application.StartupPath, "Database");
                string shipped = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "My_Software.sql"));
                // Writes a version 2.2 script next to the application: the shipped script without
                // the Device.device_type column and with a default version of 2.2. With the .mdf
                // deleted, DB.Connection builds the database from this script, as the 2.2 read
                // back shows.
                File.WriteAllText(Path.Combine(database, "My_Software.sql"), shipped.Replace(",device_type VARCHAR(10)", "").Replace("Default '2.3'", "Default '2.2'"));
                File.Delete(Path.Combine(database, "My_Software.mdf"));
                DB.Connection();
                Assert.Equal("2.2", App.Rows("select version from software_setting").Rows[0][0]);

                // UpdateDB brings the database to 2.3, with the version in the refreshed settings
                // and the device_type column added, and shows no message.
                DB.UpdateDB();
                Assert.Equal("2.3", DB.dtSettings.Rows[0]["version"]);
                Assert.Contains("device_type", App.Rows("select * from Device").Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Empty(app.Messages);
            }, behindLicence: false);
        }

        [Fact]
        public void BackupSqlWritesACopyOfTheAttachedDatabase()
        {
            App.Run(app =>
            {
                App.Sql("insert into Device(device_no,port,ip_address,status,device_type) values('7','4370','127.0.0.1','Active','Device ZK')");
                // A fresh temporary folder, so the single .bak file found afterwards is the one
                // this call wrote.
                DB.backUpPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
                DB.BackupSQL();
                Assert.Equal(new[] { "Message: BackUp Successfully." }, app.Messages);
                string backup = Assert.Single(Directory.GetFiles(DB.backUpPath, "*_galmerel.bak"));

                App.Sql("delete from Device");
                // The device row is deleted, the backup is copied over the database file, and
                // device 7 is found again, which shows the .bak holds the data.
                File.Copy(backup, Path.Combine(Application.StartupPath, "Database", "My_Software.mdf"), true);
                Assert.Equal("7", App.Rows("select device_no from Device").Rows[0][0]);

                app.Messages.Clear();
                // A folder that does not exist makes BackupSQL fail with an error beginning "Error
                // E1".
                DB.backUpPath = Path.Combine(DB.backUpPath, "missing");
                DB.BackupSQL();
                Assert.StartsWith("Error: Error E1", Assert.Single(app.Messages));
            });
        }

        [Fact]
        public void BackupCopiesTheAttachedDatabaseIntoTheChosenFolderAndKeepsIt()
        {
            App.Run(app =>
            {
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
                // Sets the backup setting to the new folder by reflection; the dialog that Backup
                // shows is accepted with OK.
                object settings = typeof(DB).Assembly.GetType("GalmeRel.Properties.Settings").GetProperty("Default").GetValue(null);
                settings.GetType().GetProperty("backup").SetValue(settings, folder);
                app.Dialog = dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                DB.Backup();
                // The copy, named My_Software_*.mdf, must match the database file byte for byte.
                // The message has an empty caption, and the setting still holds the folder
                // afterwards.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, "Database", "My_Software.mdf")),
                    File.ReadAllBytes(Assert.Single(Directory.GetFiles(folder, "My_Software_*.mdf"))));
                Assert.Equal(new[] { ": successful Backup! " }, app.Messages);
                Assert.Equal(folder, settings.GetType().GetProperty("backup").GetValue(settings));
            });
        }

        [Fact]
        public void PreloadDataFillsTheListsOnceEachAndTheSettings()
        {
            App.Run(app =>
            {
                App.Sql("insert into Contacts(Category,SubCategory,RCity,RState) values('Parent','Father','Pune','MH')",
                    "insert into Contacts(Category,SubCategory,RCity,RState) values('Parent','Mother','Pune','GJ')");
                // Clearing dtSettings shows that PreloadData loads the settings again along with
                // the lists.
                DB.dtSettings = new DataTable();
                DB.PreloadData();
                // Both contacts share Parent and Pune, yet each list holds such a value once.
                // Mother and GJ come from the second row only.
                Assert.Equal(1, DB.category.Cast<string>().Count(c => c == "Parent"));
                Assert.Contains("Mother", DB.subcategory.Cast<string>());
                Assert.Equal(1, DB.city.Cast<string>().Count(c => c == "Pune"));
                Assert.Contains("GJ", DB.state.Cast<string>());
                Assert.Equal("2.3", DB.dtSettings.Rows[0]["version"]);
            });
        }

        [Fact]
        public void TemplateListGivesSmsTemplatesWithTheirIdAndOthersByTitle()
        {
            App.Run(app =>
            {
                App.Sql("insert into Templates(Title,[Type]) values('Absent today','SMS')", "insert into Templates(Title,[Type]) values('Monthly letter','Email')");
                // Asked for "Sms", the list has TempID and Title columns and finds the template
                // stored with type SMS. Any other type gives titles only.
                DataTable sms = DB.TemplateList("Sms");
                Assert.Equal(new[] { "TempID", "Title" }, sms.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal("Absent today", sms.Rows.Cast<DataRow>().Single()["Title"]);
                DataTable others = DB.TemplateList("Email");
                Assert.Equal("Monthly letter", others.Rows.Cast<DataRow>().Single()["Title"]);
                Assert.Single(others.Columns);
            });
        }

        [Fact]
        public void LastIdAndLastTranNoCountFromTheHighestStored()
        {
            App.Run(app =>
            {
                // On empty tables, LastID gives 0 and LastTranNo gives 1.
                Assert.Equal(0, DB.LastID("Device", "device_id"));
                Assert.Equal(1, DB.LastTranNo("Sale"));
                App.Sql("insert into Trans(InvoiceNo,Types) values(7,'Sale')", "insert into Trans(InvoiceNo,Types) values(12,'Sale')",
                    "insert into Trans(InvoiceNo,Types) values(40,'Return''s')", "insert into Staff(staff_code) values(5)", "insert into Staff(staff_code) values(3)");
                // LastTranNo is the highest InvoiceNo of that type plus one (12 gives 13, 40 gives
                // 41), and a type with an apostrophe works too. LastID is the highest value
                // itself: 5, not the later-inserted 3.
                Assert.Equal(13, DB.LastTranNo("Sale"));
                Assert.Equal(41, DB.LastTranNo("Return's"));
                Assert.Equal(5, DB.LastID("Staff", "staff_code"));
            });
        }

        [Fact]
        public void DataCommandStoresImagesAsPngAndReportsErrors()
        {
            App.Run(app =>
            {
                using (Bitmap photo = new Bitmap(40, 30))
                {
                    photo.SetResolution(96, 96);
                    // The resized bitmap takes exactly the requested 20 × 10 size, even though the
                    // 40 × 30 source has a different aspect ratio.
                    Bitmap small = DB.ResizeImage(photo, 20, 10);
                    Assert.Equal(new Size(20, 10), small.Size);
                    DB.Con_Open();
                    // With the last argument true, the image is stored as PNG bytes; without it,
                    // an empty byte array is stored. A failing command returns false and shows one
                    // Error message.
                    Assert.True(DB.DataCommand("insert into Staff(staff_code,photo) values(1,@image)", small, null, null, true));
                    Assert.True(DB.DataCommand("insert into Staff(staff_code,photo) values(2,@image)", small));
                    Assert.False(DB.DataCommand("insert into Nowhere(photo) values(@image)", small, null, null, true));
                    DB.Con_Close();
                }
                DataTable staff = App.Rows("select photo from Staff order by staff_code");
                byte[] png = (byte[])staff.Rows[0][0];
                // The first four bytes match the start of the PNG signature, and the decoded image
                // is still 20 × 10.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
                using (Image stored = Image.FromStream(new MemoryStream(png)))
                {
                    Assert.Equal(new Size(20, 10), stored.Size);
                }
                Assert.Empty((byte[])staff.Rows[1][0]);
                Assert.StartsWith("Error: ", Assert.Single(app.Messages));
            });
        }

        [Fact]
        public void ConfrimboxIsTrueOnlyForYes()
        {
            App.Run(app =>
            {
                // The first call takes the harness's default answer and counts as yes. After
                // app.Answer is set to No, the same box gives false. Each call shows one "caption:
                // text" message.
                Assert.True(DB.Confrimbox("Delete", "Delete this device?"));
                app.Answer = DialogResult.No;
                Assert.False(DB.Confrimbox("Delete", "Delete this device?"));
                Assert.Equal(new[] { "Delete: Delete this device?", "Delete: Delete this device?" }, app.Messages);
            });
        }
    }
}
