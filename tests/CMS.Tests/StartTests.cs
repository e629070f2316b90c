/*
 * Drives the start-up screens as real WinForms forms against the test database. Each test seeds
 * its own tbl_Login row with AddUser, then either fills the login form or builds an MDIParent,
 * clicks a button or menu item, and checks three things: the session statics, the stored rows, and
 * the texts that MessageBoxes captured. Private controls and methods are reached by reflection
 * with the Any flags, so renaming a designer field breaks these tests at run time rather than at
 * compile time. All tests share Statics and the database, so each one sets the statics it relies
 * on and uses its own user name.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CMS.DBCreate.Classes;
using Xunit;

namespace CMS.Tests
{
    /// <summary>
    /// The start: the login form, the main window's credential and licence checks, exit and quick
    /// backup.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Includes non-public instance members, because the designer fields and
        /// LoginCredentialManager are not public.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Field<T>(object form, string name)
        {
            // If no field has that name, GetField returns null and GetValue throws; a field of
            // another type fails the cast.
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        private static int AddUser(string name, bool active, int status)
        {
            TestDb.Ready();
            // Any earlier row with this user name is removed first, so a rerun still finds exactly
            // one login for the name.
            TestDb.Execute("DELETE FROM [tbl_Login] WHERE [userName]=@name", new SqlParameter("@name", name));
            int id = Functions.GetNewIDWithWhere("tbl_Login", "id", "");
            // Every seeded user has password pw, user type U and User_ID 1. The status column is
            // the logged-in flag that login sets to 1 and exit or logout sets back to 0.
            TestDb.Execute("INSERT INTO [tbl_Login] ([id],[fullname],[userName],[password],[emailID],[mobileno],[status],[userType],[User_ID],[Active]) " +
                "VALUES (@id,@name,@name,'pw','','',@status,'U',1,@active)",
                new SqlParameter("@id", id), new SqlParameter("@name", name), new SqlParameter("@status", status), new SqlParameter("@active", active));
            return id;
        }

        private static int Status(int id)
        {
            // Reads back the logged-in flag of the seeded row.
            return Convert.ToInt32(TestDb.Scalar("SELECT [status] FROM [tbl_Login] WHERE [id]=@id", new SqlParameter("@id", id)));
        }

        private static Frm_Login Login(string user, string password)
        {
            Frm_Login form = new Frm_Login();
            // The form is shown before the boxes are filled, so its Load handler has already run;
            // Find with true also searches nested containers.
            form.Show();
            form.Controls.Find("txtUserName", true)[0].Text = user;
            form.Controls.Find("txtPassword", true)[0].Text = password;
            return form;
        }

        [Fact]
        public void Login_FillsStaticsMarksTheUserAndLogsTheLogin()
        {
            // An active user with status 0, that is, not yet logged in.
            int id = AddUser("start_ok", true, 0);
            using (Frm_Login form = Login("start_ok", "pw"))
            {
                ((Button)form.Controls.Find("cmdLogin", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // A successful login copies the row's id, name and type into Statics, sets the counter
            // name to Counter 1 and takes the academic year from the tbl_AcademicYear row with
            // defaultYear=1.
            Assert.Equal(id, Statics.UserID);
            Assert.Equal("start_ok", Statics.UserName);
            Assert.Equal("U", Statics.UserType);
            Assert.Equal("Counter 1", Statics.CounterName);
            Assert.Equal(Convert.ToString(TestDb.Scalar("SELECT [AcademicYear] FROM [tbl_AcademicYear] WHERE [defaultYear]=1")), Statics.AcademicYear);
            // The flag turns from 0 to 1, and one tbl_User_Log row with a LoginTime exists for the
            // new id.
            Assert.Equal(1, Status(id));
            Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_User_Log] WHERE [UserId]=@id AND [LoginTime] IS NOT NULL", new SqlParameter("@id", id))));
        }

        /// <summary>
        /// Each case gives the typed user, the typed password, the stored status and Active flag,
        /// and the single expected message.
        /// </summary>
        [Theory]
        [InlineData("", "pw", 0, true, "Please enter User Name and Password.")]
        [InlineData("start_pw", "wrong", 0, true, "Invalid User Name or Password.")]
        [InlineData("start_off", "pw", 0, false, "User is not active. Please contact Administrator.")]
        [InlineData("start_in", "pw", 1, true, "User is already logged in.")]
        public void Login_RefusesWithMessage(string user, string password, int status, bool active, string message)
        {
            // The empty-name case still seeds a row under another name, so the final status check
            // has an id to read.
            int id = AddUser(user == "" ? "start_empty" : user, active, status);
            // MessageBoxes is given OK as the answer, and its Texts list collects each shown text.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            using (Frm_Login form = Login(user, password))
            {
                ((Button)form.Controls.Find("cmdLogin", true)[0]).PerformClick();
                // Exactly one message appears, and the form is not closed with OK.
                Assert.Equal(new[] { message }, boxes.Texts);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
            // A refused login leaves the stored flag as it was, including 1 for the
            // already-logged-in user.
            Assert.Equal(status, Status(id));
        }

        /// <summary>
        /// Runs the main window as Program.Main does. Its licence check quits through
        /// Application.Exit; the quit message it leaves is taken off the queue so that later
        /// message boxes still show.
        /// </summary>
        [Fact]
        public void MainWindow_StopsAtAnEmptyValidityAndLogsOut()
        {
            // The flag starts at 1, so the final check shows that the window logged the user out.
            int id = AddUser("start_main", true, 1);
            Statics.UserID = id;
            Statics.UserName = "start_main";
            // An empty Validity_G is what makes the licence check fail with the database message
            // below.
            Statics.Validity_G = "";
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // Application.Run returns once the window's message loop ends through
                // Application.Exit.
                Application.Run(new MDIParent());
                Application.DoEvents();
                Assert.Equal(new[] { "Database is disturbed.Error getting Proper Data.Please Contact Administrator." }, boxes.Texts);
            }
            // The failed licence check sets the flag from 1 back to 0.
            Assert.Equal(0, Status(id));
        }

        [Fact]
        public void CredentialRow_HidesTheMenusItForbids()
        {
            int id = AddUser("start_cred", true, 0);
            // The credential row is inserted with only User_Id. RemoveNullFromTables then runs on
            // it, and only after that is mnuAccountsMenu set to 1, so it is the single menu
            // granted.
            TestDb.Execute("INSERT INTO [tbl_Login_Credential] ([User_Id]) VALUES (@id)", new SqlParameter("@id", id));
            ClsFunctions.RemoveNullFromTables();
            TestDb.Execute("UPDATE [tbl_Login_Credential] SET [mnuAccountsMenu]=1 WHERE [User_Id]=@id", new SqlParameter("@id", id));
            using (MDIParent main = new MDIParent())
            {
                // LoginCredentialManager is private, so it is invoked by reflection with the user
                // id. The window is never shown, so the menus' Available setting is checked rather
                // than Visible.
                typeof(MDIParent).GetMethod("LoginCredentialManager", Any).Invoke(main, new object[] { id });
                Assert.False(Field<ToolStripMenuItem>(main, "mnuLibrary").Available);
                Assert.True(Field<ToolStripMenuItem>(main, "mnuAccountsMenu").Available);
            }
        }

        [Fact]
        public void Exit_ClearsTheLoggedInStatus()
        {
            int id = AddUser("start_exit", true, 1);
            Statics.UserName = "start_exit";
            // The exit question is answered Yes, so the exit goes ahead.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            using (MDIParent main = new MDIParent())
            {
                Field<ToolStripMenuItem>(main, "exitToolStripMenuItem").PerformClick();
                // Lets the messages queued by the exit run before the texts and the flag are
                // checked.
                Application.DoEvents();
                Assert.Equal(new[] { "Do you want to Exit?" }, boxes.Texts);
            }
            Assert.Equal(0, Status(id));
        }

        [Fact]
        public void QuickBackup_WritesABackupFile()
        {
            TestDb.Ready();
            // Set one second back, so a backup written within the same second still passes the >=
            // check on its write time.
            DateTime before = DateTime.Now.AddSeconds(-1);
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            using (MDIParent main = new MDIParent())
            {
                Field<ToolStripMenuItem>(main, "mnuQuickBackup").PerformClick();
                Assert.Equal(new[] { "Backup database successfully" }, boxes.Texts);
            }
            string folder = Path.Combine(StandInDataFolder(), "D", "backupdb");
            // Only a non-empty DB_CMS01_*.Bak file written after before counts, so backups left by
            // earlier runs cannot make the test pass.
            Assert.Contains(Directory.GetFiles(folder, "DB_CMS01_*.Bak"), f => File.GetLastWriteTime(f) >= before && new FileInfo(f).Length > 0);
        }

        [Fact]
        public void QuickBackup_ReportsABackupFolderItCannotMake()
        {
            TestDb.Ready();
            // A file where the backup folder should be: the folder cannot be created.
            // (Under MONO_IOMAP a name with a backslash can be moved, not deleted.)
            string folder = @"D:\backupdb";
            if (Directory.Exists(folder))
            {
                Directory.Move(folder, "backup-blocker");
                Directory.Delete("backup-blocker");
            }
            // An empty file is written under a plain name and then moved onto the folder's name.
            File.WriteAllText("backup-blocker", "");
            File.Move("backup-blocker", folder);
            try
            {
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                using (MDIParent main = new MDIParent())
                {
                    Field<ToolStripMenuItem>(main, "mnuQuickBackup").PerformClick();
                    // One message must appear and it must not be the success text; its exact
                    // wording is not checked.
                    Assert.Single(boxes.Texts);
                    Assert.NotEqual("Backup database successfully", boxes.Texts[0]);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the blocking file never remains for the
                // other backup test.
                File.Move(folder, "backup-blocker");
                File.Delete("backup-blocker");
            }
        }

        /// <summary>
        /// The data folder of the SQL Server stand-in that serves the DBX port (from its command
        /// line), where it writes a backup to D:\backupdb as D/backupdb.
        /// </summary>
        private static string StandInDataFolder()
        {
            // The data source has the form host,port, and the part after the comma is the port; a
            // data source without a comma makes the index throw.
            string port = new SqlConnectionStringBuilder(TestDb.ConStr).DataSource.Split(',')[1];
            // Scans each /proc entry's cmdline, whose arguments are separated by NUL characters. A
            // process that ends or cannot be read during the scan is skipped.
            foreach (string process in Directory.GetDirectories("/proc"))
            {
                string[] args;
                try { args = File.ReadAllText(process + "/cmdline").Split('\0'); }
                catch (IOException) { continue; }
                catch (UnauthorizedAccessException) { continue; }
                // The match is the argument ending in SqlServer.dll, followed by the port and then
                // the data folder. For example, the arguments dotnet, SqlServer.dll, 14330, data
                // give i=1; if the port is 14330, the result is that process's cwd link combined
                // with data.
                int i = Array.FindIndex(args, a => a.EndsWith("SqlServer.dll"));
                if (i >= 0 && i + 2 < args.Length && args[i + 1] == port)
                    return Path.Combine(process + "/cwd", args[i + 2]);
            }
            // Reached only when no process on the machine matches the port.
            throw new InvalidOperationException("No SQL Server stand-in serves port " + port);
        }
    }
}
