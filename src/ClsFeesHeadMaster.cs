/*
 * Saves one fee head line to tbl_Fees_Head_Master. Each line is an amount tied to a course, fee
 * type, fee head type, transaction type, exam class and academic year. Rows are identified by
 * FeesHeadMasterID and srno together. Insert adds a row for "New" and updates the matching row for
 * "Edit", using a connection opened from the DBX connection string. A successful save ends with
 * ResetFeesHMaster zeroing every field, while a SqlException is shown in a message box and the
 * values are kept.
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
    class ClsFeesHeadMaster
    {

        public int FeesHeadMasterID { get; set; }
        public int srno { get; set; }
        public int CourseID { get; set; }
        public int FeesTypeID { get; set; }
        public int FeesHeadTypeID { get; set; }
        public decimal FeesHeadAmount { get; set; }
        private int P_User_ID;
        private System.DateTime P_DateModified;
        public System.DateTime DateModified
        {
            get { return P_DateModified; }
            set { P_DateModified = value; }
        }
        public int User_ID
        {
            get { return P_User_ID; }
            set { P_User_ID = value; }
        }
        public int TranTypeID { get; set; }
        public int ExamClassId { get; set; }
        public string AcademicYear { get; set; }

        /// <summary>
        /// Zeroes every ID, srno and the amount, and empties AcademicYear. DateModified becomes
        /// now, so a reused object's date stays inside the range SqlDbType.DateTime accepts, which
        /// begins in 1753.
        /// </summary>
        public void ResetFeesHMaster(ClsFeesHeadMaster Adm)
        {
            Adm.FeesHeadMasterID = 0;
            Adm.srno = 0;
            Adm.CourseID = 0;
            Adm.FeesTypeID = 0;
            Adm.FeesHeadTypeID = 0;
            Adm.FeesHeadAmount = 0;
            Adm.User_ID = 0;
            Adm.DateModified = System.DateTime.Now;
            Adm.TranTypeID = 0;
            Adm.ExamClassId = 0;
            Adm.AcademicYear = "";
        }
        public void Insert(ClsFeesHeadMaster D, string N_E)
        {
            try
            {
                string CS = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

                using (SqlConnection SqlCon = new SqlConnection(CS))
                {
                    SqlCommand SqlCom = new SqlCommand();

                    // Only the exact, case-sensitive texts "New" and "Edit" pick a statement. Any
                    // other value leaves CommandText unset.
                    if (N_E == "New")
                    {

                        // Insert
                        SqlCom.CommandText = @"INSERT INTO [tbl_Fees_Head_Master]
                                                ([FeesHeadMasterID], [srno], [CourseID], [FeesTypeID], [FeesHeadTypeID], [FeesHeadAmount], [User_ID], [DateModified], [TranTypeID],[ExamClassId], [AcademicYear])
                                                VALUES (@FeesHeadMasterID, @srno, @CourseID, @FeesTypeID, @FeesHeadTypeID, @FeesHeadAmount, @User_ID, @DateModified , @TranTypeID,@ExamClassId,@AcademicYear)";
                    }

                    else if (N_E == "Edit")
                    {
                        //Update
                        SqlCom.CommandText = @"UPDATE [tbl_Fees_Head_Master]
                                                    SET [CourseID] = @CourseID,[FeesTypeID] = @FeesTypeID,[FeesHeadTypeID] = @FeesHeadTypeID,[FeesHeadAmount] = @FeesHeadAmount,[User_ID] = @User_ID,[DateModified] = @DateModified, [TranTypeID] = @TranTypeID,[ExamClassId] = @ExamClassId,[AcademicYear] = @AcademicYear
                                                    WHERE ([FeesHeadMasterID] = @FeesHeadMasterID AND [srno] = @srno)";
                    }

                    SqlCom.CommandType = CommandType.Text;
                    SqlCom.Connection = SqlCon;
                    // FeesHeadMasterID and srno come from the caller in both cases. The insert
                    // stores them, and the update uses them only to find the row, so an edit
                    // changes neither. For example, editing ID 5 with srno 2 rewrites only the row
                    // holding both 5 and 2.
                    SqlCom.Parameters.Add("@FeesHeadMasterID", SqlDbType.Int).Value = D.FeesHeadMasterID;
                    SqlCom.Parameters.Add("@srno", SqlDbType.Int).Value = D.srno;
                    SqlCom.Parameters.Add("@courseid", SqlDbType.Int).Value = D.CourseID;
                    SqlCom.Parameters.Add("@FeesTypeID", SqlDbType.Int).Value = D.FeesTypeID;
                    SqlCom.Parameters.Add("@FeesHeadTypeID", SqlDbType.Int).Value = D.FeesHeadTypeID;
                    SqlCom.Parameters.Add("@FeesHeadAmount", SqlDbType.Decimal).Value = D.FeesHeadAmount;
                    // Declares the amount as decimal(18,0), which means up to 18 digits with none
                    // after the point.
                    SqlCom.Parameters["@FeesHeadAmount"].Precision = 18;
                    SqlCom.Parameters["@FeesHeadAmount"].Scale = 0;
                    SqlCom.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                    SqlCom.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;
                    SqlCom.Parameters.Add("@TranTypeID", SqlDbType.Int).Value = D.TranTypeID;
                    SqlCom.Parameters.Add("@ExamClassId", SqlDbType.Int).Value = D.ExamClassId;
                    // AcademicYear is sent as at most 9 characters, and longer text is cut to the
                    // first 9.
                    SqlCom.Parameters.Add("@AcademicYear", SqlDbType.VarChar, 9).Value = D.AcademicYear;

                    // The connection is opened only after every parameter is set, so it is held
                    // just for this one statement.
                    SqlCon.Open();
                    SqlCom.ExecuteNonQuery();

                    //Reset

                    ResetFeesHMaster(D);
                }

            }
            catch (SqlException e)
            {
                // Catches SqlException only and returns normally. The reset above has not run, so
                // the object keeps what was entered.
                MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
