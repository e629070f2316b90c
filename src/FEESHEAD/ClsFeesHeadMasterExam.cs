/*
 * Saves an edited fee head amount. Insert, given 'Edit', updates the tbl_Fees_Head_Master row
 * identified by FeesHeadMasterID and srno with the new amount, user and time. It opens its own
 * connection from the DBX connection string for each call.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.FEESHEAD
{
    /// <summary>
    /// One row of tbl_Fees_Head_Master seen only by its amount: "Edit" rewrites the amount, the
    /// user and the date and leaves the head's course, type and year as they are.
    /// </summary>
    class ClsFeesHeadMasterExam
    {
        /// <summary>
        /// FeesHeadMasterID and srno select the row; the other three properties are the values
        /// written.
        /// </summary>
        public int FeesHeadMasterID { get; set; }
        public int srno { get; set; }
        public decimal FeesHeadAmount { get; set; }
        public int User_ID { get; set; }
        public DateTime DateModified { get; set; }

        public void Insert(ClsFeesHeadMasterExam D, string N_E)
        {
            try
            {
                string CS = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

                using (SqlConnection SqlCon = new SqlConnection(CS))
                using (SqlCommand SqlCom = new SqlCommand())
                {
                    // Only 'Edit' sets a command text, and Frm_Fees_Head's Save always passes
                    // 'Edit'.
                    if (N_E == "Edit")
                    {
                        // Both keys are needed: one FeesHeadMasterID covers a whole structure, and
                        // srno (1, 2, … as CreateHeads numbers them) picks the head within it.
                        SqlCom.CommandText = @"UPDATE [tbl_Fees_Head_Master]
                                                SET [FeesHeadAmount] = @FeesHeadAmount,[User_ID] = @User_ID,[DateModified] = @DateModified
                                                WHERE ([FeesHeadMasterID] = @FeesHeadMasterID AND [srno] = @srno)";
                    }
                    SqlCom.CommandType = CommandType.Text;
                    SqlCom.Connection = SqlCon;
                    SqlCom.Parameters.Add("@FeesHeadMasterID", SqlDbType.Int).Value = D.FeesHeadMasterID;
                    SqlCom.Parameters.Add("@srno", SqlDbType.Int).Value = D.srno;
                    SqlCom.Parameters.Add("@FeesHeadAmount", SqlDbType.Decimal).Value = D.FeesHeadAmount;
                    SqlCom.Parameters["@FeesHeadAmount"].Precision = 18;
                    SqlCom.Parameters["@FeesHeadAmount"].Scale = 2;
                    SqlCom.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                    SqlCom.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;

                    SqlCon.Open();
                    SqlCom.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                // SQL errors are shown here and not rethrown, so the method returns normally
                // either way.
                MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
