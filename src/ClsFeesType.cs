/*
 * Records fee types in tbl_Fees_Type as a short code with a description, the editing user and a
 * modification time. The caller fills the object and calls Insert with "New" to add a row, or with
 * anything else to update the row whose feestypeid equals FeestypeId. Each call opens its own
 * connection from the DBX connection string. ResetFeesType empties the object once the statement
 * has succeeded. A SqlException is shown in a message box and the values are kept.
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
    class ClsFeesType
    {
        private int P_FeestypeId;
        private string P_FeesType;
        private string P_Description;
        private int P_User_ID;
        private System.DateTime P_DateModified;

        public int FeestypeId
        {
            get { return P_FeestypeId; }
            set { P_FeestypeId = value; }
        }

        public string FeesType
        {
            get { return P_FeesType; }
            set { P_FeesType = value; }
        }

        public string Description
        {
            get { return P_Description; }
            set { P_Description = value; }
        }

        public int User_ID
        {
            get { return P_User_ID; }
            set { P_User_ID = value; }
        }

        public System.DateTime DateModified
        {
            get { return P_DateModified; }
            set { P_DateModified = value; }
        }

        /// <summary>
        /// Sets the ID to 0 and both texts to empty. DateModified is set to now rather than the
        /// default year-1 value, which SqlDbType.DateTime cannot hold.
        /// </summary>
        public void ResetFeesType(ClsFeesType FeesType)
        {
            FeesType.FeestypeId = 0;
            FeesType.FeesType = "";
            FeesType.Description = "";
            FeesType.User_ID = 0;
            FeesType.DateModified = System.DateTime.Now;
        }
        public void Insert(ClsFeesType D, string N_E)
        {
            try
            {
                string CS = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

                using (SqlConnection SqlCon = new SqlConnection(CS))
                {
                    using (SqlCommand SqlCom = new SqlCommand())
                    {

                        // The comparison is exact and case-sensitive, so "NEW" or null lead to the
                        // update.
                        if (N_E == "New")
                        {


                            SqlCom.CommandText = @"INSERT INTO [tbl_Fees_Type]
                                                ([FeesTypeid],[feestype],[description],[User_ID],[DateModified])
                                                VALUES(@FeesTypeID,@FeesType,@DESCRIPTION,@User_ID,@DateModified)";
                        }
                        else
                        {
                            // The update rewrites every column except feestypeid, which only
                            // selects the row. If no row matches, zero rows change and no error is
                            // raised.
                            SqlCom.CommandText = @"UPDATE [tbl_Fees_Type]
                                                SET [FeesType] = @FeesType
                                                ,[description]=@DESCRIPTION
                                                ,[User_ID] = @User_ID
                                                ,[DateModified] = @DateModified
                                                WHERE feestypeid = @FeesTypeid";
                        }

                        SqlCom.CommandType = CommandType.Text;
                        SqlCom.Connection = SqlCon;
                        SqlCom.Parameters.Add("@FeestypeId", SqlDbType.Int).Value = D.FeestypeId;
                        // The fee type code holds at most 4 characters. "TUIT" fits, while
                        // "TUITION" would be sent as "TUIT".
                        SqlCom.Parameters.Add("@FeesType", SqlDbType.VarChar, 4).Value = D.FeesType;
                        // Description is cut to 50 characters if longer.
                        SqlCom.Parameters.Add("@Description", SqlDbType.VarChar, 50).Value = D.Description;
                        SqlCom.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                        SqlCom.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;

                        SqlCon.Open();
                        SqlCom.ExecuteNonQuery();
                    }
                    // Runs only after a successful ExecuteNonQuery, once the command has been
                    // disposed by the inner using.
                    ResetFeesType(D);
                }


            }
            catch (SqlException e)
            {
                // Catches only SqlException and returns normally. The object still holds the
                // entered values because the reset was skipped.
                MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
