// Stand-in for the Crystal Reports viewer (a renderer): it shows the report's text objects and
// each table of its data source in a grid, so what the report got can be seen.
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Panel
    {
        private object reportSource;

        public CrystalReportViewer()
        {
            AutoScroll = true;
        }

        public int ActiveViewIndex { get; set; }

        public bool DisplayGroupTree { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                Controls.Clear();
                ReportDocument report = value as ReportDocument;
                if (report == null)
                    return;
                // Added last-first, since docked controls stack from the top in reverse order.
                if (report.DataSource != null)
                    for (int i = report.DataSource.Tables.Count - 1; i >= 0; i--)
                    {
                        DataTable table = report.DataSource.Tables[i];
                        DataGridView grid = new DataGridView { Dock = DockStyle.Top, Height = 160, ReadOnly = true, AllowUserToAddRows = false, DataSource = table };
                        Controls.Add(grid);
                        Controls.Add(new Label { Dock = DockStyle.Top, Text = table.TableName });
                    }
                for (int s = report.ReportDefinition.Sections.Count - 1; s >= 0; s--)
                    foreach (ReportObject item in report.ReportDefinition.Sections[s].ReportObjects)
                        if (item is TextObject)
                            Controls.Add(new Label { Dock = DockStyle.Top, AutoSize = false, Height = 24, Text = ((TextObject)item).Text });
            }
        }
    }
}
