/*
 * Saves a faculty name to tbl_Faculty, keyed by FacultyId and stamped with the editing user's
 * User_ID and DateModified. Insert writes a new row for "New" and otherwise updates the row with
 * that FacultyId. It opens a fresh connection from the DBX connection string on every call.
 * ResetFaculty blanks the object only after the statement has run without error.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace CMS
{
    class ClsFaculty
    {
        private int P_FacultyId;
        private string P_FacultyName;
        private int P_User_ID;
        private DateTime P_DateModified;

        public int FacultyId
        {
            get { return P_FacultyId; }
            set { P_FacultyId = value; }
        }

        public string FacultyName
        {
            get { return P_FacultyName; }
            set { P_FacultyName = value; }
        }

        public int User_ID
        {
            get { return P_User_ID; }
            set { P_User_ID = value; }
        }

        public DateTime DateModified
        {
            get { return P_DateModified; }
            set { P_DateModified = value; }
        }

        /// <summary>
        /// Puts FacultyId back to 0 and FacultyName to empty. DateModified takes the current time,
        /// because a default DateTime (year 1) cannot be carried by SqlDbType.DateTime.
        /// </summary>
        public void ResetFaculty(ClsFaculty Faculty)
        {
            Faculty.FacultyId = 0;
            Faculty.FacultyName = "";
            Faculty.User_ID = 0;
            Faculty.DateModified = DateTime.Now;
        }

        public void Insert(ClsFaculty D, string N_E)
        {
            try
            {
                string CS = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

                // The connection lives only for this call, and the using block closes it even when
                // the command throws.
                using (SqlConnection SqlCon = new SqlConnection(CS))
                {
                    using (SqlCommand SqlCom = new SqlCommand())
                    {

                        // Matching is exact and case-sensitive, so "new" or null take the update
                        // branch. With FacultyId 0, the update touches no row unless one has that
                        // ID.
                        if (N_E == "New")
                        {


                            SqlCom.CommandText = @"INSERT INTO [tbl_Faculty]
                                            ([FACULTYID],[FACULTYname],[User_ID],[DateModified])
                                            VALUES(@FACULTYID,@FACULTYNAME,@User_ID,@DateModified)";
                        }
                        else
                        {
                            SqlCom.CommandText = @"UPDATE  [tbl_Faculty]
                                            SET [facultyname] = @FACULTYNAME,[User_ID] = @User_ID,[DateModified] = @DateModified WHERE facultyid = @FACULTYID";
                        }

                        SqlCom.CommandType = CommandType.Text;
                        SqlCom.Connection = SqlCon;
                        SqlCom.Parameters.Add("@FacultyId", SqlDbType.Int).Value = D.FacultyId;
                        // FacultyName is sent with Size 50, so a longer name is cut to its first
                        // 50 characters.
                        SqlCom.Parameters.Add("@FacultyName", SqlDbType.VarChar, 50).Value = D.FacultyName;
                        SqlCom.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                        SqlCom.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;

                        SqlCon.Open();
                        SqlCom.ExecuteNonQuery();
                    }
                    // Skipped whenever Open or ExecuteNonQuery throws, since control then jumps
                    // straight to the catch.
                    ResetFaculty(D);
                }


            }
            catch (SqlException e)
            {
                // Handles only SqlException. Other exceptions, such as a missing DBX entry, pass
                // to the caller.
                MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
