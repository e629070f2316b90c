/*
 * Checks a user name and password against tbl_Login on the DBX connection; on success it fills
 * Statics with the session and ends the dialog with OK. On a database that has no tbl_Login, it
 * first builds the tables and default data through ClsFunctions. All steps share one connection
 * and one command whose text and parameters change from step to step, so the order of the steps
 * and the point where parameters are cleared both matter. The Create Database link opens
 * Frm_CreateDB.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;

using ClsFunctions = CMS.DBCreate.Classes.ClsFunctions;

namespace CMS
{
    /// <summary>
    /// The first window: checks the user against tbl_Login and loads the session into Statics.
    /// </summary>
    public partial class Frm_Login : Form
    {
        public Frm_Login()
        {
            InitializeComponent();
        }

        private void cmdLogin_Click(object sender, EventArgs e)
        {
            // Program.Main opens the main window when the login dialog ends with OK.
            if (CheckLogin())
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// True when the user may log in; then Statics holds the user, college, settings, counter
        /// and default academic year, the user is marked logged in (Status=1) and the login is
        /// written to tbl_User_Log.
        /// </summary>
        private bool CheckLogin()
        {
            // Only the user name is trimmed; the password is checked exactly as typed.
            if (txtUserName.Text.Trim() == "" || txtPassword.Text == "")
            {
                MessageBox.Show("Please enter User Name and Password.");
                return false;
            }
            try
            {
                using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    conn.Open();
                    // A new database gets its schema and first user (admin/admin) as Update Backend makes them.
                    cmd.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='tbl_Login'";
                    // A count of zero means tbl_Login is missing; the three ClsFunctions steps run
                    // in this order before the user is looked up.
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        ClsFunctions.CreateDatabaseTables();
                        ClsFunctions.AddDefaultData();
                        ClsFunctions.RemoveNullFromTables();
                        Cursor.Current = Cursors.Default;
                    }

                    cmd.CommandText = "SELECT [id],[fullname],[userName],[password],[status],[userType],[Active] FROM [tbl_Login] WHERE [userName]=@userName";
                    cmd.Parameters.AddWithValue("@userName", txtUserName.Text.Trim());
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Both an unknown name and a wrong password get this same message.
                        if (!reader.Read() || !ClsLogin.CheckPassword(Convert.ToString(reader["password"]), txtPassword.Text))
                        {
                            MessageBox.Show("Invalid User Name or Password.");
                            return false;
                        }
                        // A NULL in Active counts as inactive.
                        if (reader["Active"] == DBNull.Value || !Convert.ToBoolean(reader["Active"]))
                        {
                            MessageBox.Show("User is not active. Please contact Administrator.");
                            return false;
                        }
                        // Status 1 is what this method sets below once a login succeeds, so a
                        // second login by the same user is refused while it stays 1.
                        if (Convert.ToInt32(reader["status"]) == 1)
                        {
                            MessageBox.Show("User is already logged in.");
                            return false;
                        }
                        // These are set only after every check has passed, so a refused login
                        // leaves them as they were.
                        Statics.UserID = Convert.ToInt32(reader["id"]);
                        Statics.UserName = Convert.ToString(reader["userName"]);
                        Statics.FullName = Convert.ToString(reader["fullname"]);
                        Statics.UserType = Convert.ToString(reader["userType"]);
                    }
                    Functions.GetAdminDetails();

                    // The counter of this machine, else the first one.
                    cmd.CommandText = "SELECT TOP(1) [CounterID],[CounterName] FROM [tbl_Counter] ORDER BY CASE WHEN [SystemName]=@SystemName THEN 0 ELSE 1 END,[CounterID]";
                    // @userName from the first query is still on the command; @SystemName is added
                    // alongside it.
                    cmd.Parameters.AddWithValue("@SystemName", Statics.SystemName);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            Statics.CounterID = Convert.ToInt32(reader["CounterID"]);
                            Statics.CounterName = Convert.ToString(reader["CounterName"]);
                        }
                    }
                    cmd.CommandText = "SELECT TOP(1) [AcademicYear] FROM [tbl_AcademicYear] WHERE [defaultYear]=1";
                    // With no default year, ExecuteScalar returns null and AcademicYear becomes
                    // empty.
                    Statics.AcademicYear = Convert.ToString(cmd.ExecuteScalar());

                    // Cleared so the update starts without @userName and @SystemName.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "UPDATE [tbl_Login] SET [Status]=1 WHERE [id]=@UserID";
                    cmd.Parameters.AddWithValue("@UserID", Statics.UserID);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO [tbl_User_Log] ([ID],[UserId],[LoginTime]) VALUES (@ID,@UserID,GETDATE())";
                    // @UserID from the update is still on the command; only @ID is added.
                    cmd.Parameters.AddWithValue("@ID", Functions.GetNewIDWithWhere("tbl_User_Log", "ID", ""));
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (SqlException ex)
            {
                // A SqlException at any step is shown and the login is refused.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lnkCreateDB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the database creation window modally, and the login window stays open behind
            // it.
            CMS.CreateDB.Frm_CreateDB frm = new CMS.CreateDB.Frm_CreateDB();
            frm.ShowDialog();
        }
    }
}
