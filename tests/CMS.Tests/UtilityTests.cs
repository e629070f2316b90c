/*
 * Drives the utility screens through their real controls against the test database, checking both
 * what each screen shows and what it writes back. Each test readies the database (directly or
 * through Open) and sets any Statics values the screen reads before building it. It then fills and
 * clicks controls by name and reads the message boxes recorded by a MessageBoxes scope built with
 * DialogResult.OK. Tests that change shared rows or static settings put them back, so later tests
 * start from the same state.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>The utilities: SQL Execute, the password prompt, closing, terms, change log and Update CMS.</summary>
    public class UtilityTests
    {
        /// <summary>
        /// Readies the database before showing the form, so its load code reads prepared tables,
        /// and returns the same form so a test can wrap it in using.
        /// </summary>
        private static T Open<T>(T form) where T : Form
        {
            TestDb.Ready();
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs a statement the way a user would, filling txtSQL and then clicking cmdExecute; the
        /// outcome shows in lblResult and dataGridView1, and errors appear in a message box.
        /// </summary>
        private static void Execute(Form form, string sql)
        {
            Find<TextBox>(form, "txtSQL").Text = sql;
            Click(form, "cmdExecute");
        }

        [Fact]
        public void SqlExecute_RunsAnUpdateAndShowsAQuerysRows()
        {
            using (Form form = Open(new SmartWindow.Frm_SQL_Execute()))
            {
                // Adds a row with a unique code so the update and the query below touch exactly
                // one row; Add returns its new Casteid.
                int id = TestDb.Add("tbl_Caste", "Casteid", "CasteCode", "util_sql_old");
                Execute(form, "UPDATE [tbl_Caste] SET [CasteCode]='util_sql_new' WHERE [CasteCode]='util_sql_old'");
                Assert.Equal("1 row(s) affected.", Find<Label>(form, "lblResult").Text);
                // The LIKE pattern matches only the renamed code, so the grid must hold one row
                // whose id is the one added above.
                Execute(form, "SELECT [Casteid],[CasteCode] FROM [tbl_Caste] WHERE [CasteCode] LIKE 'util_sql%'");
                Assert.Equal(new object[] { id }, Column(form, "dataGridView1", "Casteid"));
                Assert.Equal(new object[] { "util_sql_new" }, Column(form, "dataGridView1", "CasteCode"));
                Assert.Equal("1 row(s) returned.", Find<Label>(form, "lblResult").Text);
            }
        }

        [Fact]
        public void SqlExecute_ShowsTheErrorOfABadStatement()
        {
            // The MessageBoxes scope is opened before the form, so the error box raised by Execute
            // is recorded in Texts.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            using (Form form = Open(new SmartWindow.Frm_SQL_Execute()))
            {
                Execute(form, "SELECT * FROM [tbl_NoSuchTable]");
                // Exactly one box is expected, and its text must name the missing table.
                Assert.Contains("tbl_NoSuchTable", Assert.Single(boxes.Texts));
            }
        }

        private static bool SetupFormOpen()
        {
            // True when any Frm_CreateDB is open, which is what the prompt opens for the
            // MasterUtility target.
            return Application.OpenForms.OfType<CreateDB.Frm_CreateDB>().Any();
        }

        [Theory]
        [InlineData("util_pw", true)]
        [InlineData("wrong", false)]
        [InlineData("", false)]
        public void PasswordPrompt_OpensTheMasterUtilityOnlyOnTheUsersPassword(string password, bool opens)
        {
            TestDb.Ready();
            // Clears a login left by an earlier run so the one added next is the only util_pw
            // user.
            TestDb.Execute("DELETE FROM [tbl_Login] WHERE [userName]='util_pw'");
            // The new id becomes the current user, so the prompt compares the typed text with this
            // row's password.
            Statics.UserID = TestDb.Add("tbl_Login", "id", "fullname", "util_pw", "userName", "util_pw", "password", "util_pw", "status", 0, "userType", "U", "Active", true,
                "emailID", "", "mobileno", "", "User_ID", 1);
            // The prompt takes its target and label text from these statics, so they are set
            // before the form is built.
            Statics.PasswordPrompt_FormName = "MasterUtility";
            Statics.PasswordPrompt_Message = "Enter Password";
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            using (Form form = Open(new UtilityForm.PasswordPrompt()))
            {
                Assert.Equal("Enter Password", Find<Label>(form, "lblMessage").Text);
                Find<TextBox>(form, "txtPassword").Text = password;
                Click(form, "cmdOK");
                // With the right password the setup screen opens and the prompt hides; otherwise
                // the prompt stays visible and shows Invalid Password, an empty entry included.
                Assert.Equal(opens, SetupFormOpen());
                Assert.Equal(!opens, form.Visible);
                Assert.Equal(opens ? new string[0] : new[] { "Invalid Password." }, boxes.Texts);
            }
            // ToList copies the open forms first, because closing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form setup in Application.OpenForms.OfType<CreateDB.Frm_CreateDB>().ToList())
                setup.Close();
        }

        private static void SetDefaultYear(object id)
        {
            // Gives defaultYear 1 to the row whose ID matches and 0 to every other row, so at most
            // one year is default; an ID matching no row leaves none.
            TestDb.Execute("UPDATE [tbl_AcademicYear] SET [defaultYear]=CASE WHEN [ID]=@ID THEN 1 ELSE 0 END", new SqlParameter("@ID", id));
        }

        [Fact]
        public void Closing_SavesTheLockAndMovesTheDefaultYearsEntryDates()
        {
            TestDb.Ready();
            // Remembers the current default year for the restore; with none, 0 is kept and the
            // restore clears every flag.
            object oldDefault = TestDb.Scalar("SELECT [ID] FROM [tbl_AcademicYear] WHERE [defaultYear]=1") ?? 0;
            // Adds a year that is not yet default, then makes it the only default so the closing
            // screen loads and edits it.
            int id = TestDb.Add("tbl_AcademicYear", "ID", "AcademicYear", "2032-2033", "defaultYear", 0, "DateModified", DateTime.Now);
            SetDefaultYear(id);
            try
            {
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                using (Form form = Open(new Setting.frm_Closing()))
                {
                    // Expects the lock to start as NO, the state the finally block restores.
                    Assert.Equal("NO", Find<ComboBox>(form, "cmbLockEntryDate").Text);
                    Find<ComboBox>(form, "cmbLockEntryDate").SelectedItem = "YES";
                    Find<DateTimePicker>(form, "dtpTransactionMinDate").Value = new DateTime(2032, 4, 1);
                    Find<DateTimePicker>(form, "dtpTransactionMaxDate").Value = new DateTime(2033, 3, 31);
                    Click(form, "cmdSave");
                    Assert.Equal(new[] { "Data Saved." }, boxes.Texts);
                }
                var year = TestDb.Table("SELECT * FROM [tbl_AcademicYear] WHERE [defaultYear]=1").Rows.Cast<System.Data.DataRow>().Single();
                // The chosen dates must be saved on the new default year row.
                Assert.Equal(new object[] { id, "2032-2033", new DateTime(2032, 4, 1), new DateTime(2033, 3, 31) },
                    new[] { year["ID"], year["AcademicYear"], year["TransactionMinDate"], year["TransactionMaxDate"] });
                // The lock is saved both in tbl_Setting and in Statics.LockEntryDate.
                Assert.Equal("YES", TestDb.Scalar("SELECT [settingvalue] FROM [tbl_Setting] WHERE [setting]='LockEntryDate'"));
                Assert.Equal("YES", Statics.LockEntryDate);
            }
            finally
            {
                // Restores the setting, the static and the old default year even when an assertion
                // fails.
                TestDb.Execute("UPDATE [tbl_Setting] SET [settingvalue]='NO' WHERE [setting]='LockEntryDate'");
                Statics.LockEntryDate = "NO";
                SetDefaultYear(oldDefault);
            }
        }

        [Theory]
        [InlineData(typeof(TermsAndCondition.Frm_TermsAndConditions), "txtTerms", "validity date")]
        [InlineData(typeof(ChangeLog.Frm_ChangeLog), "txtChangeLog", "Version 1.0.0.0")]
        public void TextWindows_OpenWithTheirText(Type screen, string box, string text)
        {
            // Builds each screen from its type with its parameterless constructor, without
            // readying the database.
            using (Form form = (Form)Activator.CreateInstance(screen))
            {
                form.Show();
                Assert.Contains(text, Find<TextBox>(form, box).Text);
                Assert.True(Find<TextBox>(form, box).ReadOnly);
            }
        }

        /// <summary>
        /// Update CMS with the update server stand-in that tests/run.sh starts: it downloads the
        /// stand-in updater into the current folder, says so, quits (Application.Exit) and starts it.
        /// </summary>
        [Fact]
        public void UpdateCMS_DownloadsTheUpdaterFromTheUpdateServer()
        {
            TestDb.Ready();
            Statics.UserName = "util_update";
            // An old updater is written first, so the final check proves the file was replaced by
            // the served copy.
            string updater = Path.Combine(Environment.CurrentDirectory, "CMS_Updater.exe");
            string served = Path.Combine(Environment.CurrentDirectory, "../../../../../stubs/UpdateServer/CMS_Updater.exe");
            File.WriteAllText(updater, "old");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            using (MDIParent main = new MDIParent())
            {
                ((ToolStripMenuItem)typeof(MDIParent).GetField("mnuUpdateCMS", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).PerformClick();
                // Pumps pending window messages before the recorded boxes are read.
                Application.DoEvents();
                Assert.Equal(new[] { "Downloader Downloaded Successfully.", "Need To Update Software to latest Version." }, boxes.Texts);
            }
            // Once the main window is disposed, the local updater must match the served file byte
            // for byte.
            Assert.Equal(File.ReadAllBytes(served), File.ReadAllBytes(updater));
        }
    }
}
