/*
 * Hosts a Crystal Reports viewer that fills the window; assigning Report stores the document and
 * passes it straight to the viewer for display.
 */
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CompraJoyas
{
    public partial class frmView : Form
    {
        private ReportDocument report;

        public ReportDocument Report
        {
            get { return report; }
            set
            {
                report = value;
                crystalReportViewer1.ReportSource = report;
            }
        }

        public frmView()
        {
            InitializeComponent();
        }
    }
}
