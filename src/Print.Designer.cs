namespace GalmeRel
{
	partial class Print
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
			this.crView = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crView
			// 
			this.crView.ActiveViewIndex = -1;
			this.crView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crView.Cursor = System.Windows.Forms.Cursors.Default;
			this.crView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crView.Location = new System.Drawing.Point(0, 0);
			this.crView.Name = "crView1";
			this.crView.Size = new System.Drawing.Size(800, 450);
			this.crView.TabIndex = 0;
			this.crView.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
			// 
			// Print
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.crView);
			this.Name = "Print";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
	}
}
