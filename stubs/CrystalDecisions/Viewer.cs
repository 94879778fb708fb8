// Stand-in for SAP Crystal Reports' CrystalDecisions.Windows.Forms viewer (a report renderer, not rebuilt here):
// shows the report's name and parameters above a grid of its data source's rows.
using System.Data;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        readonly Label lblHeading = new Label();
        readonly DataGridView dgvRows = new DataGridView();
        object reportSource;

        public CrystalReportViewer()
        {
            lblHeading.Dock = DockStyle.Top;
            lblHeading.AutoSize = false;
            lblHeading.Height = 60;
            lblHeading.Name = "lblHeading";
            dgvRows.Dock = DockStyle.Fill;
            dgvRows.Name = "dgvRows";
            dgvRows.ReadOnly = true;
            dgvRows.AllowUserToAddRows = false;
            dgvRows.AllowUserToDeleteRows = false;
            dgvRows.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvRows.DataBindingComplete += delegate
            {
                foreach (DataGridViewColumn column in dgvRows.Columns)
                    if (column.ValueType == typeof(byte[]))
                        column.Visible = false;
            };
            Controls.Add(dgvRows);
            Controls.Add(lblHeading);
        }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ReportDocument report = value as ReportDocument;
                // Any value that is not a ReportDocument clears the view here, a report file's
                // path included. The Crystal viewer also accepts a path and loads that report.
                if (report == null)
                {
                    lblHeading.Text = "";
                    dgvRows.DataSource = null;
                    return;
                }
                StringBuilder text = new StringBuilder(report.Title);
                foreach (ParameterField p in report.Parameters)
                    if (p.CurrentValue != null && p.CurrentValue.ToString().Trim() != "" && p.Name != "ReportTitle")
                        text.Append("\r\n").Append(p.CurrentValue);
                lblHeading.Text = text.ToString();
                lblHeading.Height = (report.Parameters.Count + 2) * (Font.Height + 2);
                dgvRows.DataSource = report.Table;
            }
        }
    }
}
