/*
 * Stores a category, made of a short code and a description, in tbl_category. Insert adds a row
 * when given "New" and otherwise updates the row whose categoryid equals CategoryID. Each call
 * opens its own connection from the DBX connection string and closes it through using. After a
 * successful save, ResetCategory empties the object. A SqlException is reported in a message box
 * and keeps the entered values.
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
    class ClsCategory
    {

        public int CategoryID { get; set; }
        public string CategoryCode { get; set; }
        public string Description { get; set; }
        private int P_User_ID;
        private DateTime P_DateModified;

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
        /// Sets CategoryID to 0 and both texts to empty, which is the state a fresh entry starts
        /// from. DateModified is set to now so a reused object stays within the SQL datetime range.
        /// </summary>
        public void ResetCategory(ClsCategory Obj)
        {
            Obj.CategoryID = 0;
            Obj.CategoryCode = "";
            Obj.Description = "";
            Obj.User_ID = 0;
            Obj.DateModified = DateTime.Now;
        }
        public void Insert(ClsCategory D, string N_E)
        {
            try
            {
                string CS = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

                using (SqlConnection SqlCon = new SqlConnection(CS))
                {
                    using (SqlCommand SqlCom = new SqlCommand())
                    {

                        // Any text other than the exact "New" selects the update. An update that
                        // finds no matching categoryid affects zero rows and still resets the
                        // object.
                        if (N_E == "New")
                        {


                            SqlCom.CommandText = @"INSERT INTO  [tbl_category]
                                                ([categoryid],[categorycode],[description],[User_ID],[DateModified])
                                                VALUES(@categoryid,@categorycode,@description,@User_ID,@DateModified)";
                        }
                        else
                        {
                            SqlCom.CommandText = @"UPDATE [tbl_category]
                                                SET [categorycode] = @categorycode,[description] = @description,[User_ID] = @User_ID,[DateModified] = @DateModified WHERE [categoryid] = @categoryid";
                        }

                        SqlCom.CommandType = CommandType.Text;
                        SqlCom.Connection = SqlCon;
                        SqlCom.Parameters.Add("@CategoryID", SqlDbType.Int).Value = D.CategoryID;
                        // Parameter sizes bound the texts: CategoryCode to 10 characters and
                        // Description to 50. Longer input is cut to that length before it reaches
                        // the server.
                        SqlCom.Parameters.Add("@CategoryCode", SqlDbType.VarChar, 10).Value = D.CategoryCode;
                        SqlCom.Parameters.Add("@Description", SqlDbType.VarChar, 50).Value = D.Description;
                        SqlCom.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                        SqlCom.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;

                        SqlCon.Open();
                        SqlCom.ExecuteNonQuery();
                    }
                    // Runs only after the statement completed. By then the inner using has already
                    // disposed the command.
                    ResetCategory(D);
                }


            }
            catch (SqlException e)
            {
                // Shows the server's message and returns normally. The reset above was skipped, so
                // the form's values remain for another attempt.
                MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
