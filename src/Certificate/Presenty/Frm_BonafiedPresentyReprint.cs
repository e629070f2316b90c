/*
 * Prints a bonafide attendance certificate without storing anything. Record counts the student's
 * marks in tbl_AttendanceMaster between the two picked dates. It returns the counts and the dates
 * as the parameters that the query given to the base constructor reads as FromDate, ToDate,
 * DaysPresent and TotalDays.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.Certificate.Presenty
{
    /// <summary>
    /// Reprint Bonafide Attendance Certificate: an admitted student's bonafide with the days present (P) and the
    /// working days (P or A) that tbl_AttendanceMaster marks between two dates.
    /// </summary>
    public class Frm_BonafiedPresentyReprint : Frm_Certificate
    {
        private DateTimePicker dtpFromDate, dtpToDate;

        public Frm_BonafiedPresentyReprint() : base("Reprint Bonafide Attendance Certificate", "&Print", "Presenty",
            "SELECT " + College + "," + Student + @",[co].[coursename],[a].[admissionyear] AS [AcademicYear],
            @FromDate AS [FromDate],@ToDate AS [ToDate],@Present AS [DaysPresent],@Total AS [TotalDays]
            FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid]
            LEFT JOIN [tbl_Course] [co] ON [co].[courseid]=[a].[courseid]" + CollegeJoin + " WHERE [a].[admissionID]=@admissionID")
        {
            dtpFromDate = AddDate("dtpFromDate", "From");
            dtpToDate = AddDate("dtpToDate", "To");
            PrintOnly = true;
        }

        /// <summary>Counts the marks of the month rows (D1..D31 from AttendanceDate, the month's first day) within the dates.</summary>
        protected override SqlParameter[] Record(DataGridViewRow row)
        {
            DateTime from = dtpFromDate.Value.Date, to = dtpToDate.Value.Date;
            int present = 0, total = 0;
            DataTable table = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM [tbl_AttendanceMaster] WHERE [admissionID]=@A AND [AttendanceDate]>=@From AND [AttendanceDate]<=@To", CS))
            {
                da.SelectCommand.Parameters.AddWithValue("@A", row.Cells["admissionID"].Value);
                // The start is moved back to the first of the From month, because a month row's
                // AttendanceDate is its first day: a From date of 15 March queries from 1 March.
                da.SelectCommand.Parameters.AddWithValue("@From", from.AddDays(1 - from.Day));
                da.SelectCommand.Parameters.AddWithValue("@To", to);
                da.Fill(table);
            }
            foreach (DataRow month in table.Rows)
                for (int d = 1; d <= 31; d++)
                {
                    DateTime day = ((DateTime)month["AttendanceDate"]).AddDays(d - 1);
                    // Convert.ToString turns a NULL column into an empty string, and ToUpper lets
                    // a lowercase p count.
                    string mark = Convert.ToString(month["D" + d]).ToUpper();
                    // Skips days outside the range and days past the month's end, such as d = 30
                    // of a February row, which lands in March so day.Day differs from d. It also
                    // skips any mark but P or A, so a From date after To counts nothing.
                    if (day < from || day > to || day.Day != d || (mark != "P" && mark != "A"))
                        continue;
                    total++;
                    if (mark == "P")
                        present++;
                }
            return new[] { new SqlParameter("@FromDate", from), new SqlParameter("@ToDate", to), new SqlParameter("@Present", present), new SqlParameter("@Total", total) };
        }
    }
}
