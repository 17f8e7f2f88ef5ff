/*
 * Hosts a window-filling Crystal Reports viewer, reachable through the public crView field.
 */
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace GalmeRel
{
	public partial class Print : System.Windows.Forms.Form
	{
		public CrystalDecisions.Windows.Forms.CrystalReportViewer crView;
		public Print()
		{
			InitializeComponent();
		}
	}
}
