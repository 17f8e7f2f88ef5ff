/*
 * Starts the program: records the startup folder, runs the licence calls, and only if they throw
 * nothing and License.license is true, connects and updates the database, then opens the main
 * window.
 */
using System;
using System.Windows.Forms;

namespace GalmeRel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DB.startupPath = Application.StartupPath;
            try
            {
                License.connection();
                License.getLic();
                License.checkLic();
            }
            catch (Exception ex)
            {
                DB.Errorbox(ex.Message);
                return;
            }
            // A false licence flag ends the program here without showing a box, unlike a thrown
            // exception, whose message is shown first.
            if (!License.license)
            {
                return;
            }
            DB.Connection();
            DB.UpdateDB();
            Application.Run(new MainForm());
        }
    }
}
