/*
 * Builds one complete fee transaction with TestDb.Add and raw inserts, then opens both receipt
 * formats and reads the rows bound to each report viewer's data sources. Statics.Transaction_ID,
 * UserIDToPrint and AdmissionIDToPrint select what a receipt loads, so they are set before the
 * forms are shown. A second test switches the ReceiptFormat setting and checks which format form
 * the admission receipt window hosts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace CMS.Tests
{
    public class ReceiptTests
    {
        // The rows of each report data source the receipt's viewer holds, by the source's name.
        private static Dictionary<string, List<DataRowView>> Sources(Form receipt)
        {
            // Each source's Value is read as a list of DataRowView. ToDictionary throws if two
            // sources share a name.
            ReportViewer viewer = (ReportViewer)receipt.Controls.Find("reportViewer1", true)[0];
            return viewer.LocalReport.DataSources.ToDictionary(s => s.Name, s => ((IList)s.Value).Cast<DataRowView>().ToList());
        }

        [Fact]
        public void Receipt_ShowsTheTransactionsRowsInBothFormats()
        {
            TestDb.Ready();
            DateTime now = DateTime.Now;
            // TestDb.Add takes a table and its key column, then pairs of column names and values,
            // and its result is used as the new row's key.
            int college = TestDb.Add("tbl_College", "ID", "SansthaName", "Receipt Sanstha", "CollegeName", "Receipt College R6", "CollegeAddress", "Main Road", "User_ID", 1);
            int user = TestDb.Add("tbl_Login", "id", "fullname", "Cashier R6", "userName", "cashierR6", "password", "x", "emailID", "", "mobileno", "",
                "status", 0, "userType", "U", "User_ID", 1, "Active", true);
            int course = TestDb.Add("tbl_Course", "courseid", "coursename", "B.Sc. R6", "branchname", "-", "User_ID", 1, "DateModified", now);
            int student = TestDb.Add("tbl_Student", "studentID", "firstname", "Asha", "middlename", "R", "lastname", "ReceiptSix", "mothername", "Mira");
            // The admission's TotalFees of 1500 matches the transaction's TotalDebit, and GRN 66
            // is asserted on the receipt below.
            int admission = TestDb.Add("tbl_Admission", "admissionID", "studentid", student, "courseid", course, "admissionDate", now.Date,
                "admissionyear", "2026-2027", "FeesTypeID", 1, "TotalFees", 1500m, "StatusID", 1, "FeesHeadMasterID", 0, "GRN", 66);
            int tuition = TestDb.Add("tbl_FeesHeadType", "FeesHeadTypeID", "FeesHeadName", "Tuition R6", "FType", "A", "User_ID", 1, "DateModified", now);
            int library = TestDb.Add("tbl_FeesHeadType", "FeesHeadTypeID", "FeesHeadName", "Library R6", "FType", "A", "User_ID", 1, "DateModified", now);
            // TotalCredit 1200 equals the two detail amounts inserted next, 1000 + 200.
            int transaction = TestDb.Add("tbl_TransactionMaster", "transactionID", "TranTypeID", 1, "TranTypeNo", 7, "studentID", student, "trandate", now.Date,
                "TotalDebit", 1500m, "TotalCredit", 1200m, "AdmissionID", admission, "CourseId", course, "PaymentMode", "Cash", "User_ID", user);
            // Each pair is a head type ID and its amount, written as one tbl_TransactionDetail row
            // with FeesHeadMasterID 0.
            foreach (object[] head in new[] { new object[] { tuition, 1000m }, new object[] { library, 200m } })
                TestDb.Execute("INSERT INTO [tbl_TransactionDetail] ([TransactionID],[FeesHeadMasterID],[FeesHeadTypeID],[FeesHeadAmount],[User_ID],[DateModified]) "
                    + "VALUES (@T,0,@H,@A,1,@D)", new SqlParameter("@T", transaction), new SqlParameter("@H", head[0]), new SqlParameter("@A", head[1]), new SqlParameter("@D", now));
            int subject = TestDb.Add("tbl_Subject", "ID", "CourseID", course, "SubjectCode", "PHY-R6", "SubjectName", "Physics");
            // Selected is 1, so Physics is the single subject the receipt lists.
            TestDb.Execute("INSERT INTO [tbl_Admission_Subjects] ([admissionID],[studentid],[SubjectID],[Selected]) VALUES (@A,@S,@J,1)",
                new SqlParameter("@A", admission), new SqlParameter("@S", student), new SqlParameter("@J", subject));

            Statics.Transaction_ID = transaction;
            Statics.UserIDToPrint = user;
            Statics.AdmissionIDToPrint = admission;
            // Both formats read the same Statics values, so each must bind the same rows.
            foreach (Form receipt in new Form[] { new RECEIPT_FORAMT.Format01.Format01(), new RECEIPT_FORAMT.Format02.Format02() })
            {
                receipt.Show();
                Dictionary<string, List<DataRowView>> sources = Sources(receipt);
                DataRowView master = Assert.Single(sources["rpt_DS_TransactionMaster"]);
                Assert.Equal(new object[] { 7, "Asha", "ReceiptSix", "B.Sc. R6", 1500m, 1200m },
                    new[] { master["TranTypeNo"], master["firstname"], master["lastname"], master["coursename"], master["TotalDebit"], master["TotalCredit"] });
                // Amounts are formatted with two decimals, so 1000m reads "Tuition R6:1000.00",
                // with tuition first.
                Assert.Equal(new[] { "Tuition R6:1000.00", "Library R6:200.00" },
                    sources["rpt_DS_Transaction_Details"].Select(d => d["FeesHeadName"] + ":" + ((decimal)d["FeesHeadAmount"]).ToString("0.00")));
                Assert.Contains(sources["rpt_DS_College"], c => (string)c["CollegeName"] == "Receipt College R6");
                DataRowView admitted = Assert.Single(sources["rpt_DS_Admissionn_R"]);
                Assert.Equal(new object[] { admission, 66, "Asha", "B.Sc. R6" }, new[] { admitted["admissionID"], admitted["GRN"], admitted["firstname"], admitted["coursename"] });
                Assert.Equal("Cashier R6", Assert.Single(sources["rpt_DS_Admission_Login"])["fullname"]);
                Assert.Equal("Physics", Assert.Single(sources["DS_SubjectByAdmissionID"])["SubjectName"]);
                receipt.Close();
            }
            // Only the college row is deleted afterwards, and the other seeded rows stay.
            TestDb.Execute("DELETE FROM [tbl_College] WHERE [ID]=@ID", new SqlParameter("@ID", college));
        }

        [Fact]
        public void PrintAdmissionReceipt_ShowsTheFormatTheSettingNames()
        {
            TestDb.Ready();
            // The setting must start at Format01. The loop sets Format02 and then Format01, so it
            // ends where it began.
            Assert.Equal("Format01", TestDb.Scalar("SELECT [settingvalue] FROM [tbl_Setting] WHERE [setting]='ReceiptFormat'"));
            Statics.Transaction_ID = 0;
            foreach (string format in new[] { "Format02", "Format01" })
            {
                TestDb.Execute("UPDATE [tbl_Setting] SET [settingvalue]=@V WHERE [setting]='ReceiptFormat'", new SqlParameter("@V", format));
                // GetAdminDetails is called after each update and before the window is built, so
                // the window sees the new format.
                Functions.GetAdminDetails();
                using (Print_Admission_Receipt print = new Print_Admission_Receipt())
                {
                    print.Show();
                    // The window holds exactly one child form, and that form's type name equals
                    // the setting's value.
                    Assert.Equal(format, Assert.Single(print.Controls.OfType<Form>()).GetType().Name);
                }
            }
        }
    }
}
