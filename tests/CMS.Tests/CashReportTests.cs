/*
 * Checks the cash and collection report screens against one data set, seeded once by the static
 * constructor: receipts of three transaction types over two days by two users, two courses each in
 * its own section, two payment modes and two fee heads. Each test opens a report, sets either a
 * single date or the Day1–Day2 range through Show, presses Show, then reads its grids by column
 * name through Text, Amounts and Rows, built on Find and Column from Screens. Live receipts in
 * range total 1130 (500 + 300 + 200 + 50 + 80). Every report must leave out the two cancelled
 * receipts and the two dated outside the range.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>
    /// The cash and collection reports over one set of receipts on 21 and 22 July 2033 by two users
    /// (two cancelled, prospectus and registration among them), and two outside that range.
    /// </summary>
    public class CashReportTests
    {
        /// <summary>
        /// The range the Range helper uses; the receipts four days after Day1 and one day before it
        /// fall outside it.
        /// </summary>
        private static readonly DateTime Day1 = new DateTime(2033, 7, 21), Day2 = Day1.AddDays(1);
        /// <summary>
        /// Set by the static constructor: Clerk is used as the user in the seeding, and Cashier
        /// picks the user in the user-wise report.
        /// </summary>
        private static readonly int Clerk, Cashier;

        static CashReportTests()
        {
            // Runs once before the first test of the class, so all tests read the same rows; each
            // TestDb.Add result is kept as that row's id for the foreign keys below.
            TestDb.Ready();
            DateTime now = DateTime.Now;
            int[] sections = new[] { "Junior C20", "Senior C20" }.Select(n => TestDb.Add("tbl_Sections", "ID", "Sections", n, "User_ID", 1, "DateModified", now)).ToArray();
            int[] courses = new[] { "B.Sc. C20", "M.Sc. C20" }.Select((n, i) => TestDb.Add("tbl_Course", "courseid", "coursename", n, "branchname", "-",
                "User_ID", 1, "DateModified", now, "SectionId", sections[i])).ToArray();
            int[] users = new[] { "Clerk C20", "Cashier C20" }.Select(n => TestDb.Add("tbl_Login", "id", "fullname", n, "userName", n, "password", "x",
                "emailID", "", "mobileno", "", "status", 0, "userType", "U", "User_ID", 1, "Active", true)).ToArray();
            Clerk = users[0];
            Cashier = users[1];
            string[] modeNames = { "Cash C20", "Cheque C20" };
            int[] modes = modeNames.Select(n => TestDb.Add("tbl_PaymentMode", "ID", "PaymentMode", n, "PaymentModeGroupID", 1)).ToArray();
            int tuition = TestDb.Add("tbl_FeesHeadType", "FeesHeadTypeID", "FeesHeadName", "Tuition C20", "FType", "ADM", "User_ID", 1, "DateModified", now, "TranTypeID", 1);
            int library = TestDb.Add("tbl_FeesHeadType", "FeesHeadTypeID", "FeesHeadName", "Library C20", "FType", "ADM", "User_ID", 1, "DateModified", now, "TranTypeID", 1);
            // Type 1 receipts go to the first student and all other types to "Outside", which the
            // outside-student reports rely on.
            int[] students = new[] { "Meera", "Outside" }.Select(n => TestDb.Add("tbl_Student", "studentID", "firstname", n, "middlename", "R", "lastname", "Cash")).ToArray();
            // type, number, date, user, course (and section), mode, status, then head and amount pairs (101/102: prospectus/registration fees)
            object[][] receipts = {
                new object[] { 1, 9001, Day1, 0, 0, 0, 1, tuition, 400m, library, 100m },
                new object[] { 1, 9002, Day1, 1, 1, 1, 1, tuition, 300m },
                new object[] { 1, 9003, Day2, 0, 0, 1, 1, library, 200m },
                new object[] { 1, 9004, Day2, 1, 1, 0, 2, tuition, 700m },
                new object[] { 2, 9005, Day2, 0, 0, 0, 1, 101, 50m },
                new object[] { 3, 9006, Day1, 1, 1, 0, 1, 102, 80m },
                new object[] { 2, 9008, Day1, 0, 0, 0, 2, 101, 60m },
                new object[] { 1, 9007, Day1.AddDays(4), 0, 0, 0, 1, tuition, 1000m },
                new object[] { 3, 9009, Day1.AddDays(-1), 1, 1, 0, 1, 102, 90m } };
            foreach (object[] r in receipts)
            {
                int type = (int)r[0], course = (int)r[4], mode = (int)r[5];
                // Skipping the first eight fields leaves amount, head, amount and so on, and
                // keeping even positions sums just the amounts; for example, 9001 gives 400 + 100
                // = 500.
                decimal amount = r.Skip(8).Where((v, i) => i % 2 == 0).Cast<decimal>().Sum();
                // The type picks the prefix ADM, PROS or REG, which with TranTypeNo forms receipt
                // numbers such as "ADM-9001". The course index also picks the section, so course 0
                // sits in Junior and course 1 in Senior.
                int id = TestDb.Add("tbl_TransactionMaster", "transactionID", "TranTypeID", type, "TranIni", new[] { "ADM", "PROS", "REG" }[type - 1],
                    "TranTypeNo", r[1], "studentID", students[type == 1 ? 0 : 1], "CourseId", courses[course], "SectionID", sections[course], "trandate", r[2],
                    "TotalDebit", amount, "TotalCredit", amount, "TransactionStatus", r[6], "User_ID", users[(int)r[3]], "PaymentModeID", modes[mode],
                    "PaymentMode", modeNames[mode]);
                // One detail row for each head and amount pair, starting at index 7.
                for (int i = 7; i < r.Length; i += 2)
                    TestDb.Execute("INSERT INTO tbl_TransactionDetail (TransactionID,FeesHeadMasterID,FeesHeadTypeID,FeesHeadAmount,User_ID,DateModified) VALUES (@T,0,@H,@A,1,@D)",
                        new SqlParameter("@T", id), new SqlParameter("@H", r[i]), new SqlParameter("@A", r[i + 1]), new SqlParameter("@D", now));
                // Status 2 marks the two cancelled receipts, 9004 and 9008.
                if ((int)r[6] != 1)
                {
                    // An edit's log row ("-", as Admission Edit writes it), then the cancellation's.
                    TestDb.Add("tbl_TransactionLog", "ID", "UserID", Cashier, "DateModified", Day1, "transactionID", id, "OldData", "-", "NewData", "-", "Remarks", "-");
                    // The cancellation row is later and by Clerk, so the cancelled-receipts report
                    // must take this row's user and remark, not the edit's.
                    TestDb.Add("tbl_TransactionLog", "ID", "UserID", Clerk, "DateModified", Day2, "transactionID", id, "OldData", "", "NewData", "", "Remarks", "Wrong student C20");
                }
            }
        }

        // Opens the report, sets its date (to null) or date range, and shows it.
        private static Form Show(Form form, DateTime from, DateTime? to)
        {
            // Showing an already visible form has no further effect, which lets the user-wise test
            // show the form first to pick a user.
            form.Show();
            // Single-date reports use dtpDate; range reports use dtpFromDate and dtpToDate.
            Find<DateTimePicker>(form, to == null ? "dtpDate" : "dtpFromDate").Value = from;
            if (to != null)
                Find<DateTimePicker>(form, "dtpToDate").Value = to.Value;
            Click(form, "cmdShow");
            return form;
        }

        private static Form Range(Form form)
        {
            return Show(form, Day1, Day2);
        }

        private static object[] Text(Form form, string grid, string column)
        {
            // Convert.ToString turns a null cell into an empty string, so empty cells compare as
            // "".
            return Column(form, grid, column).Select(Convert.ToString).ToArray();
        }

        // The grid's rows as "value|value|..." of the given columns.
        private static string[] Rows(Form form, string grid, params string[] columns)
        {
            // A column name missing from the grid makes Cells[c] throw.
            return Find<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", columns.Select(c => Convert.ToString(r.Cells[c].Value)))).ToArray();
        }

        private static decimal[] Amounts(Form form, string grid, string column)
        {
            return Column(form, grid, column).Select(Convert.ToDecimal).ToArray();
        }

        /// <summary>
        /// The live receipts of the range in listing order: Day1's 9001, 9002 and 9006, then Day2's
        /// 9003 and 9005.
        /// </summary>
        private static readonly object[] RangeReceipts = { "ADM-9001", "ADM-9002", "REG-9006", "ADM-9003", "PROS-9005" };
        /// <summary>
        /// One line for each head of each live receipt in range, as ordinal-sorted strings, with
        /// amounts written to two decimals.
        /// </summary>
        private static readonly string[] HeadRows = { "ADM-9001|Library C20|100.00", "ADM-9001|Tuition C20|400.00", "ADM-9002|Tuition C20|300.00",
            "ADM-9003|Library C20|200.00", "PROS-9005|Prospectus Fees|50.00", "REG-9006|Registration Fees|80.00" };

        [Fact]
        public void DateWiseClassWise_TotalsTheRangePerDateAndClass()
        {
            using (Form form = Range(new RDLC.CashCollectionReport.Print_DateWise_ClassWise_Collection()))
            {
                // Day1 B.Sc. is 9001 (500); Day1 M.Sc. is 9002 + 9006 = 380; Day2 B.Sc. is 9003 +
                // 9005 = 250. The cancelled 9004 and 9008 add nothing.
                Assert.Equal(new object[] { Day1, Day1, Day2 }, Column(form, "DateWiseClassWise", "Date").Select(Convert.ToDateTime).Cast<object>());
                Assert.Equal(new object[] { "B.Sc. C20", "M.Sc. C20", "B.Sc. C20" }, Text(form, "DateWiseClassWise", "Class"));
                Assert.Equal(new[] { 500m, 380m, 250m }, Amounts(form, "DateWiseClassWise", "Total"));
            }
        }

        [Fact]
        public void SectionWiseDaily_ListsTheDatesReceiptsBySectionWithSectionTotals()
        {
            using (Form form = Show(new Reports.Print_SectionWise_Daily_Cash_Report(), Day1, null))
            {
                // Day1 alone: 9001 in Junior (500), then 9002 and 9006 in Senior (300 + 80 = 380).
                Assert.Equal(new object[] { "ADM-9001", "ADM-9002", "REG-9006" }, Text(form, "SectionWiseCash", "Receipt No"));
                Assert.Equal(new object[] { "Junior C20", "Senior C20", "Senior C20" }, Text(form, "SectionWiseCash", "Section"));
                Assert.Equal(new object[] { "Junior C20", "Senior C20" }, Text(form, "SectionTotal", "Section"));
                Assert.Equal(new[] { 500m, 380m }, Amounts(form, "SectionTotal", "Total"));
            }
        }

        [Fact]
        public void AllCash_ListsEveryLiveReceiptOfTheRangeWithItsHeads()
        {
            using (Form form = Range(new Reports.Print_All_Cash_Report()))
            {
                Assert.Equal(HeadRows, Rows(form, "AllCash", "Receipt No", "Fee Head", "Amount").OrderBy(r => r));
                // The Total grid's Receipts and Total columns are read in that order: five
                // receipts totalling 1130.
                Assert.Equal(new[] { 5m, 1130m }, new[] { "Receipts", "Total" }.SelectMany(c => Amounts(form, "Total", c)));
            }
        }

        [Fact]
        public void SimpleCash_ListsTheRangesLiveReceiptsAndTheirTotal()
        {
            using (Form form = Range(new Reports.Print_All_Cash_Report_Simple()))
            {
                Assert.Equal(RangeReceipts, Text(form, "SimpleCash", "Receipt No"));
                // Distinct collapses repeats, so this checks that the admissions show the first
                // student and the prospectus and registration receipts show "Outside".
                Assert.Equal(new object[] { "Meera R Cash", "Outside R Cash" }, Text(form, "SimpleCash", "Student").Distinct());
                Assert.Equal(new[] { 500m, 300m, 80m, 200m, 50m }, Amounts(form, "SimpleCash", "Amount"));
                Assert.Equal(1130m, Amounts(form, "Total", "Total").Single());
            }
        }

        [Fact]
        public void UserWiseDaily_ListsOneUsersReceiptsOfTheDateAndTheirTotal()
        {
            using (Form form = new Reports.Print_UserWiseDailyCashCollection())
            {
                form.Show();
                // The user is chosen before Show, so only Cashier's receipts count: Day1 has 9002
                // + 9006 = 380. On Day2 Cashier's only receipt, 9004, is cancelled, so the list is
                // empty.
                Find<ComboBox>(form, "cmbUserID").SelectedValue = Cashier;
                Show(form, Day1, null);
                Assert.Equal(new object[] { "ADM-9002", "REG-9006" }, Text(form, "UserWiseCash", "Receipt No"));
                Assert.Equal(380m, Amounts(form, "Total", "Total").Single());
                Show(form, Day2, null);
                Assert.Empty(Column(form, "UserWiseCash", "Receipt No"));
            }
        }

        [Fact]
        public void UserWiseWithoutStudent_ListsTheDatesReceiptsByUserWithoutTheStudentAndTotalsEachUser()
        {
            using (Form form = Show(new Reports.Print_UserWiseDailyCashCollectionWithoutStudent(), Day1, null))
            {
                // Cashier's receipts come before Clerk's, and the grid must have no Student
                // column.
                Assert.Equal(new object[] { "ADM-9002", "REG-9006", "ADM-9001" }, Text(form, "UserWiseCash", "Receipt No"));
                Assert.False(Find<DataGridView>(form, "UserWiseCash").Columns.Contains("Student"));
                Assert.Equal(new object[] { "Cashier C20", "Clerk C20" }, Text(form, "UserTotal", "User"));
                Assert.Equal(new[] { 380m, 500m }, Amounts(form, "UserTotal", "Total"));
            }
        }

        [Fact]
        public void HeadWise_TotalsEachFeeHeadOfTheRange()
        {
            using (Form form = Range(new Audit.Frm_HeadWiseFees_DateWise()))
            {
                Assert.Equal(new object[] { "Library C20", "Prospectus Fees", "Registration Fees", "Tuition C20" }, Text(form, "HeadWise", "Fee Head"));
                // Library is 100 + 200, Prospectus 50, Registration 80 and Tuition 400 + 300; the
                // cancelled 700 and the out-of-range 1000 tuition are left out.
                Assert.Equal(new[] { 300m, 50m, 80m, 700m }, Amounts(form, "HeadWise", "Amount"));
                Assert.Equal(1130m, Amounts(form, "Total", "Amount").Single());
            }
        }

        [Fact]
        public void HeadWiseCollection_ShowsEachReceiptsHeadAmountsAndHeadTotals()
        {
            using (Form form = Range(new RDLC.CashCollectionReport.Print_HeadWiseCollectionReport()))
            {
                Assert.Equal(HeadRows, Rows(form, "HeadWiseCollection", "Receipt No", "Fee Head", "Amount").OrderBy(r => r));
                Assert.Equal(new[] { 300m, 50m, 80m, 700m }, Amounts(form, "HeadTotal", "Amount"));
            }
        }

        [Fact]
        public void DailyCashReport_ListsTheDatesReceiptsByTransactionTypeWithTotals()
        {
            using (Form form = Show(new DCR.Frm_DCR(), Day2, null))
            {
                // Day2 has 9003 (200), 9005 (50) and the cancelled 9004, so only two rows appear,
                // totalling 250.
                Assert.Equal(new object[] { "Admission", "Prospectus" }, Text(form, "DCR", "Transaction Type"));
                Assert.Equal(new object[] { "ADM-9003", "PROS-9005" }, Text(form, "DCR", "Receipt No"));
                Assert.Equal(new[] { 200m, 50m }, Amounts(form, "TypeTotal", "Total"));
                Assert.Equal(250m, Amounts(form, "Total", "Total").Single());
            }
        }

        [Fact]
        public void SummaryFeesCollection_TotalsTheRangePerTransactionTypeAndPaymentMode()
        {
            using (Form form = Range(new DCR.Frm_Summary_Fees_Collection()))
            {
                // Admission by cheque is 9002 + 9003 = 300 + 200, while admission by cash is 9001
                // alone.
                Assert.Equal(new[] { "Admission|Cash C20|500.00", "Admission|Cheque C20|500.00", "Prospectus|Cash C20|50.00", "Registration|Cash C20|80.00" },
                    Rows(form, "SummaryFees", "Transaction Type", "Payment Mode", "Total"));
            }
        }

        [Fact]
        public void CancelledReceipts_ShowsOnlyTheRangesCancelledReceiptsWithTheirRemark()
        {
            using (Form form = Range(new RDLC.CancelReport.Frm_Receipt_Cancel_Report()))
            {
                // Only status 2 receipts appear: 9008 of Day1 before 9004 of Day2, each with the
                // later log row's user and remark.
                Assert.Equal(new[] { "PROS-9008|60.00|Clerk C20|Wrong student C20", "ADM-9004|700.00|Clerk C20|Wrong student C20" },
                    Rows(form, "CancelledReceipts", "Receipt No", "Amount", "Cancelled By", "Remark"));
            }
        }

        [Fact]
        public void CourseWiseHeadWise_TotalsEachCoursesFeeHeads()
        {
            using (Form form = Range(new Reports.Audit.Frm_CourseWise_HeadWise()))
            {
                // B.Sc. holds 9001, 9003 and 9005; M.Sc. holds 9002 and 9006.
                Assert.Equal(new[] { "B.Sc. C20|Library C20|300.00", "B.Sc. C20|Prospectus Fees|50.00", "B.Sc. C20|Tuition C20|400.00", "M.Sc. C20|Registration Fees|80.00",
                    "M.Sc. C20|Tuition C20|300.00" }, Rows(form, "CourseWiseHeadWise", "Course", "Fee Head", "Amount"));
            }
        }

        [Fact]
        public void SectionWiseHeadWise_TotalsEachSectionsFeeHeads()
        {
            using (Form form = Range(new Reports.Audit.Frm_SectionWise_HeadWise()))
            {
                // Each course has its own section, so these totals match the course-wise ones.
                Assert.Equal(new[] { "Junior C20|Library C20|300.00", "Junior C20|Prospectus Fees|50.00", "Junior C20|Tuition C20|400.00", "Senior C20|Registration Fees|80.00",
                    "Senior C20|Tuition C20|300.00" }, Rows(form, "SectionWiseHeadWise", "Section", "Fee Head", "Amount"));
            }
        }

        [Fact]
        public void SectionWiseSummary_TotalsEachSectionOfTheRange()
        {
            using (Form form = Range(new Reports.Audit.Frm_SectionWiseSummary()))
            {
                Assert.Equal(new object[] { "Junior C20", "Senior C20" }, Text(form, "SectionWiseSummary", "Section"));
                // Junior is 500 + 200 + 50 = 750; Senior is 300 + 80 = 380.
                Assert.Equal(new[] { 750m, 380m }, Amounts(form, "SectionWiseSummary", "Total"));
            }
        }

        [Fact]
        public void PaymentTypeWise_TotalsEachPaymentModeOfTheRange()
        {
            using (Form form = Range(new Admin_Reports.AuditReports.Report_PaymentTypeWiseReport()))
            {
                Assert.Equal(new object[] { "Cash C20", "Cheque C20" }, Text(form, "PaymentTypeWise", "Payment Mode"));
                // Cash is 500 + 50 + 80 = 630; Cheque is 300 + 200 = 500.
                Assert.Equal(new[] { 630m, 500m }, Amounts(form, "PaymentTypeWise", "Total"));
            }
        }

        [Fact]
        public void OutsideStudent_ListsTheRangesProspectusAndRegistrationReceipts()
        {
            using (Form form = Range(new PROSREGS.Print_Prospectus_Fees()))
            {
                // Only live type 2 and 3 receipts in range appear: REG-9006 of Day1, then
                // PROS-9005 of Day2. 9008 is cancelled, and 9009 falls the day before Day1.
                Assert.Equal(new object[] { "REG-9006", "PROS-9005" }, Text(form, "ProspectusFees", "Receipt No"));
                Assert.Equal(new object[] { "Outside R Cash", "Outside R Cash" }, Text(form, "ProspectusFees", "Student"));
                Assert.Equal(130m, Amounts(form, "Total", "Total").Single());
            }
        }

        [Fact]
        public void OutsideStudentDetail_ListsThoseReceiptsHeads()
        {
            using (Form form = Range(new PROSREGS.Print_Prospectus_Fees_Details()))
            {
                // The same two receipts, one head each: Registration 80 and Prospectus 50,
                // totalling 130.
                Assert.Equal(new object[] { "Registration Fees", "Prospectus Fees" }, Text(form, "ProspectusFeesDetails", "Fee Head"));
                Assert.Equal(new[] { 80m, 50m }, Amounts(form, "ProspectusFeesDetails", "Amount"));
                Assert.Equal(130m, Amounts(form, "Total", "Amount").Single());
            }
        }
    }
}
