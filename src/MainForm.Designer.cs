namespace GalmeRel
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.msMain = new System.Windows.Forms.MenuStrip();
			this.machineSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dailyAttendanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monthlyAttendanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlScreen = new System.Windows.Forms.Panel();
			this.msMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// msMain
			// 
			this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.machineSetupToolStripMenuItem,
			this.dailyAttendanceToolStripMenuItem,
			this.monthlyAttendanceToolStripMenuItem});
			this.msMain.Location = new System.Drawing.Point(0, 0);
			this.msMain.Name = "msMain";
			this.msMain.Size = new System.Drawing.Size(1067, 24);
			this.msMain.TabIndex = 0;
			// 
			// machineSetupToolStripMenuItem
			// 
			this.machineSetupToolStripMenuItem.Name = "machineSetupToolStripMenuItem";
			this.machineSetupToolStripMenuItem.Text = "Machine Setup";
			this.machineSetupToolStripMenuItem.Click += new System.EventHandler(this.machineSetupToolStripMenuItem_Click);
			// 
			// dailyAttendanceToolStripMenuItem
			// 
			this.dailyAttendanceToolStripMenuItem.Name = "dailyAttendanceToolStripMenuItem";
			this.dailyAttendanceToolStripMenuItem.Text = "Daily Attendance";
			this.dailyAttendanceToolStripMenuItem.Click += new System.EventHandler(this.dailyAttendanceToolStripMenuItem_Click);
			// 
			// monthlyAttendanceToolStripMenuItem
			// 
			this.monthlyAttendanceToolStripMenuItem.Name = "monthlyAttendanceToolStripMenuItem";
			this.monthlyAttendanceToolStripMenuItem.Text = "Monthly Attendance";
			this.monthlyAttendanceToolStripMenuItem.Click += new System.EventHandler(this.monthlyAttendanceToolStripMenuItem_Click);
			// 
			// pnlScreen
			// 
			this.pnlScreen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlScreen.Location = new System.Drawing.Point(0, 24);
			this.pnlScreen.Name = "pnlScreen";
			this.pnlScreen.Size = new System.Drawing.Size(1067, 623);
			this.pnlScreen.TabIndex = 1;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1067, 647);
			this.Controls.Add(this.pnlScreen);
			this.Controls.Add(this.msMain);
			this.MainMenuStrip = this.msMain;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.msMain.ResumeLayout(false);
			this.msMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.MenuStrip msMain;
		private System.Windows.Forms.ToolStripMenuItem machineSetupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dailyAttendanceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem monthlyAttendanceToolStripMenuItem;
		private System.Windows.Forms.Panel pnlScreen;
	}
}
