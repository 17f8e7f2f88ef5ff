using System;
using System.Windows.Forms;

namespace GalmeRel
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		public MainForm()
		{
			InitializeComponent();
			this.Text = DB.title;
		}

		/// <summary>
		/// A borderless screen opens inside the window and fills it, in place of the one shown before.
		/// </summary>
		private void ShowScreen(Form screen)
		{
			while (pnlScreen.Controls.Count > 0)
			{
				pnlScreen.Controls[0].Dispose();
			}
			screen.TopLevel = false;
			screen.Dock = DockStyle.Fill;
			pnlScreen.Controls.Add(screen);
			screen.Show();
		}

		private void machineSetupToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowScreen(new Machine_Setup());
		}

		private void dailyAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowScreen(new Attendance());
		}

		private void monthlyAttendanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (MonthlyAttendance monthly = new MonthlyAttendance())
			{
				monthly.ShowDialog(this);
			}
		}
	}
}
