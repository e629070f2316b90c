/*
 * Keeps fee head types in tbl_FeesHeadType, each with an ID, a name and an FType text, plus the
 * editing user and a modification time. Insert adds a row when given "New" and otherwise updates
 * the row whose FeesHeadTypeID matches. Values flow from the object into SQL parameters, and the
 * connection comes from the DBX connection string. ResetFeesHeadType clears the object after a
 * successful save. A SqlException is shown in a message box.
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
    class ClsFeesHeadType
    {
        private int P_FeesHeadTypeID;
        private string P_FeesHeadName;
        private int P_User_ID;
        private System.DateTime P_DateModified;

        public int FeesHeadTypeID
        {
            get { return P_FeesHeadTypeID; }
            set { P_FeesHeadTypeID = value; }
        }

        public string FeesHeadName
        {
            get { return P_FeesHeadName; }
            set { P_FeesHeadName = value; }
        }

        public string FType { get; set; }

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
        /// Covers FType as well as the backed properties. DateModified is set to the current time
        /// so the object can be saved again without falling outside the SQL datetime range.
        /// </summary>
        public void ResetFeesHeadType(ClsFeesHeadType Obj)
        {
            Obj.FeesHeadTypeID = 0;
            Obj.FeesHeadName = "";
            Obj.User_ID = 0;
            Obj.DateModified = System.DateTime.Now;
            Obj.FType = "";
        }
        public void Insert(ClsFeesHeadType D, string N_E)
        {
            try
            {
                string CS = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

                using (SqlConnection SqlCon = new SqlConnection(CS))
                    {
                        using (SqlCommand SqlCom = new SqlCommand())
                        {

                            // Only "New", spelled exactly, inserts. Anything else, including null,
                            // runs the update, which changes nothing when no row has the given
                            // FeesHeadTypeID.
                            if (N_E == "New")
                            {


                                SqlCom.CommandText = @"INSERT INTO [tbl_FeesHeadType]
                                                ([FeesHeadTypeID],[FeesHeadName],[User_ID],[DateModified],[FType])
                                                VALUES(@FeesHeadTypeID,@FeesHeadName,@User_ID,@DateModified,@FType)";
                            }
                            else
                            {
                                SqlCom.CommandText = @"UPDATE [tbl_FeesHeadType]
                                                SET [FeesHeadName] = @FeesHeadName,[User_ID] = @User_ID,[DateModified] = @DateModified,[FType] = @FType WHERE FeesHeadTypeID = @FeesHeadTypeID";
                            }

                            SqlCom.CommandType = CommandType.Text;
                            SqlCom.Connection = SqlCon;
                            // The same parameters serve both statements. In the update,
                            // FeesHeadTypeID only selects the row, so the ID itself is never
                            // changed by an edit.
                            SqlCom.Parameters.Add("@FeesHeadTypeID", SqlDbType.Int).Value = D.FeesHeadTypeID;
                            SqlCom.Parameters.Add("@FeesHeadName", SqlDbType.VarChar, 50).Value = D.FeesHeadName;
                            // FType is sent with Size 10 and FeesHeadName with Size 50. Longer
                            // texts are cut to those lengths.
                            SqlCom.Parameters.Add("@FType", SqlDbType.VarChar, 10).Value = D.FType;
                            SqlCom.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                            SqlCom.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;

                            SqlCon.Open();
                            SqlCom.ExecuteNonQuery();
                        }
                        // Reached only after the statement ran without throwing. On a SqlException
                        // the object keeps its values.
                        ResetFeesHeadType(D);
                    }


                }
                catch (SqlException e)
                {
                    // Only SqlException is handled here, and the method then returns as if nothing
                    // were saved.
                    MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

    }
}
