// Stand-in for the Crystal Reports runtime: the report document and viewer members GalmeRel calls. It needs no
// report file: the viewer shows the report's name and the rows of the table it was given in a read-only grid.
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        internal string fileName = "";
        internal DataTable data;

        public void Load(string filename)
        {
            fileName = filename;
        }

        public void SetDataSource(DataTable dataTable)
        {
            data = dataTable;
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None,
        GroupTree,
        ParameterPanel
    }

    public class CrystalReportViewer : UserControl
    {
        readonly Label title = new Label { Dock = DockStyle.Top };
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public CrystalReportViewer()
        {
            Controls.Add(grid);
            Controls.Add(title);
        }

        public int ActiveViewIndex { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public object ReportSource { get; set; }

        public void RefreshReport()
        {
            ReportDocument report = (ReportDocument)ReportSource;
            title.Text = Path.GetFileNameWithoutExtension(report.fileName.Replace('\\', '/'));
            grid.DataSource = report.data;
        }
    }
}
