/*
 * Drives the user login master form through its buttons and grid, then reads tbl_Login and
 * tbl_Login_Credential directly with TestDb queries. Open readies the database and shows the form.
 * AddUser fills in and saves one user while a MessageBoxes scope answers and records the boxes.
 * ClickUser raises the grid's cell click for a named user. Login and Credential each require
 * exactly one matching row. Each test adds users under its own names and asserts only on those
 * rows, and the last test feeds the saved permissions to the main window's private menu loader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CMS.Tests
{
    /// <summary>The user login master: users in tbl_Login and their menu permissions in tbl_Login_Credential.</summary>
    public class LoginMasterTests
    {
        /// <summary>
        /// Searches child controls at every depth and casts the first match. A missing name throws
        /// on the [0] index, and a control of another type fails the cast.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static Frm_LoginMaster Open()
        {
            // Show raises the form's Load, so the database is readied before the form is built and
            // shown.
            TestDb.Ready();
            Frm_LoginMaster form = new Frm_LoginMaster();
            form.Show();
            return form;
        }

        /// <summary>Add, type the user's details, tick the given permissions, Save; returns the boxes shown.</summary>
        private static MessageBoxes AddUser(Frm_LoginMaster form, string userName, string fullName, params string[] permissions)
        {
            // Every box shown while the scope is open is answered OK and its text recorded. The
            // scope is returned after disposal so callers can still read its Texts.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // Every call starts with Add, so the fields below are entered for a new user.
                form.cmdAdd.PerformClick();
                Find<TextBox>(form, "txtUserFullName").Text = fullName;
                Find<TextBox>(form, "txtUserName").Text = userName;
                Find<TextBox>(form, "txtPassword").Text = "secret";
                Find<TextBox>(form, "txtEmailID").Text = userName + "@college.in";
                Find<TextBox>(form, "txtMobile").Text = "9800000000";
                // Each permission is the name of a check box on the form and also of a column in
                // tbl_Login_Credential, since the tests read it back by the same name.
                foreach (string permission in permissions)
                    Find<CheckBox>(form, permission).Checked = true;
                Find<Button>(form, "cmdSave").PerformClick();
                return boxes;
            }
        }

        private static void ClickUser(Frm_LoginMaster form, string userName)
        {
            DataGridView grid = Find<DataGridView>(form, "dataGridView1");
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Column 2 holds the user name. The first matching row is used, and a name with no
                // row throws below.
                if (Convert.ToString(row.Cells[2].Value) != userName)
                    continue;
                // The current cell is moved to the row first, so the grid's current row is the one
                // being clicked.
                grid.CurrentCell = row.Cells[1];
                // OnCellClick is protected, so reflection raises CellClick for row.Index without a
                // real mouse click.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row.Index) });
                return;
            }
            throw new InvalidOperationException(userName + " is not in the grid");
        }

        private static DataRow Login(string userName)
        {
            // Exactly one row must match, which also catches a user name that was inserted twice.
            DataTable rows = TestDb.Table("SELECT * FROM [tbl_Login] WHERE [userName]=@U", new SqlParameter("@U", userName));
            Assert.Equal(1, rows.Rows.Count);
            return rows.Rows[0];
        }

        private static DataRow Credential(object userId)
        {
            DataTable rows = TestDb.Table("SELECT * FROM [tbl_Login_Credential] WHERE [User_Id]=@U", new SqlParameter("@U", userId));
            Assert.Equal(1, rows.Rows.Count);
            return rows.Rows[0];
        }

        [Fact]
        public void AddThenSaveCreatesTheUserAndItsPermissions()
        {
            using (Frm_LoginMaster form = Open())
            {
                // Three permissions are ticked, so only their check boxes, out of all the form's
                // permissions, are saved as true.
                MessageBoxes boxes = AddUser(form, "lmAddUser", "Login Master Added", "mnuLibrary", "mnuReports", "mnuTCManagement");
                Assert.Equal(new[] { "Data Saved." }, boxes.Texts);
                DataRow login = Login("lmAddUser");
                Assert.Equal("Login Master Added", login["fullname"]);
                Assert.Equal("U", login["userType"]);
                Assert.True(Convert.ToBoolean(login["Active"]));
                // The credential row is keyed by the login's id, so each user has one permissions
                // row.
                DataRow credential = Credential(login["id"]);
                Assert.True(Convert.ToBoolean(credential["mnuLibrary"]));
                Assert.True(Convert.ToBoolean(credential["mnuReports"]));
                Assert.True(Convert.ToBoolean(credential["mnuTCManagement"]));
                // mnuAccountsMenu was not ticked and is stored false, while mnuMinimizeAll is
                // stored true even though no box was ticked for it.
                Assert.False(Convert.ToBoolean(credential["mnuAccountsMenu"]));
                Assert.True(Convert.ToBoolean(credential["mnuMinimizeAll"]));
                // The grid is refreshed after Save and holds at least the new user plus one other
                // row.
                Assert.True(Find<DataGridView>(form, "dataGridView1").Rows.Count >= 2);
            }
        }

        [Fact]
        public void SaveRefusesATakenUserNameAndAShortOne()
        {
            using (Frm_LoginMaster form = Open())
            {
                AddUser(form, "lmTwiceUser", "Login Master Twice");
                // A second add with a taken name is refused with its own message. An empty user
                // name fails the five-character rule even though the full name is long enough.
                Assert.Equal(new[] { "User name already exists" }, AddUser(form, "lmTwiceUser", "Login Master Other").Texts);
                Assert.Equal(new[] { "Minimum 5 characters required in User Full Name and User Name." }, AddUser(form, "", "Login Master Empty").Texts);
                // Only the first add wrote a row, and the refused empty-name add wrote none.
                Assert.Equal(1, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Login] WHERE [userName]='lmTwiceUser'")));
                Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("SELECT COUNT(*) FROM [tbl_Login] WHERE [fullname]='Login Master Empty'")));
            }
        }

        [Fact]
        public void ClickingAUserLoadsItAndEditThenSaveUpdatesBoth()
        {
            using (Frm_LoginMaster form = Open())
            {
                AddUser(form, "lmEditUser", "Login Master Before", "mnuLibrary");
                // Unticking before the click shows that the click reloads the check box from the
                // saved row instead of keeping its current state.
                Find<CheckBox>(form, "mnuLibrary").Checked = false;
                ClickUser(form, "lmEditUser");
                Assert.Equal("Login Master Before", Find<TextBox>(form, "txtUserFullName").Text);
                Assert.True(Find<CheckBox>(form, "mnuLibrary").Checked);

                form.cmdEdit.PerformClick();
                Find<TextBox>(form, "txtUserFullName").Text = "Login Master After";
                Find<CheckBox>(form, "mnuLibrary").Checked = false;
                Find<CheckBox>(form, "mnuSMS").Checked = true;
                // Index 0 of the active/inactive list saves Active as false, as asserted below.
                Find<ComboBox>(form, "cmbActiveInactive").SelectedIndex = 0;
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                    Find<Button>(form, "cmdSave").PerformClick();

                DataRow login = Login("lmEditUser");
                Assert.Equal("Login Master After", login["fullname"]);
                Assert.False(Convert.ToBoolean(login["Active"]));
                DataRow credential = Credential(login["id"]);
                Assert.False(Convert.ToBoolean(credential["mnuLibrary"]));
                Assert.True(Convert.ToBoolean(credential["mnuSMS"]));
            }
        }

        [Fact]
        public void PasswordIsStoredHashedNeverShownAndKeptWhenLeftEmpty()
        {
            using (Frm_LoginMaster form = Open())
            {
                AddUser(form, "lmHashUser", "Login Master Hashed");
                string stored = Convert.ToString(Login("lmHashUser")["password"]);
                // The stored password differs from the typed text.
                Assert.NotEqual("secret", stored);
                ClickUser(form, "lmHashUser");
                form.cmdEdit.PerformClick();
                // Edit leaves the password box empty instead of showing the stored value.
                Assert.Equal("", Find<TextBox>(form, "txtPassword").Text);
                // Saving with the box empty keeps the stored value unchanged, and that value still
                // verifies against the original text below.
                using (new MessageBoxes(DialogResult.OK))
                    Find<Button>(form, "cmdSave").PerformClick();
                Assert.Equal(stored, Login("lmHashUser")["password"]);
                Assert.True(ClsLogin.CheckPassword(stored, "secret"));
            }
        }

        [Fact]
        public void SavedPermissionsAreWhatTheMenuPermissionsReadAtLogin()
        {
            // The login form is closed before the permissions are read, so the check runs on a
            // fresh MDIParent.
            int userId;
            using (Frm_LoginMaster form = Open())
            {
                AddUser(form, "lmMenuUser", "Login Master Menus", "mnuLibrary", "mnuSetting", "mnuMasterEntries");
                userId = Convert.ToInt32(Login("lmMenuUser")["id"]);
            }
            // A permission left NULL is not granted, and the ones after it are still read.
            TestDb.Execute("UPDATE [tbl_Login_Credential] SET [mnuMasterEntries]=NULL WHERE [User_ID]=@id", new SqlParameter("@id", userId));
            // The next login applies them to the main window's menus.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            using (MDIParent main = new MDIParent())
            {
                // LoginCredentialManager is private, so it is invoked through reflection with the
                // new user's id.
                typeof(MDIParent).GetMethod("LoginCredentialManager", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { userId });
                // Looks up a menu item field by name and reads Available, which reflects the
                // item's own setting even though the main window is never shown.
                Func<string, bool> available = name => ((ToolStripMenuItem)typeof(MDIParent).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(main)).Available;
                Assert.True(available("mnuLibrary"));
                Assert.True(available("mnuSetting"));
                // mnuMasterEntries was ticked but set to NULL above, so its menu stays hidden
                // while mnuSetting, read after it, is shown.
                Assert.False(available("mnuMasterEntries"));
                // mnuSMS and mnuUserLoginMaster were never ticked for this user.
                Assert.False(available("mnuSMS"));
                Assert.False(available("mnuUserLoginMaster"));
                // Applying the permissions shows no message box.
                Assert.Empty(boxes.Texts);
            }
        }
    }
}
