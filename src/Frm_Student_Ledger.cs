/*
 * Shows one admission's receipts and fee balance through two queries keyed on @AdmissionID. The
 * chooser is first filled with bare admission IDs, and ListStudents replaces that list with
 * readable names once the form loads.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Student Ledger: one admitted student's fees charged, every live receipt with its heads,
    /// and the admission fees paid and balance.
    /// </summary>
    public class Frm_Student_Ledger : Frm_Report
    {
        public Frm_Student_Ledger() : base("Student Ledger")
        {
            // Lists bare admission IDs here; the Load handler below swaps in names.
            AddCombo("@AdmissionID", "Student", "tbl_Admission", "admissionID", "admissionID", " ORDER BY [admissionID]");
            // Live receipts only (TransactionStatus 1), with one row per fee head; the LEFT JOIN
            // still shows a receipt with no detail rows once. Receipt Total repeats on each head
            // row.
            AddQuery("Receipts", @"SELECT [m].[TranIni]+'-'+CAST([m].[TranTypeNo] AS nvarchar(10)) AS [Receipt No],[m].[trandate] AS [Date],[y].[TranType] AS [Type],
                [h].[FeesHeadName] AS [Head],[d].[FeesHeadAmount] AS [Amount],[m].[TotalCredit] AS [Receipt Total]
                FROM [tbl_TransactionMaster] [m] LEFT JOIN [tbl_TransactionDetail] [d] ON [d].[TransactionID]=[m].[transactionID]
                LEFT JOIN [tbl_FeesHeadType] [h] ON [h].[FeesHeadTypeID]=[d].[FeesHeadTypeID] LEFT JOIN [tbl_TranType] [y] ON [y].[TranTypeID]=[m].[TranTypeID]
                WHERE [m].[AdmissionID]=@AdmissionID AND [m].[TransactionStatus]=1 ORDER BY [m].[trandate],[m].[transactionID]");
            // Paid adds only live transactions of TranTypeID 1, and ISNULL makes it 0 when there
            // are none. With fees 20000 and 15000 paid, Balance is 5000.
            AddQuery("Ledger", @"SELECT [s].[firstname]+' '+[s].[middlename]+' '+[s].[lastname] AS [Student],[c].[coursename] AS [Course],[a].[admissionyear] AS [Year],
                [a].[TotalFees] AS [Fees],ISNULL([p].[Paid],0) AS [Paid],[a].[TotalFees]-ISNULL([p].[Paid],0) AS [Balance]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid] LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[a].[courseid]
                LEFT JOIN (SELECT [AdmissionID],SUM([TotalCredit]) AS [Paid] FROM [tbl_TransactionMaster] WHERE [TranTypeID]=1 AND [TransactionStatus]=1
                GROUP BY [AdmissionID]) [p] ON [p].[AdmissionID]=[a].[admissionID] WHERE [a].[admissionID]=@AdmissionID");
            // The handler is attached in the constructor, so it runs each time the form loads.
            Load += (s, e) => ListStudents();
        }

        /// <summary>Lists the admissions by the student's name and course instead of their IDs.</summary>
        private void ListStudents()
        {
            // The search covers child controls at every depth; without a match, [0] throws.
            ComboBox cb = (ComboBox)Controls.Find("cmbAdmissionID", true)[0];
            DataTable table = new DataTable();
            // The INNER JOIN on tbl_Course leaves out admissions with no course, which the Ledger
            // query's LEFT JOIN would still show.
            using (SqlDataAdapter da = new SqlDataAdapter(@"SELECT [a].[admissionID],[s].[firstname]+' '+[s].[lastname]+' ('+[c].[coursename]+' '+[a].[admissionyear]+')' AS [Student]
                FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid] INNER JOIN [tbl_Course] [c] ON [c].[courseid]=[a].[courseid]
                ORDER BY [s].[firstname],[s].[lastname]", ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
            {
                da.Fill(table);
            }
            // The combo now lists rows of this table, sorted by first and last name.
            cb.DataSource = table;
            cb.DisplayMember = "Student";
        }
    }
}
