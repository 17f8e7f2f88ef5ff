/*
 * Manages a list of attendance devices and talks to a chosen device over TCP, all from one form.
 * The dgvView grid shows the Device table. Double-clicking a row copies its values into the input
 * fields and sets deviceid, which then decides whether Save updates that row or inserts a new one,
 * and which row Delete removes. The Connect, Get Data, Get Time and Delete Admin buttons each read
 * the current field values, connect, make their call and disconnect within the same handler when
 * the connection succeeds. A separate group edits the late, absent and before minute values in
 * software_setting and then reloads DB.dtSettings.
 */
using MantraBioTimeDLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalmeRel
{
    public class Machine_Setup : Form
    {
        private Label label1;
        private DataGridView dgvView;
        private Label label11;
        private Label label3;
        private TextBox txtDevicePort;
        private TextBox txtIPAddress;
        private TextBox txtDeviceNo;
        private Label label2;
        private Button btnClear;
        private Button btnDelete;
        private Button btnNew;
        private Button btnConnect;
        private Button btnGetData;
        private Button btnTime;
        private Label label4;
        private ComboBox cmbStatus;
        private Label lblState;
        private ErrorProvider ep1;
        private GroupBox groupBox1;
        private Button btnSave;
        private Label label5;
        private TextBox txtLate;
        private Label label7;
        private TextBox txtAbsent;
        private Label label6;
        private Label label8;
        private Label label10;
        private TextBox txtBefore;
        private Label label9;
        private DataGridView dgvLog;
        private Button btnViewLog;
        private Button btnDeleteAdmin;
        private ComboBox cmbDeviceType;
        private Label label12;
        /// <summary>
        /// Key of the row loaded by double-click. 0 means none, so Save inserts. clearcontrols
        /// resets it.
        /// </summary>
        private int deviceid = 0;
        /// <summary>
        /// Used only by the Delete Admin button; the other device buttons go through MantraBioTime
        /// instead.
        /// </summary>
        ZKTecoDevice device = new ZKTecoDevice();
        /// <summary>
        /// Written only by btnDeleteAdmin_Click, which also reads it right away.
        /// </summary>
        bool deviceConnected = false;
        private System.ComponentModel.IContainer components = null;

        public Machine_Setup()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Fills the device grid, then copies the first settings row into the minute boxes if there
        /// is one.
        /// </summary>
        private void Machine_Setup_Load(object sender, EventArgs e)
        {
            this.loaddata();
            if (DB.dtSettings.Rows.Count > 0)
            {
                this.txtLate.Text = DB.dtSettings.Rows[0]["late_minute"].ToString();
                this.txtBefore.Text = DB.dtSettings.Rows[0]["before_minute"].ToString();
                this.txtAbsent.Text = DB.dtSettings.Rows[0]["absent_minute"].ToString();
            }
            // Only the exact string "SUPER ADMIN" shows these two buttons; otherwise they stay
            // hidden, as InitializeComponent leaves them.
            if (DB.usertype == "SUPER ADMIN")
            {

                btnDeleteAdmin.Visible = true;
                btnViewLog.Visible = true;
            }
        }
        /// <summary>
        /// Rebinding raises DataBindingComplete, which renames the headers. ClearSelection leaves
        /// no row highlighted after each reload.
        /// </summary>
        private void loaddata()
        {
            DataTable dt = DB.DataFetch("Select * From Device");
            this.dgvView.DataSource = dt;
            this.dgvView.ClearSelection();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Checks device type, number, port and IP in that order; the first empty one gets an error
        /// mark and focus, and the save stops there.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.ep1.Clear();
            if (string.IsNullOrEmpty(cmbDeviceType.Text))
            {
                this.ep1.SetError(this.cmbDeviceType, "Please select device type");
                cmbDeviceType.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtDeviceNo.Text))
            {
                this.ep1.SetError(this.txtDeviceNo, "Please enter device no");
                this.txtDeviceNo.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtDevicePort.Text))
            {
                this.ep1.SetError(this.txtDevicePort, "Please enter device port");
                this.txtDevicePort.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtIPAddress.Text))
            {
                this.ep1.SetError(this.txtIPAddress, "Please enter ip address");
                this.txtIPAddress.Focus();
                return;
            }
            // The check ignores deviceid, so once any device row exists, a user who is not a super
            // admin can neither add a device nor update one; with one row listed, an update is
            // refused too.
            if (DB.usertype != "SUPER ADMIN" && this.dgvView.Rows.Count > 0)
            {
                DB.Messagebox("You have not permission for add new device,\nplease contact your software dealers");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // deviceid picks insert or update. Text values are trimmed and quoted, while deviceid
            // is an int and is added without quotes.
            if (this.deviceid == 0)
            {
                DB.Con_Open();
                DB.DataCommand("insert into Device(device_no,port,ip_address,status,device_type) values('" + SqlText(this.txtDeviceNo.Text.Trim()) + "','" + SqlText(this.txtDevicePort.Text.Trim()) + "','" + SqlText(this.txtIPAddress.Text.Trim()) + "','" + SqlText(this.cmbStatus.Text.Trim()) + "','" + SqlText(this.cmbDeviceType.Text.Trim()) + "')");
                DB.Con_Close();
            }
            else
            {
                DB.Con_Open();
                DB.DataCommand("update Device set device_no='" + SqlText(this.txtDeviceNo.Text.Trim()) + "',port='" + SqlText(this.txtDevicePort.Text.Trim()) + "',ip_address='" + SqlText(this.txtIPAddress.Text.Trim()) + "',status='" + SqlText(this.cmbStatus.Text.Trim()) + "',device_type='" + SqlText(this.cmbDeviceType.Text.Trim()) + "' Where device_id=" + deviceid.ToString());
                DB.Con_Close();
            }
            this.clearcontrols();
            this.loaddata();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets deviceid so the next Save inserts. Index 0 of the sorted status list is "Active".
        /// The device type choice is kept.
        /// </summary>
        private void clearcontrols()
        {
            this.deviceid = 0;
            this.txtDeviceNo.Clear();
            this.txtDevicePort.Clear();
            this.txtIPAddress.Clear();
            this.cmbStatus.SelectedIndex = 0;
            this.txtDeviceNo.Focus();
        }

        /// <summary>
        /// DataSource is set to null before Rows.Clear because DataGridView throws when Rows.Clear
        /// is called on a bound grid.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.clearcontrols();
            this.dgvLog.Visible = false;
            this.dgvLog.DataSource = null;
            this.dgvLog.Rows.Clear();
        }

        /// <summary>
        /// With no row loaded (deviceid 0), nothing is deleted; the fields are still cleared and
        /// the grid reloaded.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (this.deviceid > 0)
            {
                DB.Con_Open();
                DB.DataCommand("delete from Device Where device_id=" + deviceid.ToString());
                DB.Con_Close();
            }
            this.clearcontrols();
            this.loaddata();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Expects these exact column names from the Device table; a missing name returns null from
        /// Columns and throws here.
        /// </summary>
        private void dgvView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgvView.Columns["device_id"].Visible = false;
            this.dgvView.Columns["device_no"].HeaderText = "Device No";
            this.dgvView.Columns["port"].HeaderText = "Port";
            this.dgvView.Columns["ip_address"].HeaderText = "IP Address";
            this.dgvView.Columns["status"].HeaderText = "Status";
            this.dgvView.Columns["device_type"].HeaderText = "Device Type";
        }

        private void dgvView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header has no row to load.
            if (e.RowIndex < 0)
            {
                return;
            }
            // A value that doesn't parse leaves deviceid at 0, so a later Save would insert
            // instead of update.
            int.TryParse(this.dgvView.CurrentRow.Cells["device_id"].Value.ToString(), out this.deviceid);
            this.txtDeviceNo.Text = this.dgvView.CurrentRow.Cells["device_no"].Value.ToString();
            this.txtDevicePort.Text = this.dgvView.CurrentRow.Cells["port"].Value.ToString();
            this.txtIPAddress.Text = this.dgvView.CurrentRow.Cells["ip_address"].Value.ToString();
            this.cmbStatus.Text = this.dgvView.CurrentRow.Cells["status"].Value.ToString();
            this.cmbDeviceType.Text = this.dgvView.CurrentRow.Cells["device_type"].Value.ToString();
        }

        private void btnGetData_Click(object sender, EventArgs e)
        {
            // "Device ZK" maps to 1; every other text, including "Device SB" or an empty choice,
            // maps to 2.
            int deviceType = cmbDeviceType.Text.Trim() == "Device ZK" ? 1 : 2;
            // A device number or port that is empty or not a number counts as no connection. A
            // return value of 0 from ConnectTCP counts as a successful connection.
            int no, port;
            if (int.TryParse(this.txtDeviceNo.Text, out no) && int.TryParse(this.txtDevicePort.Text, out port) && MantraBioTimeDLL.MantraBioTime.ConnectTCP(no, this.txtIPAddress.Text, port,0, deviceType) == 0)
            {
                DataTable LogList = new DataTable();
                // The log rows come back through the ref table. The device is disconnected before
                // the table is bound, so the grid shows data already read.
                MantraBioTimeDLL.MantraBioTime.ReadAllLogData(deviceType,ref LogList);
                MantraBioTimeDLL.MantraBioTime.DisConnectTCP(int.Parse(this.txtDeviceNo.Text), deviceType);
                dgvLog.DataSource = LogList;
                dgvLog.Visible = true;
            }
            else
            {
                DB.Messagebox("Please connect device");
            }
        }

        /// <summary>
        /// Uses the same connect-call-disconnect pattern as Get Data. The device time goes into
        /// lblState, the same label that Connect uses for its status.
        /// </summary>
        private void btnTime_Click(object sender, EventArgs e)
        {

            int deviceType = cmbDeviceType.Text.Trim() == "Device ZK" ? 1 : 2;
            int no, port;
            if (int.TryParse(this.txtDeviceNo.Text, out no) && int.TryParse(this.txtDevicePort.Text, out port) && MantraBioTimeDLL.MantraBioTime.ConnectTCP(no, this.txtIPAddress.Text, port,0, deviceType) == 0)
            {
                string dvtime = "";
                MantraBioTimeDLL.MantraBioTime.GetDeviceTime(deviceType, ref dvtime);
                MantraBioTimeDLL.MantraBioTime.DisConnectTCP(int.Parse(this.txtDeviceNo.Text), deviceType);
                lblState.Text = dvtime;
            }
            else
            {
                DB.Messagebox("Please connect device");
            }
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace through. InitializeComponent also
        /// attaches it to the port box and the three minute boxes.
        /// </summary>
        private void txtDeviceNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            };
        }

        private void txtIPAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            };
        }

        /// <summary>
        /// A box that doesn't parse gives 0; for example, "" saves 0. The update has no Where
        /// clause, so it writes to every row of software_setting.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            int late, absent, before;
            int.TryParse(txtLate.Text.Trim(), out late);
            int.TryParse(txtAbsent.Text.Trim(), out absent);
            int.TryParse(txtBefore.Text.Trim(), out before);
            DB.Con_Open();
            DB.DataCommand("Update software_setting set late_minute=" + late.ToString() + ",absent_minute=" + absent.ToString() + ",before_minute=" + before.ToString());
            DB.Con_Close();
            // Refetches the settings so DB.dtSettings matches what was just stored.
            DB.dtSettings = DB.DataFetch("Select * from software_setting");
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Puts an empty box back to "0" only when focus leaves it; the two handlers below do the
        /// same for their boxes.
        /// </summary>
        private void txtLate_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtLate.Text))
            {
                this.txtLate.Text = "0";
            }
        }

        private void txtAbsent_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtAbsent.Text))
            {
                this.txtAbsent.Text = "0";
            }
        }

        private void txtBefore_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtBefore.Text))
            {
                this.txtBefore.Text = "0";
            }
        }

        /// <summary>
        /// Tests that a connection can be made and reports the result in lblState.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(this.txtDeviceNo.Text))
            {
                DB.Errorbox("Please Enter Device No");
                this.txtDeviceNo.Focus();
                return;
            };
            if (string.IsNullOrEmpty(this.txtDevicePort.Text))
            {
                DB.Errorbox("Please Enter Device Port");
                this.txtDevicePort.Focus();
                return;
            };
            if (string.IsNullOrEmpty(this.txtIPAddress.Text))
            {
                DB.Errorbox("Please Enter IP Address");
                this.txtIPAddress.Focus();
                return;
            };
            // int.Parse runs below because the empty checks above pass and the boxes take only
            // digits, with MaxLength 2 and 5, so even "99999" fits an int.
            int deviceType = cmbDeviceType.Text.Trim() == "Device ZK" ? 1 : 2;
            // The result is reported by setting the label, on success and on failure alike.
            if (MantraBioTimeDLL.MantraBioTime.ConnectTCP(int.Parse(this.txtDeviceNo.Text), this.txtIPAddress.Text, int.Parse(this.txtDevicePort.Text),0, deviceType) == 0)
            {
                this.lblState.Text = "Connect Successfully";
                // Disconnects at once, because this button only tests the connection; the other
                // buttons reconnect for their own work.
                MantraBioTimeDLL.MantraBioTime.DisConnectTCP(int.Parse(this.txtDeviceNo.Text), deviceType);
            }
            else
            {
                this.lblState.Text = "Not Connected";
            }
        }

        /// <summary>
        /// Loads the whole attendance_log table into the log grid and reports its row count in a
        /// message box.
        /// </summary>
        private void btnViewLog_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var dt = DB.DataFetch("select * from attendance_log");
            dgvLog.DataSource = dt;
            dgvLog.Visible = true;
            DB.Messagebox("Row "+dt.Rows.Count.ToString());
            Cursor.Current = Cursors.Default;
        }

        private void btnDeleteAdmin_Click(object sender, EventArgs e)
        {
            // Like the other device buttons, this opens its own connection to the device in the
            // fields and closes it again.
            int no, port;
            // The && chain stops at the first failure, so Connect runs only when both number and
            // port parse.
            deviceConnected = int.TryParse(this.txtDeviceNo.Text, out no) && int.TryParse(this.txtDevicePort.Text, out port) && device.Connect(this.txtIPAddress.Text, port, no);
            if(deviceConnected)
            {
                var res =device.DeleteAdmin();
                device.Disconnect();
                // The delete result is shown as its ToString text, whatever that is.
                DB.Messagebox("Admin Delete "+res.ToString());
            } else
            {
                DB.Messagebox("Please connect device");
            }
        }

        /// <summary>
        /// components owns ep1, which was created with it, so disposing components also disposes
        /// the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. dgvLog, btnViewLog and
        /// btnDeleteAdmin start hidden, and the two combo boxes are sorted drop-down lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.dgvView = new DataGridView();
            this.label11 = new Label();
            this.label3 = new Label();
            this.txtDevicePort = new TextBox();
            this.txtIPAddress = new TextBox();
            this.txtDeviceNo = new TextBox();
            this.label2 = new Label();
            this.btnClear = new Button();
            this.btnDelete = new Button();
            this.btnNew = new Button();
            this.btnConnect = new Button();
            this.btnGetData = new Button();
            this.btnTime = new Button();
            this.label4 = new Label();
            this.cmbStatus = new ComboBox();
            this.lblState = new Label();
            this.ep1 = new ErrorProvider(this.components);
            this.groupBox1 = new GroupBox();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.txtBefore = new TextBox();
            this.label9 = new Label();
            this.txtAbsent = new TextBox();
            this.label6 = new Label();
            this.txtLate = new TextBox();
            this.btnSave = new Button();
            this.label5 = new Label();
            this.dgvLog = new DataGridView();
            this.btnViewLog = new Button();
            this.btnDeleteAdmin = new Button();
            this.cmbDeviceType = new ComboBox();
            this.label12 = new Label();
            ((System.ComponentModel.ISupportInitialize)this.dgvView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ep1).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvLog).BeginInit();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Calibri", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.FromArgb(0, 65, 80);
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(155, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Attendance Setting";
            // dgvView
            this.dgvView.AllowUserToAddRows = false;
            this.dgvView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            this.dgvView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvView.BackgroundColor = Color.FromArgb(252, 252, 252);
            this.dgvView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvView.Location = new Point(16, 254);
            this.dgvView.Name = "dgvView";
            this.dgvView.ReadOnly = true;
            this.dgvView.RowHeadersVisible = false;
            this.dgvView.RowHeadersWidth = 51;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.dgvView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvView.Size = new Size(367, 203);
            this.dgvView.TabIndex = 13;
            this.dgvView.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvView_CellDoubleClick);
            this.dgvView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvView_DataBindingComplete);
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new Point(233, 88);
            this.label11.Name = "label11";
            this.label11.Size = new Size(34, 18);
            this.label11.TabIndex = 15;
            this.label11.Text = "Port";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(40, 119);
            this.label3.Name = "label3";
            this.label3.Size = new Size(73, 18);
            this.label3.TabIndex = 16;
            this.label3.Text = "IP Address";
            // txtDevicePort
            this.txtDevicePort.BorderStyle = BorderStyle.FixedSingle;
            this.txtDevicePort.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDevicePort.Location = new Point(285, 84);
            this.txtDevicePort.MaxLength = 5;
            this.txtDevicePort.Name = "txtDevicePort";
            this.txtDevicePort.Size = new Size(70, 26);
            this.txtDevicePort.TabIndex = 2;
            this.txtDevicePort.KeyPress += new KeyPressEventHandler(this.txtDeviceNo_KeyPress);
            // txtIPAddress
            this.txtIPAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtIPAddress.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtIPAddress.Location = new Point(119, 115);
            this.txtIPAddress.MaxLength = 15;
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new Size(108, 26);
            this.txtIPAddress.TabIndex = 3;
            this.txtIPAddress.KeyPress += new KeyPressEventHandler(this.txtIPAddress_KeyPress);
            // txtDeviceNo
            this.txtDeviceNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtDeviceNo.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDeviceNo.Location = new Point(119, 84);
            this.txtDeviceNo.MaxLength = 2;
            this.txtDeviceNo.Name = "txtDeviceNo";
            this.txtDeviceNo.Size = new Size(108, 26);
            this.txtDeviceNo.TabIndex = 1;
            this.txtDeviceNo.KeyPress += new KeyPressEventHandler(this.txtDeviceNo_KeyPress);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(40, 88);
            this.label2.Name = "label2";
            this.label2.Size = new Size(71, 18);
            this.label2.TabIndex = 15;
            this.label2.Text = "Device No";
            // btnClear
            this.btnClear.BackColor = Color.FromArgb(0, 65, 80);
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnClear.Location = new Point(149, 147);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(100, 30);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // btnDelete
            this.btnDelete.BackColor = Color.FromArgb(0, 65, 80);
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnDelete.Location = new Point(255, 147);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(100, 30);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // btnNew
            this.btnNew.BackColor = Color.FromArgb(0, 65, 80);
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = FlatStyle.Flat;
            this.btnNew.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnNew.Location = new Point(43, 147);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(100, 30);
            this.btnNew.TabIndex = 5;
            this.btnNew.Text = "Save";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // btnConnect
            this.btnConnect.BackColor = Color.FromArgb(0, 65, 80);
            this.btnConnect.FlatAppearance.BorderSize = 0;
            this.btnConnect.FlatStyle = FlatStyle.Flat;
            this.btnConnect.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnConnect.Location = new Point(43, 183);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(100, 30);
            this.btnConnect.TabIndex = 8;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            // btnGetData
            this.btnGetData.BackColor = Color.FromArgb(0, 65, 80);
            this.btnGetData.FlatAppearance.BorderSize = 0;
            this.btnGetData.FlatStyle = FlatStyle.Flat;
            this.btnGetData.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnGetData.Location = new Point(149, 183);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new Size(100, 30);
            this.btnGetData.TabIndex = 9;
            this.btnGetData.Text = "Get Data";
            this.btnGetData.UseVisualStyleBackColor = false;
            this.btnGetData.Click += new EventHandler(this.btnGetData_Click);
            // btnTime
            this.btnTime.BackColor = Color.FromArgb(0, 65, 80);
            this.btnTime.FlatAppearance.BorderSize = 0;
            this.btnTime.FlatStyle = FlatStyle.Flat;
            this.btnTime.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnTime.Location = new Point(255, 183);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new Size(100, 30);
            this.btnTime.TabIndex = 10;
            this.btnTime.Text = "Get Time";
            this.btnTime.UseVisualStyleBackColor = false;
            this.btnTime.Click += new EventHandler(this.btnTime_Click);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(233, 119);
            this.label4.Name = "label4";
            this.label4.Size = new Size(46, 18);
            this.label4.TabIndex = 21;
            this.label4.Text = "Status";
            // cmbStatus
            this.cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] { "Active", "InActive" });
            this.cmbStatus.Location = new Point(285, 115);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new Size(70, 26);
            this.cmbStatus.Sorted = true;
            this.cmbStatus.TabIndex = 4;
            // lblState
            this.lblState.AutoSize = true;
            this.lblState.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblState.Location = new Point(40, 225);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(0, 18);
            this.lblState.TabIndex = 23;
            // ep1
            this.ep1.ContainerControl = this;
            // groupBox1
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtBefore);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtAbsent);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtLate);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new Point(511, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(254, 187);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Attendance Setting";
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new Point(153, 95);
            this.label10.Name = "label10";
            this.label10.Size = new Size(56, 18);
            this.label10.TabIndex = 20;
            this.label10.Text = "Minute ";
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new Point(153, 63);
            this.label8.Name = "label8";
            this.label8.Size = new Size(56, 18);
            this.label8.TabIndex = 20;
            this.label8.Text = "Minute ";
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(134, 32);
            this.label7.Name = "label7";
            this.label7.Size = new Size(56, 18);
            this.label7.TabIndex = 19;
            this.label7.Text = "Minute ";
            // txtBefore
            this.txtBefore.BorderStyle = BorderStyle.FixedSingle;
            this.txtBefore.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtBefore.Location = new Point(95, 91);
            this.txtBefore.MaxLength = 10;
            this.txtBefore.Name = "txtBefore";
            this.txtBefore.Size = new Size(52, 26);
            this.txtBefore.TabIndex = 2;
            this.txtBefore.KeyPress += new KeyPressEventHandler(this.txtDeviceNo_KeyPress);
            this.txtBefore.Leave += new EventHandler(this.txtBefore_Leave);
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new Point(6, 95);
            this.label9.Name = "label9";
            this.label9.Size = new Size(81, 18);
            this.label9.TabIndex = 17;
            this.label9.Text = "Brfore Time";
            // txtAbsent
            this.txtAbsent.BorderStyle = BorderStyle.FixedSingle;
            this.txtAbsent.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtAbsent.Location = new Point(95, 59);
            this.txtAbsent.MaxLength = 10;
            this.txtAbsent.Name = "txtAbsent";
            this.txtAbsent.Size = new Size(52, 26);
            this.txtAbsent.TabIndex = 1;
            this.txtAbsent.KeyPress += new KeyPressEventHandler(this.txtDeviceNo_KeyPress);
            this.txtAbsent.Leave += new EventHandler(this.txtAbsent_Leave);
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 63);
            this.label6.Name = "label6";
            this.label6.Size = new Size(86, 18);
            this.label6.TabIndex = 17;
            this.label6.Text = "Absent After";
            // txtLate
            this.txtLate.BorderStyle = BorderStyle.FixedSingle;
            this.txtLate.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtLate.Location = new Point(76, 28);
            this.txtLate.MaxLength = 10;
            this.txtLate.Name = "txtLate";
            this.txtLate.Size = new Size(52, 26);
            this.txtLate.TabIndex = 0;
            this.txtLate.KeyPress += new KeyPressEventHandler(this.txtDeviceNo_KeyPress);
            this.txtLate.Leave += new EventHandler(this.txtLate_Leave);
            // btnSave
            this.btnSave.BackColor = Color.FromArgb(0, 65, 80);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnSave.Location = new Point(62, 139);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(128, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Update";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 32);
            this.label5.Name = "label5";
            this.label5.Size = new Size(68, 18);
            this.label5.TabIndex = 15;
            this.label5.Text = "Late After";
            // dgvLog
            this.dgvLog.AllowUserToAddRows = false;
            this.dgvLog.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = Color.White;
            this.dgvLog.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLog.BackgroundColor = Color.FromArgb(252, 252, 252);
            this.dgvLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLog.Location = new Point(415, 272);
            this.dgvLog.Name = "dgvLog";
            this.dgvLog.ReadOnly = true;
            this.dgvLog.RowHeadersVisible = false;
            this.dgvLog.RowHeadersWidth = 51;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.dgvLog.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLog.Size = new Size(521, 218);
            this.dgvLog.TabIndex = 15;
            this.dgvLog.Visible = false;
            // btnViewLog
            this.btnViewLog.BackColor = Color.FromArgb(0, 65, 80);
            this.btnViewLog.FlatAppearance.BorderSize = 0;
            this.btnViewLog.FlatStyle = FlatStyle.Flat;
            this.btnViewLog.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnViewLog.Location = new Point(43, 219);
            this.btnViewLog.Name = "btnViewLog";
            this.btnViewLog.Size = new Size(156, 30);
            this.btnViewLog.TabIndex = 11;
            this.btnViewLog.Text = "Get DB Log";
            this.btnViewLog.UseVisualStyleBackColor = false;
            this.btnViewLog.Visible = false;
            this.btnViewLog.Click += new EventHandler(this.btnViewLog_Click);
            // btnDeleteAdmin
            this.btnDeleteAdmin.BackColor = Color.FromArgb(0, 65, 80);
            this.btnDeleteAdmin.FlatAppearance.BorderSize = 0;
            this.btnDeleteAdmin.FlatStyle = FlatStyle.Flat;
            this.btnDeleteAdmin.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnDeleteAdmin.Location = new Point(205, 218);
            this.btnDeleteAdmin.Name = "btnDeleteAdmin";
            this.btnDeleteAdmin.Size = new Size(150, 30);
            this.btnDeleteAdmin.TabIndex = 12;
            this.btnDeleteAdmin.Text = "Delete Admin";
            this.btnDeleteAdmin.UseVisualStyleBackColor = false;
            this.btnDeleteAdmin.Visible = false;
            this.btnDeleteAdmin.Click += new EventHandler(this.btnDeleteAdmin_Click);
            // cmbDeviceType
            this.cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.Items.AddRange(new object[] { "Device SB", "Device ZK" });
            this.cmbDeviceType.Location = new Point(119, 53);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new Size(108, 26);
            this.cmbDeviceType.Sorted = true;
            this.cmbDeviceType.TabIndex = 0;
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new Point(40, 57);
            this.label12.Name = "label12";
            this.label12.Size = new Size(82, 18);
            this.label12.TabIndex = 25;
            this.label12.Text = "Device Type";
            // Machine_Setup
            this.AutoScaleDimensions = new SizeF(8f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(958, 502);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnDeleteAdmin);
            this.Controls.Add(this.btnViewLog);
            this.Controls.Add(this.dgvLog);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnTime);
            this.Controls.Add(this.btnGetData);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDeviceNo);
            this.Controls.Add(this.txtDevicePort);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.dgvView);
            this.Controls.Add(this.label1);
            this.Font = new Font("Calibri", 11.25f);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Machine_Setup";
            this.ShowIcon = false;
            this.Text = "Machine";
            this.Load += new EventHandler(this.Machine_Setup_Load);
            ((System.ComponentModel.ISupportInitialize)this.dgvView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ep1).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvLog).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
