/*
 * Shows a report of the attendance rows staged in tbl_Temp_Report. Load reads the table into a
 * DataTable with readable column names, gives it to the ReportViewer as the data source named
 * tbl_Temp_Report and refreshes the report.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace CMS.Attendance
{
    /// <summary>
    /// Prints the day's class attendance that frmAttendanceMaster staged in tbl_Temp_Report (F1 date,
    /// F2 year, F3 course, F4/F8/F9 last, first and middle name, F10 the mark).
    /// </summary>
    public class frm_PrintAttendance : Form
    {
        private ReportViewer reportViewer1;

        public frm_PrintAttendance()
        {
            InitializeComponent();
        }

        private void frm_PrintAttendance_Load(object sender, EventArgs e)
        {
            DataTable table = new DataTable("tbl_Temp_Report");
            try
            {
                // No filter is applied, so the report shows every row currently in
                // tbl_Temp_Report.
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT [F1] AS [Date],[F2] AS [Academic Year],[F3] AS [Course],[F4] AS [Last Name],[F8] AS [First Name],[F9] AS [Middle Name],[F10] AS [Attendance] FROM [tbl_Temp_Report]",
                    ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                {
                    da.Fill(table);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The data source is added even after a failed read, which gives a report with no
            // rows; its name must match the data set name the report uses.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource { Name = "tbl_Temp_Report", Value = table });
            reportViewer1.RefreshReport();
        }

        private void InitializeComponent()
        {
            this.reportViewer1 = new ReportViewer();
            this.SuspendLayout();
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(900, 600);
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.reportViewer1);
            this.Name = "frm_PrintAttendance";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Print Attendance";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frm_PrintAttendance_Load);
            this.ResumeLayout(false);
        }
    }
}
