/*
 * Saves one bus owner record to tbl_BusOwner in the database named by the DBX connection string. A
 * form fills the properties and then calls Insert. Passing "New" adds a row, and any other text
 * updates the row with the same OwnerID. After a successful save, ResetBusOwner blanks the object
 * for the next entry. A SqlException is shown in a message box and leaves the object's values in
 * place.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
namespace CMS
{
    class ClsBusOwner
    {

        public int OwnerID { get; set; }
        public string OwnerType { get; set; }
        public string OwnerName { get; set; } 
        public string OwnerContact { get; set; }
        public int User_ID { get; set; }
        public DateTime DateModified { get; set; }


        /// <summary>
        /// Blanks the object passed in, not necessarily this instance. DateModified becomes the
        /// current time rather than the default DateTime, whose year 1 lies outside the range
        /// SqlDbType.DateTime accepts, which starts in 1753.
        /// </summary>
        public void ResetBusOwner(ClsBusOwner owner)
        {
            owner.OwnerID = 0;
            owner.OwnerType = "";
            owner.OwnerName = "";
            owner.OwnerContact = "";
            owner.User_ID = 0;
            owner.DateModified = DateTime.Now;
        }
        public void Insert(ClsBusOwner D, string N_E)
        {
            try
            {
                string CS = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

                using (SqlConnection SqlCon = new SqlConnection(CS))
                    {
                        using (SqlCommand SqlCom = new SqlCommand())
                        {

                            // Only the exact, case-sensitive text "New" inserts, so "new", "Edit"
                            // or null all update. An update whose OwnerID matches no row changes
                            // nothing and raises no error.
                            if (N_E == "New")
                            {


                                SqlCom.CommandText = @"INSERT INTO  [tbl_BusOwner]
                                            ([OwnerID],[BusOwnerTypeID],[OwnerName],[OwnerContact],[User_ID],[DateModified])
                                            VALUES(@OwnerID,@BusOwnerTypeID,@OwnerName,@OwnerContact,@User_ID,@DateModified)";
                            }
                            else
                            {
                                SqlCom.CommandText = @"UPDATE [tbl_BusOwner]
                                                SET BusOwnerTypeID = @BusOwnerTypeID,[OwnerName] = @OwnerName,[OwnerContact] = @OwnerContact,[User_ID] = @User_ID,[DateModified] = @DateModified
                                                WHERE [OwnerID] = @OwnerID";
                            }

                            SqlCom.CommandType = CommandType.Text;
                            SqlCom.Connection = SqlCon;
                            // OwnerID always comes from the object. The insert stores it as given,
                            // and the update uses it only in WHERE, so an edit never changes the
                            // key.
                            SqlCom.Parameters.Add("@OwnerID", SqlDbType.Int).Value = D.OwnerID;
                            // OwnerType is written to the BusOwnerTypeID column. With Size 10, a
                            // longer value is cut to its first 10 characters before sending.
                            SqlCom.Parameters.Add("@BusOwnerTypeID", SqlDbType.VarChar, 10).Value = D.OwnerType;
                            SqlCom.Parameters.Add("@OwnerName", SqlDbType.VarChar, 50).Value = D.OwnerName;
                            SqlCom.Parameters.Add("@OwnerContact", SqlDbType.VarChar, 50).Value = D.OwnerContact;
                            SqlCom.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                            SqlCom.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;

                            SqlCon.Open();
                            SqlCom.ExecuteNonQuery();
                        }
                        SqlCon.Dispose();
                        // Reached only when ExecuteNonQuery finished without an exception.
                        ResetBusOwner(D);
                    }
                

            }
            catch (SqlException e)
            {
                // Only SqlException is caught. Anything else reaches the caller, such as the
                // NullReferenceException raised when no DBX connection string is configured.
                MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
