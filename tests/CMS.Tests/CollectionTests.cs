/*
 * Fee collection, cancellation, receipts, registration and the ledger are driven as real forms
 * against the test database. NewCourse builds a course with a two-head admission fee structure.
 * Admit adds a student, an admission of 1500 and its admission receipt, with the payment split
 * over the heads, tuition first. Each test opens a screen with Open, clicks rows and fills fields,
 * then calls Save. Save answers Yes to every prompt and captures each receipt preview before
 * closing it. The rows written are read back with Last and Details. The two fee head types are
 * created once and kept in static fields, so every course in the class shares them.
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
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>
    /// Fee collection, cancellation and receipts (Frm_Fees_Entry's screens), the registration
    /// and the student ledger, on admissions with part payment: course fees 1500 in two heads,
    /// Tuition 1000 then Library 500.
    /// </summary>
    public class CollectionTests
    {
        /// <summary>
        /// Every seeded receipt and every save through Save uses this day, so date-based searches
        /// and the reprint screen find them.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2032, 3, 17);
        /// <summary>
        /// The head type IDs, 0 until the first SetUp creates them.
        /// </summary>
        private static int tuition, library;

        private static void SetUp()
        {
            TestDb.Ready();
            Statics.UserID = 1;
            Statics.UserType = "A";
            // After the first call the head types already exist, so only the database readiness
            // and the user settings are repeated.
            if (tuition > 0)
                return;
            tuition = TestDb.Add("tbl_FeesHeadType", "FeesHeadTypeID", "FeesHeadName", "Tuition C17", "FType", "A", "TranTypeID", 1);
            library = TestDb.Add("tbl_FeesHeadType", "FeesHeadTypeID", "FeesHeadName", "Library C17", "FType", "A", "TranTypeID", 1);
        }

        // A course with its admission fee structure; returns the course and the structure's ID.
        private static int[] NewCourse(string name)
        {
            SetUp();
            int course = TestDb.Add("tbl_Course", "courseid", "coursename", name, "branchname", "-", "User_ID", 1, "DateModified", Day);
            // The structure's ID is the FeesHeadMasterID of this first row, with tuition 1000 as
            // srno 1.
            int structure = TestDb.Add("tbl_Fees_Head_Master", "FeesHeadMasterID", "srno", 1, "CourseID", course, "FeesTypeID", 1, "FeesHeadTypeID", tuition,
                "FeesHeadAmount", 1000m, "TranTypeID", 1, "ExamClassId", 0, "AcademicYear", "2031-2032");
            // The library row reuses the same FeesHeadMasterID with srno 2. A structure is one ID
            // over two rows totalling 1500, and admissions point to it by that ID.
            TestDb.Execute("INSERT INTO [tbl_Fees_Head_Master] ([FeesHeadMasterID],[srno],[CourseID],[FeesTypeID],[FeesHeadTypeID],[FeesHeadAmount],[TranTypeID],[ExamClassId],[AcademicYear]) "
                + "VALUES (@M,2,@C,1,@H,500,1,0,'2031-2032')", new SqlParameter("@M", structure), new SqlParameter("@C", course), new SqlParameter("@H", library));
            return new[] { course, structure };
        }

        // An admission of fees 1500 with its admission receipt of the amount paid (tuition first); returns the admission.
        private static int Admit(int[] course, string firstName, decimal paid)
        {
            // The mobile number depends only on the name's length; for example, "Kiran" gives
            // "98170005".
            int student = TestDb.Add("tbl_Student", "studentID", "firstname", firstName, "middlename", "R", "lastname", "Collect", "mobile", "9817000" + firstName.Length);
            int admission = TestDb.Add("tbl_Admission", "admissionID", "studentid", student, "courseid", course[0], "admissionDate", Day, "admissionyear", "2031-2032",
                "FeesTypeID", 1, "TotalFees", 1500m, "StatusID", 1, "FeesHeadMasterID", course[1], "GRN", 0);
            // The receipt number 9000+admission marks the admission receipt, so a later check can
            // prove that no newer receipt was saved.
            int receipt = TestDb.Add("tbl_TransactionMaster", "transactionID", "TranTypeID", 1, "TranIni", "ADM", "TranTypeNo", 9000 + admission, "studentID", student,
                "trandate", Day, "TotalDebit", 1500m, "TotalCredit", paid, "AdmissionID", admission, "CourseId", course[0], "PaymentMode", "Cash", "TransactionStatus", 1, "User_ID", 1);
            // Tuition is paid first, up to 1000, and the rest goes to library. For example, 600
            // gives tuition 600 and library 0, while 1200 gives 1000 and 200. A detail row is
            // written even for a zero head.
            foreach (object[] head in new[] { new object[] { tuition, Math.Min(paid, 1000m) }, new object[] { library, paid - Math.Min(paid, 1000m) } })
                TestDb.Execute("INSERT INTO [tbl_TransactionDetail] ([TransactionID],[FeesHeadMasterID],[FeesHeadTypeID],[FeesHeadAmount]) VALUES (@T,@M,@H,@A)",
                    new SqlParameter("@T", receipt), new SqlParameter("@M", course[1]), new SqlParameter("@H", head[0]), new SqlParameter("@A", head[1]));
            return admission;
        }

        // Adds a head of a type's fee structure; returns the structure's total for the course (with the heads of every course).
        private static decimal Structure(int tranType, int course, int head, decimal amount, int examClass)
        {
            // The head uses fee type 0 and year "-", tied to the given transaction type and exam
            // class.
            TestDb.Add("tbl_Fees_Head_Master", "FeesHeadMasterID", "srno", 1, "CourseID", course, "FeesTypeID", 0, "FeesHeadTypeID", head,
                "FeesHeadAmount", amount, "TranTypeID", tranType, "ExamClassId", examClass, "AcademicYear", "-");
            // The total includes the course-0 heads of that type, which belong to every course.
            // The expected receipt total therefore also counts heads that other tests add to
            // course 0.
            return Convert.ToDecimal(TestDb.Scalar("SELECT SUM([FeesHeadAmount]) FROM [tbl_Fees_Head_Master] WHERE [TranTypeID]=@T AND [CourseID] IN (0,@C)",
                new SqlParameter("@T", tranType), new SqlParameter("@C", course)));
        }

        private static Form Open(Form form, string search)
        {
            form.Show();
            // A null search skips the search, for screens that are filled in directly.
            if (search != null)
            {
                Find<TextBox>(form, "txtSearch").Text = search;
                Click(form, "cmdSearch");
            }
            return form;
        }

        // The newest receipt whose column holds the value.
        private static DataRow Last(string column, object value)
        {
            // The newest matching receipt comes first by descending transactionID; Rows[0] throws
            // when nothing matches.
            return TestDb.Table("SELECT * FROM [tbl_TransactionMaster] WHERE [" + column + "]=@V ORDER BY [transactionID] DESC", new SqlParameter("@V", value)).Rows[0];
        }

        private static string[] Details(object transactionId)
        {
            // Each head comes back as "type:amount" with no decimals, ordered by head type, so
            // arrays can be compared directly.
            return TestDb.Table("SELECT [FeesHeadTypeID],[FeesHeadAmount] FROM [tbl_TransactionDetail] WHERE [TransactionID]=@T ORDER BY [FeesHeadTypeID]",
                new SqlParameter("@T", transactionId)).Rows.Cast<DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0")).ToArray();
        }

        // Saves on Day answering Yes to every question; each receipt that opens is closed, its transaction kept.
        private static List<DataRowView> Save(Form form)
        {
            // Only screens that have a transaction date picker get the day set.
            foreach (Control date in form.Controls.Find("dtpTranDate", true))
                ((DateTimePicker)date).Value = Day;
            List<DataRowView> shown = new List<DataRowView>();
            // The WinForms timer ticks on the UI thread while the save and its message boxes pump
            // messages, so receipts opened during the save are caught.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms first, because closing a receipt changes
                    // Application.OpenForms during the loop.
                    foreach (Form receipt in Application.OpenForms.Cast<Form>().Where(f => f is Print_Admission_Receipt && f.Visible).ToList())
                    {
                        ReportViewer viewer = (ReportViewer)receipt.Controls.Find("reportViewer1", true)[0];
                        // The receipt's transaction data source must hold exactly one row; Single
                        // fails otherwise.
                        shown.Add(((IList)viewer.LocalReport.DataSources.First(d => d.Name == "rpt_DS_TransactionMaster").Value).Cast<DataRowView>().Single());
                        receipt.Close();
                    }
                };
                timer.Start();
                // Yes confirms every question the save asks, such as printing or saving.
                using (new MessageBoxes(DialogResult.Yes))
                    Click(form, "cmdSave");
            }
            return shown;
        }

        [Fact]
        public void Installment_ReducesTheBalanceOverTheUnpaidHeadsAndShowsItsReceipt()
        {
            int[] course = NewCourse("B.A. I17");
            int admission = Admit(course, "Kiran", 600m);
            using (Form form = Open(new Frm_Admission_Fees_Installment(), "Kiran R Collect"))
            {
                ClickRow(form, "dgList", "admissionID", admission);
                // Paid 600 of 1500, so the balance is 900.
                Assert.Equal("900.00", Find<Label>(form, "lblBalance").Text);
                Find<TextBox>(form, "txtAmount").Text = "700";
                DataRowView receipt = Assert.Single(Save(form));
                DataRow saved = Last("AdmissionID", admission);
                Assert.Equal(new object[] { 1, 700m, saved["TranTypeNo"] }, new[] { saved["TranTypeID"], saved["TotalCredit"], receipt["TranTypeNo"] });
                Assert.Equal(700m, receipt["TotalCredit"]);
                // The 700 first settles the unpaid tuition (1000−600 = 400), and the remaining 300
                // goes to library. This leaves a balance of 900−700 = 200.
                Assert.Equal(new[] { tuition + ":400", library + ":300" }, Details(saved["transactionID"]));
                Assert.Equal(200m, Convert.ToDecimal(Column(form, "dgList", "Balance").Single()));
            }
        }

        [Fact]
        public void Installment_RefusesAnAmountOverTheBalanceAndAnEmptyAmount()
        {
            int admission = Admit(NewCourse("B.Sc. I17"), "Meera", 1400m);
            using (Form form = Open(new Frm_Admission_Fees_Installment(), admission.ToString()))
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                ClickRow(form, "dgList", "admissionID", admission);
                // With 1400 paid the balance is 100, so 100.50 is over it; the empty amount is
                // refused separately.
                foreach (string amount in new[] { "100.50", "" })
                {
                    Find<TextBox>(form, "txtAmount").Text = amount;
                    Click(form, "cmdSave");
                }
                Assert.Equal(new[] { "Fees paid can not be more than Balance Fees.", "Enter Fees Amount." }, boxes.Texts);
            }
            // The newest receipt is still the admission receipt, so neither attempt saved
            // anything.
            Assert.Equal(9000 + admission, Last("AdmissionID", admission)["TranTypeNo"]);
        }

        [Fact]
        public void OtherFees_AnExamFeeOfTheExamClassMakesItsReceipt()
        {
            int[] course = NewCourse("B.Com. X17");
            int admission = Admit(course, "Sagar", 1500m);
            int examClass = TestDb.Add("tbl_Course_Exam", "Id", "CourseID", course[0], "CourseExam", "Sem I X17");
            int month = TestDb.Add("tbl_ExamMonth", "ID", "ExamMonth", "March 2032 X17");
            // An exam fee head of 350 for transaction type 4, tied to this exam class.
            Structure(4, course[0], 104, 350m, examClass);
            using (Form form = Open(new Frm_Other_Fees_Collection(), "Sagar R Collect"))
            {
                ClickRow(form, "dgList", "admissionID", admission);
                Find<ComboBox>(form, "cmbTranType").SelectedValue = 4;
                Find<ComboBox>(form, "cmbExamClass").SelectedValue = examClass;
                Find<ComboBox>(form, "cmbExamMonth").SelectedValue = month;
                // Choosing type, exam class and month fills the amount from that structure.
                Assert.Equal("350.00", Find<TextBox>(form, "txtAmount").Text);
                Assert.Single(Save(form));
            }
            DataRow saved = Last("AdmissionID", admission);
            // The receipt stores the exam class and both the month's text and its ID.
            Assert.Equal(new object[] { 4, "EXAM", examClass, "March 2032 X17", month, 350m },
                new[] { saved["TranTypeID"], saved["TranIni"], saved["ExClassId"], saved["ExamMonth"], saved["ExamMonthID"], saved["TotalCredit"] });
            Assert.Equal(new[] { "104:350" }, Details(saved["transactionID"]));
        }

        [Fact]
        public void ProsRegs_AProspectusSaleKeepsTheBuyerAndMakesItsReceipt()
        {
            int course = NewCourse("M.A. P17")[0];
            decimal total = Structure(2, course, 101, 150m, 0);
            using (Form form = Open(new PROSREGS.Frm_ProsRegs(), null))
            {
                Find<TextBox>(form, "txtFirstName").Text = "Nilesh";
                Find<TextBox>(form, "txtLastName").Text = "Buyer P17";
                Find<TextBox>(form, "txtMobile").Text = "9817000017";
                Find<ComboBox>(form, "cmbCourse").SelectedValue = course;
                Find<ComboBox>(form, "cmbTranType").SelectedValue = 2;
                Assert.Single(Save(form));
            }
            DataRow student = TestDb.Table("SELECT * FROM [tbl_Student] WHERE [lastname]='Buyer P17'").Rows[0];
            // The buyer is saved as a student with the course as admission class and StatusID 0.
            Assert.Equal(new object[] { "Nilesh", "9817000017", course, 0 }, new[] { student["firstname"], student["mobile"], student["AdmissionClass"], student["StatusID"] });
            DataRow saved = Last("studentID", student["studentID"]);
            // A prospectus sale has no admission (ID 0), and its total is every type 2 head that
            // applies, as Structure returned.
            Assert.Equal(new object[] { 2, 0, total }, new[] { saved["TranTypeID"], saved["AdmissionID"], saved["TotalCredit"] });
            // Contains is used because shared course-0 heads may add more detail rows.
            Assert.Contains("101:150", Details(saved["transactionID"]));
        }

        [Fact]
        public void StudentProReg_MiscellaneousFeesOfAStudentMakeTheirReceipt()
        {
            int course = NewCourse("M.Sc. R17")[0];
            decimal total = Structure(5, course, 105, 75m, 0);
            int student = TestDb.Add("tbl_Student", "studentID", "firstname", "Omkar", "middlename", "S", "lastname", "ProReg");
            using (Form form = Open(new Frm_Student_ProReg(), "Omkar S ProReg"))
            {
                ClickRow(form, "dgList", "studentID", student);
                Find<ComboBox>(form, "cmbCourse").SelectedValue = course;
                Find<ComboBox>(form, "cmbTranType").SelectedValue = 5;
                Assert.Single(Save(form));
            }
            DataRow saved = Last("studentID", student);
            // The miscellaneous receipt carries the chosen course and the type 5 total.
            Assert.Equal(new object[] { 5, "MISC", course, total }, new[] { saved["TranTypeID"], saved["TranIni"], saved["CourseId"], saved["TotalCredit"] });
            Assert.Contains("105:75", Details(saved["transactionID"]));
            // The miscellaneous structure screen's test expects no type 5 heads but its own.
            TestDb.Execute("DELETE FROM [tbl_Fees_Head_Master] WHERE [TranTypeID]=5 AND [CourseID]=@C", new SqlParameter("@C", course));
        }

        [Fact]
        public void StudentRegistration_SavesTheRegistrationWithItsNumberAndFormStatus()
        {
            int course = NewCourse("B.Ed. S17")[0];
            using (Form form = Open(new Frm_Student_Registration(), null))
            using (new MessageBoxes(DialogResult.OK))
            {
                Find<TextBox>(form, "txtstudentRegistrationID").Text = "REG-1717";
                Find<TextBox>(form, "txtReceiptNumber").Text = "1717";
                Find<TextBox>(form, "txtfirstname").Text = "Pooja";
                Find<TextBox>(form, "txtlastname").Text = "Register S17";
                Find<ComboBox>(form, "cmbCourseID").SelectedValue = course;
                Find<CheckBox>(form, "chkFormStatusForStudent").Checked = true;
                Find<ComboBox>(form, "cmbVerifiedBy").SelectedValue = 1;
                Click(form, "cmdSave");
            }
            DataRow row = TestDb.Table("SELECT * FROM [tbl_Student_Registration] WHERE [lastname]='Register S17'").Rows[0];
            // Only the student's form status is ticked, so the verifier status stays 0.
            Assert.Equal(new object[] { "REG-1717", 1717, "Pooja", course, 1, 0, 1 }, new[] { row["studentRegistrationID"], row["ReceiptNumber"], row["firstname"], row["CourseID"],
                Convert.ToInt32(row["FormStatusForStudent"]), Convert.ToInt32(row["FormStatusForVerifier"]), row["VerifiedBy"] });
        }

        private static DataRow Log(object transactionId)
        {
            // Single requires exactly one log row for the transaction.
            return TestDb.Table("SELECT * FROM [tbl_TransactionLog] WHERE [transactionID]=@T", new SqlParameter("@T", transactionId)).Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void AdmissionCancel_CancelsTheAdmissionAndItsReceiptWithALogRow()
        {
            int admission = Admit(NewCourse("B.A. C17"), "Rohit", 500m);
            object receipt = Last("AdmissionID", admission)["transactionID"];
            using (Form form = Open(new Frm_Admission_Cancel(), "Rohit R Collect"))
            {
                ClickRow(form, "dgList", "admissionID", admission);
                Find<TextBox>(form, "txtRemarks").Text = "Left college C17";
                using (new MessageBoxes(DialogResult.Yes))
                    Click(form, "cmdSave");
                // The cancelled admission drops out of the list.
                Assert.DoesNotContain(admission, Column(form, "dgList", "admissionID"));
            }
            // Cancelling sets StatusID 2 on the admission and TransactionStatus 2 on its receipt.
            Assert.Equal(2, TestDb.Scalar("SELECT [StatusID] FROM [tbl_Admission] WHERE [admissionID]=@A", new SqlParameter("@A", admission)));
            Assert.Equal(2, Last("AdmissionID", admission)["TransactionStatus"]);
            DataRow log = Log(receipt);
            Assert.Equal(new object[] { "Left college C17", 1 }, new[] { log["Remarks"], log["UserID"] });
            // The log keeps the amount and status before and after, 1 to 2.
            Assert.EndsWith("Rs.500.00 Status 1", (string)log["OldData"]);
            Assert.EndsWith("Rs.500.00 Status 2", (string)log["NewData"]);
        }

        [Fact]
        public void OtherFeesCancel_CancelsOneReceiptWithALogRow()
        {
            int student = TestDb.Add("tbl_Student", "studentID", "firstname", "Tanvi", "middlename", "", "lastname", "Cancel F17");
            // Two receipts of types 4 and 5 for a student with no admission.
            int[] receipts = new[] { 4, 5 }.Select(type => TestDb.Add("tbl_TransactionMaster", "transactionID", "TranTypeID", type, "TranIni", "X", "TranTypeNo", 1,
                "studentID", student, "trandate", Day, "TotalCredit", 200m, "TransactionStatus", 1, "User_ID", 1)).ToArray();
            using (Form form = Open(new Frm_Other_Fees_Cancel(), "Tanvi Cancel F17"))
            {
                ClickRow(form, "dgList", "transactionID", receipts[0]);
                Find<TextBox>(form, "txtRemarks").Text = "Wrong exam C17";
                using (new MessageBoxes(DialogResult.Yes))
                    Click(form, "cmdSave");
                // Only the cancelled receipt leaves the list.
                Assert.Equal(new object[] { receipts[1] }, Column(form, "dgList", "transactionID"));
            }
            Assert.Equal("Wrong exam C17", Log(receipts[0])["Remarks"]);
            // Each receipt is read back by its own ID: the first is cancelled (2), the second
            // untouched (1).
            Assert.Equal(new object[] { 2, 1 }, receipts.Select(r => Last("transactionID", r)["TransactionStatus"]).ToArray());
        }

        [Fact]
        public void Reprint_ShowsTheReceiptFoundByStudentAndDate()
        {
            int admission = Admit(NewCourse("B.Com. R17"), "Yash", 800m);
            DataRow receipt = Last("AdmissionID", admission);
            using (Form form = Open(new Frm_Reprint_Receipt(), null))
            {
                Find<TextBox>(form, "txtSearch").Text = "Yash Collect";
                Find<DateTimePicker>(form, "dtpDate").Value = Day;
                // The search uses both the name and the receipt day.
                Click(form, "cmdSearch");
                ClickRow(form, "dgList", "transactionID", receipt["transactionID"]);
                // Saving on the reprint screen opens the one receipt preview, which must match the
                // stored number and amount.
                DataRowView shown = Assert.Single(Save(form));
                Assert.Equal(new[] { receipt["TranTypeNo"], 800m }, new[] { shown["TranTypeNo"], shown["TotalCredit"] });
            }
        }

        [Fact]
        public void StudentLedger_ShowsTheReceiptsAndTheBalance()
        {
            int admission = Admit(NewCourse("B.A. L17"), "Zoya", 1200m);
            using (Form form = Open(new Frm_Student_Ledger(), null))
            {
                Find<ComboBox>(form, "cmbAdmissionID").SelectedValue = admission;
                Click(form, "cmdShow");
                // The admission shows fees 1500, paid 1200 and balance 300.
                Assert.Equal(new[] { 1500m, 1200m, 300m }, new[] { "Fees", "Paid", "Balance" }.Select(c => Convert.ToDecimal(Column(form, "Ledger", c).Single())).ToArray());
                // The receipt heads appear tuition first, then library, as Admit wrote them.
                Assert.Equal(new object[] { "Tuition C17", "Library C17" }, Column(form, "Receipts", "Head"));
            }
        }

        [Fact]
        public void SmsFeesBalance_ListsTheStudentsOfTheClassWithABalance()
        {
            int[] course = NewCourse("B.Sc. M17");
            int owing = Admit(course, "Amit", 1000m);
            Admit(course, "Bela", 1500m);
            using (Form form = Open(new SMS.FrmAdmissionFeesBalance(), null))
            {
                Find<ComboBox>(form, "cmbCourseID").SelectedValue = course[0];
                Click(form, "cmdSearch");
                // Amit paid 1000 and still owes 500, while Bela paid the full 1500, so only Amit
                // is listed.
                Assert.Equal(new object[] { owing }, Column(form, "dgList", "admissionID"));
                Assert.Equal(500m, Convert.ToDecimal(Column(form, "dgList", "Balance").Single()));
            }
        }
    }
}
