/*
 * Drives the attendance form end to end against the test database. NewClass seeds a course and its
 * admissions, Open shows the form on the fixed day and course, and Click presses a button while a
 * MessageBoxes scope supplies the answers to its prompts. AddMonth does the form's two-step first
 * show (create the month's rows, then load them) and saves one mark per student, so later tests
 * start from saved marks. Marks reads the stored rows back, so each test checks both the grid and
 * what reached tbl_AttendanceMaster. The SMS tests start a separate gateway process on a free
 * loopback port and read its tab-separated outbox file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CMS.Attendance;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace CMS.Tests
{
    public class AttendanceTests
    {
        /// <summary>
        /// Every test shows this day, so its marks land in D17, and D16, the day before, must stay
        /// untouched.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 17);

        /// <summary>A new course with three admitted students and one cancelled admission; returns the course id.</summary>
        private static int NewClass(string tag)
        {
            // Statics.AcademicYear is set here because the admissions below are stamped with the
            // same value, and the print test compares staged report rows against it.
            TestDb.Ready();
            Statics.AcademicYear = Convert.ToString(TestDb.Scalar("SELECT AcademicYear FROM tbl_AcademicYear WHERE ID=1"));
            int course = Functions.GetNewIDWithWhere("tbl_Course", "courseid", "");
            TestDb.Execute("INSERT INTO tbl_Course (courseid, coursename, branchname, User_ID, DateModified) VALUES (@C, @N, 'ATT', 1, GETDATE())",
                new SqlParameter("@C", course), new SqlParameter("@N", "Course " + tag));
            // Four students are added, but the fourth admission gets StatusID 2 while the others
            // get 1; every test expects three rows, so that fourth admission is the one left out.
            for (int i = 1; i <= 4; i++)
            {
                int student = Functions.GetNewIDWithWhere("tbl_Student", "studentID", "");
                int admission = Functions.GetNewIDWithWhere("tbl_Admission", "admissionID", "");
                // The last name ends in the student's index (AttSav1 to AttSav4), which AddMonth
                // uses to pick each mark. The mobile number is "98", then the course id padded to
                // four digits, then "000" and the index; for example, course 37 gives 9800370001.
                // The SMS test rebuilds that prefix.
                TestDb.Execute("INSERT INTO tbl_Student (studentID, firstname, middlename, lastname, mobile) VALUES (@S, @F, 'M', @L, @Mob)",
                    new SqlParameter("@S", student), new SqlParameter("@F", "First" + i), new SqlParameter("@L", tag + i), new SqlParameter("@Mob", "98" + course.ToString("D4") + "000" + i));
                // RollNumber is 10 - i, so rolls 9, 8, 7 and 6 run opposite to the name order;
                // tests therefore find a student by last name, not by grid position.
                TestDb.Execute("INSERT INTO tbl_Admission (admissionID, studentid, courseid, admissionDate, admissionyear, FeesTypeID, TotalFees, StatusID, FeesHeadMasterID, RollNumber) "
                    + "VALUES (@A, @S, @C, '2026-01-01', @Y, 1, 0, @St, 1, @R)",
                    new SqlParameter("@A", admission), new SqlParameter("@S", student), new SqlParameter("@C", course),
                    new SqlParameter("@Y", Statics.AcademicYear), new SqlParameter("@St", i == 4 ? 2 : 1), new SqlParameter("@R", 10 - i));
            }
            return course;
        }

        private static frmAttendanceMaster Open(int course)
        {
            frmAttendanceMaster form = new frmAttendanceMaster();
            form.Show();
            ((DateTimePicker)Find(form, "DTPAttendanceDate")).Value = Day;
            ((ComboBox)Find(form, "cmbCourseName")).SelectedValue = course;
            return form;
        }

        private static Control Find(Control form, string name)
        {
            // The search reaches nested containers too; a wrong name makes [0] throw
            // IndexOutOfRangeException rather than return null.
            return form.Controls.Find(name, true)[0];
        }

        private static void Click(Form form, string button, params DialogResult[] answers)
        {
            // The answers are handed to a MessageBoxes scope that lasts only for this click, in
            // the order its prompts are expected to take them.
            using (new MessageBoxes(answers))
                ((Button)Find(form, button)).PerformClick();
        }

        private static DataGridView Grid(Form form)
        {
            return (DataGridView)Find(form, "dataGridView2");
        }

        private static DataTable Marks(int course)
        {
            // Rows are ordered by last name, so their order does not depend on roll numbers.
            return TestDb.Table("SELECT s.lastname, a.AttendanceDate, a.RollNumber, a.D17, a.D16 FROM tbl_AttendanceMaster a INNER JOIN tbl_Student s ON a.studentID=s.studentID WHERE a.courseid=@C ORDER BY s.lastname",
                new SqlParameter("@C", course));
        }

        /// <summary>Adds the month rows the way the form does the first time a class and month are shown.</summary>
        private static void AddMonth(int course, params string[] marks)
        {
            using (frmAttendanceMaster form = Open(course))
            {
                // The first show, answered Yes, creates the month's rows (the first test checks
                // three rows of "-" dated the first of the month); the second show loads them into
                // the grid.
                Click(form, "cmdShow", DialogResult.Yes);
                Click(form, "cmdShow");
                DataGridView grid = Grid(form);
                for (int i = 0; i < grid.RowCount; i++)
                    grid.Rows[i].Cells[10].Value = marks[grid.Rows[i].Cells["LAST NAME"].Value.ToString().Last() - '1'];
                Click(form, "cmdUpdateAttendance", DialogResult.Yes);
            }
        }

        [Fact]
        public void SaveThenReload_ShowsTheDaysMarksAndAbsentees()
        {
            int course = NewClass("AttSav");
            using (frmAttendanceMaster form = Open(course))
            {
                Click(form, "cmdShow", DialogResult.Yes);
                DataTable rows = Marks(course);
                Assert.Equal(3, rows.Rows.Count);
                // The month's rows start with "-" for every day, and AttendanceDate is the first
                // of the month, not the picker's day.
                Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal("-", r["D17"]));
                Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(new DateTime(2026, 3, 1), Convert.ToDateTime(r["AttendanceDate"])));

                Click(form, "cmdShow");
                DataGridView grid = Grid(form);
                Assert.Equal(3, grid.RowCount);
                // Lower-case entries are used on purpose; the checks below expect them stored as
                // upper-case "A" and "P".
                grid.Rows[0].Cells[10].Value = "p";
                grid.Rows[1].Cells[10].Value = "a";
                grid.Rows[2].Cells[10].Value = "P";
                // The absentee's name is taken before saving, because which student sits in row 1
                // depends on the grid's order.
                string absent = grid.Rows[1].Cells["LAST NAME"].Value.ToString();
                Click(form, "cmdUpdateAttendance", DialogResult.Yes);
                Assert.Equal("A", Marks(course).Select("lastname='" + absent + "'")[0]["D17"]);
                Assert.Equal(2, Marks(course).Select("D17='P'").Length);
            }
            // A fresh form must load the saved marks back: A, P, P in any order, with the one
            // absentee listed in dgAbsentStudent.
            using (frmAttendanceMaster form = Open(course))
            {
                Click(form, "cmdShow");
                DataGridView grid = Grid(form);
                Assert.Equal(3, grid.RowCount);
                Assert.Equal(new[] { "A", "P", "P" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[10].Value.ToString()).OrderBy(m => m));
                DataGridView absent = (DataGridView)Find(form, "dgAbsentStudent");
                Assert.Equal(1, absent.RowCount);
            }
            // Reopening and showing again must not add a second set of rows for the month.
            Assert.Equal(3, Marks(course).Rows.Count);
        }

        [Fact]
        public void Update_AssignsOneMarkToTheClassAndRewritesOnlyThatDay()
        {
            int course = NewClass("AttUpd");
            AddMonth(course, "A", "P", "A");
            using (frmAttendanceMaster form = Open(course))
            {
                Click(form, "cmdShow");
                ((ComboBox)Find(form, "cmbAssign")).SelectedItem = "H";
                Click(form, "cmdAssign");
                Click(form, "cmdUpdateAttendance", DialogResult.Yes);
                Assert.Equal(0, ((DataGridView)Find(form, "dgAbsentStudent")).RowCount);
            }
            DataTable rows = Marks(course);
            Assert.Equal(3, rows.Rows.Count);
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal("H", r["D17"]));
            // Only the shown day's column changes; D16 keeps the "-" written when the month's rows
            // were created.
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal("-", r["D16"]));
        }

        [Fact]
        public void Update_AfterThePickerMoves_WritesTheDayShown()
        {
            int course = NewClass("AttMov");
            AddMonth(course, "A", "P", "A");
            using (frmAttendanceMaster form = Open(course))
            {
                Click(form, "cmdShow");
                ((DateTimePicker)Find(form, "DTPAttendanceDate")).Value = Day.AddDays(-1);
                Click(form, "cmdUpdateAttendance", DialogResult.Yes);
            }
            Assert.All(Marks(course).Rows.Cast<DataRow>(), r => Assert.Equal("-", r["D16"]));
        }

        /// <summary>Starts the SMS gateway stand-in on a free port, its outbox in folder, and waits until it listens.</summary>
        private static Process Gateway(string folder, out int port)
        {
            // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so
            // the gateway can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/SmsGateway/bin/Release/net10.0/SmsGateway.dll"));
            // The arguments are the port, the quoted outbox folder and a further value passed as
            // it stands; stdout is redirected so the readiness line can be read.
            Process gateway = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port + " \"" + folder + "\" 100") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the gateway prints its first line, so no request is sent
            // before it reports listening.
            Assert.Contains("listening", gateway.StandardOutput.ReadLine());
            return gateway;
        }

        [Fact]
        public void SendSmsTag_KeepsAmpersandPlusAndPercentInTheMessage()
        {
            // A fresh temp folder per test keeps the outboxes apart.
            string folder = Path.Combine(Path.GetTempPath(), "cms-sms-" + Guid.NewGuid().ToString("N"));
            Process gateway = Gateway(folder, out int port);
            try
            {
                // &, % and + have special meaning in a URL query, so the message arrives intact
                // only if SendSmsTAG encodes it.
                new ClsSmsHub().SendSmsTAG("http://127.0.0.1:" + port + "/api/sendhttp.php", "user", "key", "CMSATT", "9800000000", "Fees & fine: 50% + 10", "TRANS", "", "");
                // Outbox lines are tab-separated, and field 4 is the message.
                Assert.Equal("Fees & fine: 50% + 10", File.ReadAllLines(Path.Combine(folder, "outbox.txt"))[0].Split('\t')[4]);
            }
            finally
            {
                gateway.Kill();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SendSms_EachAbsenteesMessageReachesTheGateway()
        {
            int course = NewClass("AttSms");
            // Students 1 and 3 are saved absent, so two messages are expected.
            AddMonth(course, "A", "P", "A");
            string folder = Path.Combine(Path.GetTempPath(), "cms-sms-" + Guid.NewGuid().ToString("N"));
            Process gateway = Gateway(folder, out int port);
            // SMSURL and SenderID are shared statics; their old values are kept so the finally
            // block can restore them for other tests.
            string oldUrl = Statics.SMSURL, oldSender = Statics.SenderID;
            try
            {
                Statics.SMSURL = "http://127.0.0.1:" + port + "/api/sendhttp.php";
                Statics.SenderID = "CMSATT";
                using (frmAttendanceMaster form = Open(course))
                {
                    Click(form, "cmdShow");
                    Assert.Equal(2, ((DataGridView)Find(form, "dgAbsentStudent")).RowCount);
                    Click(form, "cmdGenerateSMS");
                    // OK answers the send's prompt, and Texts must show exactly one box with the
                    // given text.
                    using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                    {
                        ((Button)Find(form, "cmdSendSMS")).PerformClick();
                        Assert.Equal(new[] { "SMS Sent to all absent students." }, boxes.Texts);
                    }
                }
                // Each outbox line becomes "mobile|message" from fields 2 and 4, sorted so the
                // check does not depend on send order.
                string[] sent = File.ReadAllLines(Path.Combine(folder, "outbox.txt")).Select(l => l.Split('\t')[2] + "|" + l.Split('\t')[4]).OrderBy(l => l).ToArray();
                string prefix = "98" + course.ToString("D4") + "000";
                Assert.Equal(new[] {
                    prefix + "1|CMSATT Dear Parent,First1 AttSms1 is Absent from school today, If you are unaware of this, please contact the office.",
                    prefix + "3|CMSATT Dear Parent,First3 AttSms3 is Absent from school today, If you are unaware of this, please contact the office." }, sent);
            }
            finally
            {
                Statics.SMSURL = oldUrl;
                Statics.SenderID = oldSender;
                // The gateway may already have exited, and the folder may not exist if nothing was
                // written, hence the checks.
                if (!gateway.HasExited)
                    gateway.Kill();
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Print_StagesTheDayInTempReportAndShowsIt()
        {
            int course = NewClass("AttPrn");
            // Marks P, A and H go to students 1, 2 and 3.
            AddMonth(course, "P", "A", "H");
            // shown stays -1 if no tick ever finds the print form, so the later check for 3 then
            // fails.
            int shown = -1;
            using (frmAttendanceMaster form = Open(course))
            using (Timer watch = new Timer { Interval = 100 })
            {
                watch.Tick += (s, e) =>
                {
                    // Each tick looks for a visible print form; once it finds one, it records the
                    // row count of the report's first data source and closes the form.
                    Form print = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is frm_PrintAttendance && f.Visible);
                    if (print == null)
                        return;
                    shown = ((DataTable)((ReportViewer)Find(print, "reportViewer1")).LocalReport.DataSources[0].Value).Rows.Count;
                    print.Close();
                };
                watch.Start();
                Click(form, "cmdShow");
                ((Button)Find(form, "cmdPrintAttendance")).PerformClick();
            }
            // F4 holds the last name, so ordering by it puts AttPrn1 to AttPrn3 in index order.
            DataTable staged = TestDb.Table("SELECT F1, F2, F3, F4, F8, F9, F10 FROM tbl_Temp_Report ORDER BY F4");
            Assert.Equal(3, staged.Rows.Count);
            Assert.Equal(3, shown);
            // Row 1 is student 2: the shown day as yyyy-MM-dd, then the academic year, the course
            // name, the last, first and middle names, and the day's mark.
            Assert.Equal(new[] { "2026-03-17", Statics.AcademicYear, "Course AttPrn", "AttPrn2", "First2", "M", "A" }, staged.Rows[1].ItemArray.Select(v => v.ToString()));
            // F10 holds each student's mark in last-name order, which matches the P, A, H passed
            // to AddMonth.
            Assert.Equal("P,A,H", string.Join(",", staged.Rows.Cast<DataRow>().Select(r => r["F10"])));
        }
    }
}
