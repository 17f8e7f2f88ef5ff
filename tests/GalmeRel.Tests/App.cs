using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalmeRel.Tests
{
    /// <summary>
    /// The program as Program.Main joins it behind the licence check: DB.startupPath, a fresh copy of the shipped
    /// database attached by DB.Connection(), DB.UpdateDB(). It answers the message boxes and dialogs the program opens
    /// and keeps their captions and texts.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public Action<Form> Dialog;
        public DialogResult Answer = DialogResult.Yes;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly HashSet<Form> answered = new HashSet<Form>();

        App(bool behindLicence)
        {
            timer.Tick += AnswerDialogs;
            timer.Start();
            DB.usertype = "Type";
            DB.startupPath = Application.StartupPath;
            if (behindLicence)
            {
                // Under the test host Application.StartupPath is the host's folder, where DB.Connection looks.
                string database = Path.Combine(Application.StartupPath, "Database");
                Directory.CreateDirectory(database);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "My_Software.sql"), Path.Combine(database, "My_Software.sql"), true);
                File.Delete(Path.Combine(database, "My_Software.mdf"));
                DB.Connection();
                DB.UpdateDB();
            }
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !answered.Contains(f)).ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    answered.Add(form);
                    Messages.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = Answer;
                }
                else if (form.Modal && Dialog != null)
                {
                    answered.Add(form);
                    // Worked outside this tick, so that the timer goes on answering the boxes it opens.
                    form.BeginInvoke(Dialog, form);
                }
            }
        }

        static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

        static App()
        {
            // WinForms under Mono keeps its windows on the thread that made them, so every test runs on this one.
            new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs a test on the UI thread with the program started behind the licence check (or not).
        /// </summary>
        public static void Run(Action<App> test, bool behindLicence = true)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try
                    {
                        using (App app = new App(behindLicence))
                        {
                            test(app);
                        }
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    done.Set();
                });
                if (!done.WaitOne(TimeSpan.FromMinutes(3)))
                {
                    throw new TimeoutException("The test did not end within three minutes.");
                }
            }
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        public void Dispose()
        {
            timer.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            DB.Con_Close();
        }

        /// <summary>
        /// Opens the main window and clicks its menu item; returns the screen shown inside it.
        /// </summary>
        public static Form Screen(string menuItem)
        {
            MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault() ?? new MainForm();
            main.Show();
            main.MainMenuStrip.Items[menuItem].PerformClick();
            return main.Controls.Find("pnlScreen", true)[0].Controls.OfType<Form>().FirstOrDefault();
        }

        public static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Set(Control form, string name, string text)
        {
            form.Controls.Find(name, true)[0].Text = text;
        }

        public static void Click(Control form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Sql(params string[] statements)
        {
            DB.Con_Open();
            foreach (string statement in statements)
            {
                DB.DataCommandQuery(statement);
            }
            DB.Con_Close();
        }

        public static DataTable Rows(string query)
        {
            return DB.DataFetch(query);
        }

        public static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// A port on 127.0.0.1 where nothing listens.
        /// </summary>
        public static int ClosedPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The device stand-in on a free port, serving the given punches ("user id, date and time, verify mode").
        /// </summary>
        public static DeviceServer Device(params string[] punches)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, punches);
            DeviceServer device = new DeviceServer(0, file);
            device.Start();
            return device;
        }
    }
}
