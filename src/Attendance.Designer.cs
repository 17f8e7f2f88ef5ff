namespace GalmeRel
{
    partial class Attendance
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.txtSDepartment = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.btnSClear = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSStaff = new System.Windows.Forms.TextBox();
            this.txtSDesignation = new System.Windows.Forms.TextBox();
            this.txtSName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtSMobile = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAutoRead = new System.Windows.Forms.Button();
            this.btnSetAttendance = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSShift = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.dgvView = new System.Windows.Forms.DataGridView();
            this.cmsPrint = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dateWiseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.typeWiseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentWiseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.staffNameWiseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyReportWithShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).BeginInit();
            this.cmsPrint.SuspendLayout();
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
            this.label1.Size = new System.Drawing.Size(140, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "Daily Attendance";
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
            this.btnRead.FlatAppearance.BorderSize = 0;
            this.btnRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.btnRead.Location = new System.Drawing.Point(9, 60);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(128, 30);
            this.btnRead.TabIndex = 1;
            this.btnRead.Text = "Read Attendance";
            this.btnRead.UseVisualStyleBackColor = false;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd-MM-yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(9, 26);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(128, 26);
            this.dtpDate.TabIndex = 0;
            this.dtpDate.Leave += new System.EventHandler(this.dtpDate_Leave);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.btnDelete.Location = new System.Drawing.Point(143, 93);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(128, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(279, 78);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 18);
            this.label23.TabIndex = 59;
            this.label23.Text = "Department";
            // 
            // txtSDepartment
            // 
            this.txtSDepartment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSDepartment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSDepartment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSDepartment.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSDepartment.Location = new System.Drawing.Point(364, 74);
            this.txtSDepartment.Name = "txtSDepartment";
            this.txtSDepartment.Size = new System.Drawing.Size(168, 26);
            this.txtSDepartment.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(14, 103);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(81, 18);
            this.label14.TabIndex = 57;
            this.label14.Text = "Designation";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(14, 78);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 18);
            this.label21.TabIndex = 58;
            this.label21.Text = "Staff Type";
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.ForeColor = System.Drawing.Color.Tomato;
            this.lbCount.Location = new System.Drawing.Point(597, 164);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(15, 18);
            this.lbCount.TabIndex = 55;
            this.lbCount.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(554, 164);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(45, 18);
            this.label27.TabIndex = 56;
            this.label27.Text = "Count";
            // 
            // btnSClear
            // 
            this.btnSClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
            this.btnSClear.FlatAppearance.BorderSize = 0;
            this.btnSClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.btnSClear.Location = new System.Drawing.Point(557, 86);
            this.btnSClear.Name = "btnSClear";
            this.btnSClear.Size = new System.Drawing.Size(100, 30);
            this.btnSClear.TabIndex = 9;
            this.btnSClear.Text = "Clear";
            this.btnSClear.UseVisualStyleBackColor = false;
            this.btnSClear.Click += new System.EventHandler(this.btnSClear_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.btnSearch.Location = new System.Drawing.Point(557, 50);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 30);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSStaff
            // 
            this.txtSStaff.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSStaff.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSStaff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSStaff.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSStaff.Location = new System.Drawing.Point(104, 74);
            this.txtSStaff.Name = "txtSStaff";
            this.txtSStaff.Size = new System.Drawing.Size(168, 26);
            this.txtSStaff.TabIndex = 2;
            // 
            // txtSDesignation
            // 
            this.txtSDesignation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSDesignation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSDesignation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSDesignation.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSDesignation.Location = new System.Drawing.Point(104, 99);
            this.txtSDesignation.Name = "txtSDesignation";
            this.txtSDesignation.Size = new System.Drawing.Size(168, 26);
            this.txtSDesignation.TabIndex = 4;
            // 
            // txtSName
            // 
            this.txtSName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSName.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSName.Location = new System.Drawing.Point(104, 124);
            this.txtSName.Name = "txtSName";
            this.txtSName.Size = new System.Drawing.Size(428, 26);
            this.txtSName.TabIndex = 6;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(14, 128);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(45, 18);
            this.label24.TabIndex = 53;
            this.label24.Text = "Name";
            // 
            // txtSMobile
            // 
            this.txtSMobile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSMobile.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSMobile.Location = new System.Drawing.Point(364, 99);
            this.txtSMobile.Name = "txtSMobile";
            this.txtSMobile.Size = new System.Drawing.Size(168, 26);
            this.txtSMobile.TabIndex = 5;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(279, 103);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 18);
            this.label25.TabIndex = 54;
            this.label25.Text = "Mobile";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd-MM-yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(104, 49);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(168, 26);
            this.dtpFrom.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 18);
            this.label2.TabIndex = 15;
            this.label2.Text = "From Date";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd-MM-yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(364, 49);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(168, 26);
            this.dtpTo.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(279, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 18);
            this.label4.TabIndex = 15;
            this.label4.Text = "To Date";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAutoRead);
            this.groupBox1.Controls.Add(this.dtpDate);
            this.groupBox1.Controls.Add(this.btnRead);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnSetAttendance);
            this.groupBox1.Location = new System.Drawing.Point(683, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(291, 164);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Read Attendance";
            // 
            // btnAutoRead
            // 
            this.btnAutoRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
            this.btnAutoRead.FlatAppearance.BorderSize = 0;
            this.btnAutoRead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoRead.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.btnAutoRead.Location = new System.Drawing.Point(143, 60);
            this.btnAutoRead.Name = "btnAutoRead";
            this.btnAutoRead.Size = new System.Drawing.Size(128, 30);
            this.btnAutoRead.TabIndex = 63;
            this.btnAutoRead.Text = "Auto Read Start";
            this.btnAutoRead.UseVisualStyleBackColor = false;
            this.btnAutoRead.Click += new System.EventHandler(this.btnAutoRead_Click);
            // 
            // btnSetAttendance
            // 
            this.btnSetAttendance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
            this.btnSetAttendance.FlatAppearance.BorderSize = 0;
            this.btnSetAttendance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetAttendance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.btnSetAttendance.Location = new System.Drawing.Point(9, 93);
            this.btnSetAttendance.Name = "btnSetAttendance";
            this.btnSetAttendance.Size = new System.Drawing.Size(128, 30);
            this.btnSetAttendance.TabIndex = 62;
            this.btnSetAttendance.Text = "Set Attendance";
            this.btnSetAttendance.UseVisualStyleBackColor = false;
            this.btnSetAttendance.Click += new System.EventHandler(this.btnSetAttendance_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbSShift);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.dtpFrom);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.dtpTo);
            this.panel1.Controls.Add(this.txtSDepartment);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.lbCount);
            this.panel1.Controls.Add(this.txtSMobile);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.btnSClear);
            this.panel1.Controls.Add(this.txtSName);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.txtSDesignation);
            this.panel1.Controls.Add(this.txtSStaff);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1067, 185);
            this.panel1.TabIndex = 61;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 18);
            this.label5.TabIndex = 66;
            this.label5.Text = "Shift";
            // 
            // cmbSShift
            // 
            this.cmbSShift.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSShift.FormattingEnabled = true;
            this.cmbSShift.Items.AddRange(new object[] {
            "Male",
            "Female"});
            this.cmbSShift.Location = new System.Drawing.Point(104, 149);
            this.cmbSShift.Name = "cmbSShift";
            this.cmbSShift.Size = new System.Drawing.Size(168, 26);
            this.cmbSShift.TabIndex = 7;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.btnPrint.Location = new System.Drawing.Point(557, 122);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 30);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(80)))));
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.button1.Location = new System.Drawing.Point(1032, 141);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(128, 30);
            this.button1.TabIndex = 61;
            this.button1.Text = "Get Log";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // dgvView
            // 
            this.dgvView.AllowUserToAddRows = false;
            this.dgvView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.dgvView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvView.Location = new System.Drawing.Point(0, 185);
            this.dgvView.MultiSelect = false;
            this.dgvView.Name = "dgvView";
            this.dgvView.ReadOnly = true;
            this.dgvView.RowHeadersVisible = false;
            this.dgvView.RowHeadersWidth = 51;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvView.Size = new System.Drawing.Size(1067, 438);
            this.dgvView.TabIndex = 0;
            this.dgvView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvView_DataBindingComplete);
            // 
            // cmsPrint
            // 
            this.cmsPrint.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsPrint.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateWiseReportToolStripMenuItem,
            this.typeWiseReportToolStripMenuItem,
            this.departmentWiseReportToolStripMenuItem,
            this.staffNameWiseReportToolStripMenuItem,
            this.monthlyReportToolStripMenuItem,
            this.monthlyReportWithShiftToolStripMenuItem,
            this.analysisReportToolStripMenuItem,
            this.exportDataToolStripMenuItem});
            this.cmsPrint.Name = "cmsPrint";
            this.cmsPrint.Size = new System.Drawing.Size(213, 180);
            // 
            // dateWiseReportToolStripMenuItem
            // 
            this.dateWiseReportToolStripMenuItem.Name = "dateWiseReportToolStripMenuItem";
            this.dateWiseReportToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.dateWiseReportToolStripMenuItem.Text = "Date Wise Report";
            this.dateWiseReportToolStripMenuItem.Click += new System.EventHandler(this.dateWiseReportToolStripMenuItem_Click);
            // 
            // typeWiseReportToolStripMenuItem
            // 
            this.typeWiseReportToolStripMenuItem.Name = "typeWiseReportToolStripMenuItem";
            this.typeWiseReportToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.typeWiseReportToolStripMenuItem.Text = "Type Wise Report";
            this.typeWiseReportToolStripMenuItem.Click += new System.EventHandler(this.typeWiseReportToolStripMenuItem_Click);
            // 
            // departmentWiseReportToolStripMenuItem
            // 
            this.departmentWiseReportToolStripMenuItem.Name = "departmentWiseReportToolStripMenuItem";
            this.departmentWiseReportToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.departmentWiseReportToolStripMenuItem.Text = "Department Wise Report";
            this.departmentWiseReportToolStripMenuItem.Click += new System.EventHandler(this.departmentWiseReportToolStripMenuItem_Click);
            // 
            // staffNameWiseReportToolStripMenuItem
            // 
            this.staffNameWiseReportToolStripMenuItem.Name = "staffNameWiseReportToolStripMenuItem";
            this.staffNameWiseReportToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.staffNameWiseReportToolStripMenuItem.Text = "Name Wise Report";
            this.staffNameWiseReportToolStripMenuItem.Click += new System.EventHandler(this.staffNameWiseReportToolStripMenuItem_Click);
            // 
            // monthlyReportToolStripMenuItem
            // 
            this.monthlyReportToolStripMenuItem.Name = "monthlyReportToolStripMenuItem";
            this.monthlyReportToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.monthlyReportToolStripMenuItem.Text = "Monthly Report";
            this.monthlyReportToolStripMenuItem.Click += new System.EventHandler(this.monthlyReportToolStripMenuItem_Click);
            // 
            // monthlyReportWithShiftToolStripMenuItem
            // 
            this.monthlyReportWithShiftToolStripMenuItem.Name = "monthlyReportWithShiftToolStripMenuItem";
            this.monthlyReportWithShiftToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.monthlyReportWithShiftToolStripMenuItem.Text = "Monthly Report With Shift";
            this.monthlyReportWithShiftToolStripMenuItem.Click += new System.EventHandler(this.monthlyReportWithShiftToolStripMenuItem_Click);
            // 
            // analysisReportToolStripMenuItem
            // 
            this.analysisReportToolStripMenuItem.Name = "analysisReportToolStripMenuItem";
            this.analysisReportToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.analysisReportToolStripMenuItem.Text = "Analysis Report";
            this.analysisReportToolStripMenuItem.Click += new System.EventHandler(this.analysisReportToolStripMenuItem_Click);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(212, 22);
            this.exportDataToolStripMenuItem.Text = "Export Data";
            this.exportDataToolStripMenuItem.Click += new System.EventHandler(this.exportDataToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Attendance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1067, 623);
            this.Controls.Add(this.dgvView);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Attendance";
            this.Text = "Attendane";
            this.Load += new System.EventHandler(this.Attendance_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvView)).EndInit();
            this.cmsPrint.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtSDepartment;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnSClear;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSStaff;
        private System.Windows.Forms.TextBox txtSDesignation;
        private System.Windows.Forms.TextBox txtSName;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtSMobile;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvView;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnSetAttendance;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbSShift;
        private System.Windows.Forms.ContextMenuStrip cmsPrint;
        private System.Windows.Forms.ToolStripMenuItem dateWiseReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem typeWiseReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem departmentWiseReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
        private System.Windows.Forms.Button btnAutoRead;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem staffNameWiseReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analysisReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyReportWithShiftToolStripMenuItem;
    }
}
