namespace GalmeRel
{
	partial class MonthlyAttendance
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
			this.label1 = new System.Windows.Forms.Label();
			this.btnRead = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnSetAttendance = new System.Windows.Forms.Button();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.prb1 = new System.Windows.Forms.ProgressBar();
			this.lbDate = new System.Windows.Forms.Label();
			this.lbStatus = new System.Windows.Forms.Label();
			this.bw = new System.ComponentModel.BackgroundWorker();
			this.bwSet = new System.ComponentModel.BackgroundWorker();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
			this.label1.Location = new System.Drawing.Point(13, 9);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(167, 23);
			this.label1.TabIndex = 6;
			this.label1.Text = "Monthly Attendance";
			// 
			// btnRead
			// 
			this.btnRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
			this.btnRead.FlatAppearance.BorderSize = 0;
			this.btnRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.btnRead.Location = new System.Drawing.Point(26, 151);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(122, 30);
			this.btnRead.TabIndex = 63;
			this.btnRead.Text = "Read Attendance";
			this.btnRead.UseVisualStyleBackColor = false;
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
			this.btnDelete.FlatAppearance.BorderSize = 0;
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.btnDelete.Location = new System.Drawing.Point(282, 151);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(122, 30);
			this.btnDelete.TabIndex = 64;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnSetAttendance
			// 
			this.btnSetAttendance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
			this.btnSetAttendance.FlatAppearance.BorderSize = 0;
			this.btnSetAttendance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSetAttendance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.btnSetAttendance.Location = new System.Drawing.Point(154, 151);
			this.btnSetAttendance.Name = "btnSetAttendance";
			this.btnSetAttendance.Size = new System.Drawing.Size(122, 30);
			this.btnSetAttendance.TabIndex = 65;
			this.btnSetAttendance.Text = "Set Attendance";
			this.btnSetAttendance.UseVisualStyleBackColor = false;
			this.btnSetAttendance.Click += new System.EventHandler(this.btnSetAttendance_Click);
			// 
			// dtpFrom
			// 
			this.dtpFrom.CustomFormat = "dd-MM-yyyy";
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFrom.Location = new System.Drawing.Point(101, 97);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(107, 26);
			this.dtpFrom.TabIndex = 66;
			// 
			// dtpTo
			// 
			this.dtpTo.CustomFormat = "dd-MM-yyyy";
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTo.Location = new System.Drawing.Point(297, 97);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(107, 26);
			this.dtpTo.TabIndex = 67;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(23, 101);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 18);
			this.label2.TabIndex = 68;
			this.label2.Text = "From Date";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(235, 101);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 18);
			this.label4.TabIndex = 69;
			this.label4.Text = "To Date";
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.btnClose.Location = new System.Drawing.Point(411, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(31, 30);
			this.btnClose.TabIndex = 70;
			this.btnClose.Text = "X";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// prb1
			// 
			this.prb1.Location = new System.Drawing.Point(26, 245);
			this.prb1.Name = "prb1";
			this.prb1.Size = new System.Drawing.Size(378, 23);
			this.prb1.TabIndex = 71;
			// 
			// lbDate
			// 
			this.lbDate.AutoSize = true;
			this.lbDate.Location = new System.Drawing.Point(26, 224);
			this.lbDate.Name = "lbDate";
			this.lbDate.Size = new System.Drawing.Size(13, 18);
			this.lbDate.TabIndex = 72;
			this.lbDate.Text = "-";
			// 
			// lbStatus
			// 
			this.lbStatus.Location = new System.Drawing.Point(319, 224);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(85, 18);
			this.lbStatus.TabIndex = 73;
			this.lbStatus.Text = "-";
			this.lbStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// bw
			// 
			this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
			this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
			this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
			// 
			// bwSet
			// 
			this.bwSet.WorkerReportsProgress = true;
			this.bwSet.WorkerSupportsCancellation = true;
			this.bwSet.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSet_DoWork);
			this.bwSet.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSet_ProgressChanged);
			this.bwSet.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSet_RunWorkerCompleted);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lbStatus);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Controls.Add(this.lbDate);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.prb1);
			this.panel1.Controls.Add(this.dtpFrom);
			this.panel1.Controls.Add(this.dtpTo);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.btnRead);
			this.panel1.Controls.Add(this.btnDelete);
			this.panel1.Controls.Add(this.btnSetAttendance);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(447, 324);
			this.panel1.TabIndex = 74;
			// 
			// MonthlyAttendance
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(447, 324);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MonthlyAttendance";
			this.Text = "MonthlyAttendance";
			this.Load += new System.EventHandler(this.MonthlyAttendance_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSetAttendance;
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.DateTimePicker dtpTo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ProgressBar prb1;
		private System.Windows.Forms.Label lbDate;
		private System.Windows.Forms.Label lbStatus;
		private System.ComponentModel.BackgroundWorker bw;
		private System.ComponentModel.BackgroundWorker bwSet;
		private System.Windows.Forms.Panel panel1;
	}
}
