// Stand-in for the report renderer (Microsoft.Reporting.WinForms), which no package registry serves.
// It reads no .rdlc layout: RefreshReport shows each data source of the local report as a read-only
// grid titled with the source's name.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A named set of rows for the report: Value is a BindingSource, DataTable or list.</summary>
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>The report shown in the viewer: its data sources and the name of its layout.</summary>
    public class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();
        public Collection<ReportDataSource> DataSources { get { return dataSources; } }
        public string ReportEmbeddedResource { get; set; }
    }

    /// <summary>The viewer control: shows the local report's data sources, one titled grid each.</summary>
    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly FlowLayoutPanel pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.White };

        public ReportViewer()
        {
            Controls.Add(pages);
        }

        public LocalReport LocalReport { get { return localReport; } }

        public void RefreshReport()
        {
            pages.Controls.Clear();
            foreach (ReportDataSource source in localReport.DataSources)
            {
                pages.Controls.Add(new Label { Text = source.Name, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 8, 3, 2) });
                DataGridView grid = new DataGridView
                {
                    Name = source.Name, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                    Width = System.Math.Max(200, ClientSize.Width - 30), Height = 90, BackgroundColor = Color.White,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells, DataSource = source.Value
                };
                grid.DataBindingComplete += (s, e) => grid.Height = grid.ColumnHeadersHeight + System.Math.Max(1, grid.Rows.Count) * grid.RowTemplate.Height + SystemInformation.HorizontalScrollBarHeight + 3;
                pages.Controls.Add(grid);
            }
        }
    }
}
