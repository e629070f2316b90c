/*
 * Drives the library, school bus, donation and university exam fee screens end to end against the
 * test database. Each test seeds courses, admissions and masters through TestDb, opens a form,
 * fills its controls by name and clicks its buttons, then checks both the rows written and what
 * the report screens show. SetUp must run before any row is added because it readies the database,
 * sets the user and ensures the academic year exists; Course calls it, so tests that begin with
 * Course get it too. Entry screens are opened through Pick (search and row click), reports through
 * Show (year and class filters), and saves run under MessageBoxes scopes that answer the dialogs.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>Library, school bus, donation and university exam fee screens, on admissions of the year 2041-2042.</summary>
    public class LibraryBusDonationTests
    {
        /// <summary>
        /// Admit writes this text as the admission year and Show selects it in cmbAcademicYear, so
        /// reports find the admissions only while both use the same value.
        /// </summary>
        private const string Year = "2041-2042";
        /// <summary>
        /// Shared date for admissions, issues and payments; the book test returns the book nine
        /// days after it.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2041, 7, 9);

        /// <summary>
        /// Every test reaches this, directly or through Course, so it must be repeatable: the year
        /// row is added only once, with defaultYear 0.
        /// </summary>
        private static void SetUp()
        {
            TestDb.Ready();
            Statics.UserID = 1;
            // The count guard is what keeps repeated SetUp calls from adding duplicate year rows.
            if (Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_AcademicYear] WHERE [AcademicYear]=@Y", new SqlParameter("@Y", Year))) == 0)
                TestDb.Add("tbl_AcademicYear", "ID", "AcademicYear", Year, "defaultYear", 0, "DateModified", Day);
        }

        /// <summary>
        /// Returns the new courseid; each test passes its own name suffix so that class-filtered
        /// reports hold only that test's admissions.
        /// </summary>
        private static int Course(string name)
        {
            SetUp();
            return TestDb.Add("tbl_Course", "courseid", "coursename", name, "branchname", "-", "User_ID", 1, "DateModified", Day);
        }

        // An admitted student of the course and year; returns the admission and the student.
        private static int[] Admit(int course, string firstName)
        {
            // Middle name L and last name Bdu give the display name "first L Bdu" that Pick and
            // the grid assertions match on.
            int student = TestDb.Add("tbl_Student", "studentID", "firstname", firstName, "middlename", "L", "lastname", "Bdu", "mobile", "9823");
            // TotalFees 1000 is the value the donation test later reads back from tbl_Donation.
            int admission = TestDb.Add("tbl_Admission", "admissionID", "studentid", student, "courseid", course, "admissionDate", Day, "admissionyear", Year,
                "FeesTypeID", 1, "TotalFees", 1000m, "StatusID", 1, "FeesHeadMasterID", 0, "GRN", 0);
            // Index 0 is the admission, index 1 the student; the book test compares the card's
            // StudentID with a[1].
            return new[] { admission, student };
        }

        // Opens the entry screen and clicks the student (or donation) found by name.
        private static Form Pick(Form form, string name)
        {
            // Show raises the form's Load before the search text is typed.
            form.Show();
            Find<TextBox>(form, "txtSearch").Text = name;
            Click(form, "cmdSearch");
            // The row is matched on the full display name, firstName + " L Bdu", as Admit builds
            // it.
            ClickRow(form, "dgList", "Student", name + " L Bdu");
            return form;
        }

        // Shows the report with the class (and year) chosen, if it has those filters.
        private static Form Show(Form form, int course)
        {
            form.Show();
            // Find searches nested controls and returns nothing when the report lacks that combo,
            // so each filter is set only where it exists.
            foreach (Control c in form.Controls.Find("cmbAcademicYear", true))
                ((ComboBox)c).SelectedValue = Year;
            foreach (Control c in form.Controls.Find("cmbCourseID", true))
                ((ComboBox)c).SelectedValue = course;
            Click(form, "cmdShow");
            return form;
        }

        /// <summary>
        /// Reads the first row only; a query that returns no rows throws here, which fails the test
        /// at this point.
        /// </summary>
        private static DataRow Row(string sql, object id)
        {
            return TestDb.Table(sql, new SqlParameter("@ID", id)).Rows[0];
        }

        private static void Save(Form form, string button = "cmdSave")
        {
            // Supplies OK and No as replies for the message boxes the click raises.
            using (new MessageBoxes(DialogResult.OK, DialogResult.No))
                Click(form, button);
        }

        [Fact]
        public void BookIssue_IssuesABookAndTakesItBackWithAFine()
        {
            int[] a = Admit(Course("B.Sc. L23"), "Issa");
            // Quantity 1 means the single issue drops it to 0 with status Issued, as the next
            // assertion checks.
            int book = TestDb.Add("tbl_Library_Books", "ID", "AccNo", "L23-1", "NameOfBook", "Optics", "AvailableQuantity", 1, "BookStatus", "Available");
            using (Form form = Pick(new CMS.Library.Frm_Library_Book_Issue(), "Issa"))
            {
                Find<ComboBox>(form, "cmbBook").SelectedValue = book;
                Find<DateTimePicker>(form, "dtpTranDate").Value = Day;
                Save(form);
                // ItemArray joined by a space: quantity then status, e.g. "0 Issued".
                Assert.Equal("0 Issued", string.Join(" ", Row("SELECT [AvailableQuantity],[BookStatus] FROM [tbl_Library_Books] WHERE [ID]=@ID", book).ItemArray));
                // The grid lists the student's issued books; clicking the L23-1 row selects it for
                // return.
                ClickRow(form, "gridFeesHead", "AccNo", "L23-1");
                Find<DateTimePicker>(form, "dtpReturn").Value = Day.AddDays(9);
                Find<TextBox>(form, "txtFine").Text = "5";
                Save(form, "cmdReturn");
                // After the return the student has no issued book left in the grid.
                Assert.Empty(Column(form, "gridFeesHead", "AccNo"));
            }
            DataRow card = Row("SELECT * FROM [tbl_Library_Card] WHERE [AdmissionID]=@ID", a[0]);
            // Integer columns that come back as long are converted to int so they compare equal to
            // a[1] and the fine 5.
            Assert.Equal(new object[] { a[1], "L23-1", Day, Day.AddDays(9), 5, "Returned" },
                new[] { "StudentID", "AccNo", "DateOfIssue", "DateOfReturn", "Fine", "BookStatus" }.Select(c => card[c] is long ? Convert.ToInt32(card[c]) : card[c]));
            // Returning restores the quantity to 1 and the status to Available.
            Assert.Equal("1 Available", string.Join(" ", Row("SELECT [AvailableQuantity],[BookStatus] FROM [tbl_Library_Books] WHERE [ID]=@ID", book).ItemArray));
        }

        [Fact]
        public void LibraryReports_ShowTheDaysIssuesAndReturnsTheRangesIssuesAndTheRegister()
        {
            // This test adds no course, so it calls SetUp itself.
            SetUp();
            int book = TestDb.Add("tbl_Library_Books", "ID", "AccNo", "L23-2", "NameOfBook", "Tides", "AvailableQuantity", 2, "BookStatus", "Available");
            DateTime day = new DateTime(2042, 2, 3);
            // Card still issued, dated on day.
            TestDb.Add("tbl_Library_Card", "ID", "BookID", book, "AccNo", "L23-2", "DateOfIssue", day, "ExpectedDateofReturn", day.AddDays(7), "BookStatus", "Issued");
            // Card issued five days before day and returned on day with a fine.
            TestDb.Add("tbl_Library_Card", "ID", "BookID", book, "AccNo", "L23-3", "DateOfIssue", day.AddDays(-5), "DateOfReturn", day, "Fine", 3, "BookStatus", "Returned");
            using (Form form = new CMS.Library.Frm_Daily_Book_Report())
            {
                form.Show();
                Find<DateTimePicker>(form, "dtpDate").Value = day;
                Click(form, "cmdShow");
                // The daily report puts the day's issue in its Issued table and the day's return
                // in its Returned table.
                Assert.Equal(new object[] { "L23-2" }, Column(form, "Issued", "AccNo"));
                Assert.Equal(new object[] { "L23-3" }, Column(form, "Returned", "AccNo"));
            }
            using (Form form = new CMS.Library.Print_Library_Datewise())
            {
                form.Show();
                // The range from day-5 to day-1 covers only the L23-3 issue; L23-2, issued on day,
                // falls outside it.
                Find<DateTimePicker>(form, "dtpFromDate").Value = day.AddDays(-5);
                Find<DateTimePicker>(form, "dtpToDate").Value = day.AddDays(-1);
                Click(form, "cmdShow");
                Assert.Equal(new object[] { "L23-3" }, Column(form, "BookIssue", "AccNo"));
            }
            // Course 0 is passed because the register is not filtered by a created class.
            using (Form form = Show(new CMS.Library.Frm_Book_Register(), 0))
                Assert.Contains("Tides", Column(form, "BookRegister", "Book"));
        }

        [Fact]
        public void BusEnrollmentAndInstallment_ShowInTheRegisterAndTheBalances()
        {
            int course = Course("B.Com. B23");
            int[] a = Admit(course, "Busra");
            // Route with charges 300, chosen on the enrolment screen below.
            int route = TestDb.Add("tbl_BusRoute", "ID", "RouteFrom", "Depot", "RouteTo", "Mill B23", "Charges", 300);
            // The course's Bus Fees head (105) is less than the enrolment's total.
            TestDb.Add("tbl_Fees_Head_Master", "FeesHeadMasterID", "srno", 1, "CourseID", course, "FeesTypeID", 0, "FeesHeadTypeID", 105, "FeesHeadAmount", 600m,
                "TranTypeID", 6, "ExamClassId", 0, "AcademicYear", "-");
            using (Form form = Pick(new CMS.School_Bus.FrmSchoolBusEnrollment(), "Busra"))
            {
                Find<ComboBox>(form, "cmbRoute").SelectedValue = route;
                Find<TextBox>(form, "txtMonthlyPay").Text = "300";
                // Monthly pay 300 and total 3000 are both required; the empty-input test expects a
                // message when they are missing.
                Find<TextBox>(form, "txtTotalAmount").Text = "3000";
                Save(form);
            }
            // Long values are converted to int so they match the route id, 300 and 3000.
            Assert.Equal(new object[] { route, 300, 3000, Year, course }, Row("SELECT [RouteID],[MonthlyPay],[TotalAmount],[AdmissionYear],[CourseID] FROM [tbl_BusFacility] WHERE [AdmissionID]=@ID", a[0])
                .ItemArray.Select(v => v is long ? Convert.ToInt32(v) : v));
            using (Form form = Pick(new CMS.School_Bus.FrmSchoolBusFeesInstallment(), "Busra"))
            {
                // Before any installment the balance equals the enrolment total, 3000, shown with
                // two decimals.
                Assert.Equal("3000.00", Find<Label>(form, "lblBalance").Text);
                Find<TextBox>(form, "txtAmount").Text = "1200";
                Find<DateTimePicker>(form, "dtpTranDate").Value = Day;
                Save(form);
            }
            // One master row is written with type 6, initial BUS and credit 1200; decimals are
            // printed as whole numbers for the comparison.
            Assert.Equal("6 BUS 1200", string.Join(" ", Row("SELECT [TranTypeID],[TranIni],[TotalCredit] FROM [tbl_TransactionMaster] WHERE [AdmissionID]=@ID", a[0])
                .ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0") : v)));
            // The detail rows of that payment sum to the full 1200.
            Assert.Equal(1200m, Convert.ToDecimal(Row("SELECT SUM([d].[FeesHeadAmount]) FROM [tbl_TransactionDetail] [d] INNER JOIN [tbl_TransactionMaster] [t] "
                + "ON [t].[transactionID]=[d].[TransactionID] WHERE [t].[AdmissionID]=@ID", a[0])[0]));
            using (Form form = Show(new CMS.School_Bus.PrintSchoolBusFeesBalance(), course))
                Assert.Equal(1800m, Convert.ToDecimal(Column(form, "BusFeesBalance", "Balance").Single()));
            using (Form form = Show(new CMS.School_Bus.PrintSchoolBusFeesBalanceAll(), course))
                Assert.Contains(1800m, Column(form, "BusFeesBalance", "Balance").Select(Convert.ToDecimal));
            using (Form form = Show(new CMS.School_Bus.FrmClassWiseBusFacility(), course))
                Assert.Equal(new object[] { "Busra L Bdu", "Depot - Mill B23" }, new[] { "Student", "Route" }.Select(c => Column(form, "BusRegister", c).Single()));
            // The bus fee head screen's test expects no type 6 heads but its own.
            TestDb.Execute("DELETE FROM [tbl_Fees_Head_Master] WHERE [TranTypeID]=6 AND [CourseID]=@C", new SqlParameter("@C", course));
        }

        [Fact]
        public void Donation_AgreedAndPartPaid_ShowsInTheReceiptLedgerListAndBalance()
        {
            int course = Course("B.A. D23");
            int[] a = Admit(course, "Dana");
            // The donation master records the agreed 5000 for the admission.
            using (Form form = Pick(new CMS.Donation.frm_DonationMaster(), "Dana"))
            {
                Find<DateTimePicker>(form, "dtpTranDate").Value = Day;
                Find<TextBox>(form, "txtAmount").Text = "5000";
                Find<TextBox>(form, "txtRemarks").Text = "Hall";
                Save(form);
            }
            // Amount 5000, TotalFees 1000 from the admission, and the remarks, joined by spaces.
            Assert.Equal("5000 1000 Hall", string.Join(" ", Row("SELECT [Amount],[TotalFees],[Remarks] FROM [tbl_Donation] WHERE [AdmissionID]=@ID", a[0]).ItemArray));
            // Filled by the timer from the receipt's report data before the receipt is closed.
            object[] shown = null;
            using (Form form = Pick(new CMS.Donation.frm_Donation_Installment(), "Dana"))
            using (Timer timer = new Timer { Interval = 100 })
            {
                // While the save click is running, the timer looks for a visible "Donation
                // Receipt" form, copies the first row of its single report data source and closes
                // it, so the click can finish.
                timer.Tick += (s, e) =>
                {
                    foreach (Form receipt in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Donation Receipt" && f.Visible).ToList())
                    {
                        ReportViewer viewer = (ReportViewer)receipt.Controls.Find("reportViewer1", true)[0];
                        shown = ((DataTable)viewer.LocalReport.DataSources.Single().Value).Rows[0].ItemArray;
                        receipt.Close();
                    }
                };
                // Started before the click so that it is already ticking when the receipt opens.
                timer.Start();
                Find<TextBox>(form, "txtAmount").Text = "2000";
                Find<DateTimePicker>(form, "dtpTranDate").Value = Day;
                // The save's question is answered Yes.
                using (new MessageBoxes(DialogResult.Yes))
                    Click(form, "cmdSave");
            }
            DataRow paid = Row("SELECT [m].[TranTypeID],[m].[TotalCredit],[d].[FeesHeadAmount] FROM [tbl_DonationMaster] [m] JOIN [tbl_DonationDetail] [d] ON [d].[TransactionID]=[m].[TransactionID] WHERE [m].[AdmissionID]=@ID", a[0]);
            // Type 7, master credit 2000 and detail amount 2000.
            Assert.Equal("7 2000 2000", string.Join(" ", paid.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0") : v)));
            // Receipt columns 2, 4 and 5 hold the name, the amount paid and the balance, 5000 -
            // 2000 = 3000.
            Assert.Equal(new object[] { "Dana L Bdu", 2000m, 3000m }, new[] { shown[2], Convert.ToDecimal(shown[4]), Convert.ToDecimal(shown[5]) });
            using (Form form = new CMS.Donation.frm_DonationLedger())
            {
                form.Show();
                // The ledger finds the student by a leading part of the name.
                Find<TextBox>(form, "txtName").Text = "Dana L";
                Click(form, "cmdShow");
                Assert.Equal(3000m, Convert.ToDecimal(Column(form, "Donation", "Balance").Single()));
                Assert.Equal(2000m, Convert.ToDecimal(Column(form, "Payments", "Amount").Single()));
            }
            using (Form form = new CMS.Donation.Frm_DonationList())
            {
                form.Show();
                Find<DateTimePicker>(form, "dtpDate").Value = Day;
                Click(form, "cmdShow");
                Assert.Contains("Dana L Bdu", Column(form, "DonationList", "Student"));
            }
            using (Form form = Show(new CMS.Donation.Print_DonationBalanceList(), course))
                Assert.Equal(new[] { 5000m, 2000m, 3000m }, new[] { "Amount", "Paid", "Balance" }.Select(c => Convert.ToDecimal(Column(form, "DonationBalance", c).Single())));
        }

        [Fact]
        public void UniversityExamFees_SavedForAClass_ShowInThePaidReport()
        {
            int course = Course("M.Sc. U23");
            // The course's only exam class; choosing the course should select it.
            int sem = TestDb.Add("tbl_Course_Exam", "Id", "CourseID", course, "CourseExam", "Sem I U23", "User_ID", 1, "DateModified", Day);
            // Three admissions give three grid rows.
            Admit(course, "Uma");
            Admit(course, "Usha");
            Admit(course, "Ujwal");
            using (Form form = new CMS.University.Frm_University_Exam_Fees())
            {
                form.Show();
                Find<ComboBox>(form, "cmbAcademicYear").SelectedValue = Year;
                Find<ComboBox>(form, "cmbCourseID").SelectedValue = course;
                Assert.Equal(sem, Find<ComboBox>(form, "cmbSemisterID").SelectedValue);
                Click(form, "cmdSearch");
                DataGridView grid = Find<DataGridView>(form, "dgList");
                // Fees are entered on the first and third rows and the second is left empty.
                grid.Rows[0].Cells["Fees"].Value = 400;
                // The report should count 2 students with a total of 400 + 450 = 850.
                grid.Rows[2].Cells["Fees"].Value = 450;
                Save(form);
            }
            using (Form form = Show(new CMS.University.Frm_University_Exam_Fees_Paid_Report(), course))
            {
                // Reports hold other classes, so the row is located by class name.
                int row = Array.IndexOf(Column(form, "FeesPaid", "Class"), "M.Sc. U23");
                Assert.Equal(new object[] { "Sem I U23", 2, 850 }, new[] { "Semester", "Students", "Total" }.Select(c => Column(form, "FeesPaid", c)[row]).Select(v => v is long ? Convert.ToInt32(v) : v));
            }
        }

        [Fact]
        public void EntryScreens_RefuseAnEmptyStudentOrAmountWithAMessage()
        {
            int course = Course("B.Sc. R23");
            Admit(course, "Rita");
            // Row counts before the refused saves, compared again at the end.
            int bus = Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_BusFacility]")), donations = Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Donation]"));
            // One scope collects the message texts of all four screens in order.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                using (Form form = new CMS.Library.Frm_Library_Book_Issue())
                {
                    form.Show();
                    // Nothing is picked, so the save is refused with the student message.
                    Click(form, "cmdSave");
                }
                using (Form form = Pick(new CMS.School_Bus.FrmSchoolBusEnrollment(), "Rita"))
                    Click(form, "cmdSave");
                using (Form form = Pick(new CMS.Donation.frm_DonationMaster(), "Rita"))
                    Click(form, "cmdSave");
                using (Form form = new CMS.University.Frm_University_Exam_Fees())
                {
                    form.Show();
                    Find<ComboBox>(form, "cmbCourseID").SelectedValue = course;
                    Click(form, "cmdSearch");
                    // Students listed but no fees entered.
                    Click(form, "cmdSave");
                }
                Assert.Equal(new[] { "Select Student.", "Enter Monthly Pay and Total Amount.", "Enter Donation Amount.", "Enter the fees paid to the university." }, boxes.Texts);
            }
            // The refused saves added no bus or donation rows.
            Assert.Equal(bus, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_BusFacility]")));
            Assert.Equal(donations, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Donation]")));
        }
    }
}
