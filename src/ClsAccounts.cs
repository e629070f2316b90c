/*
 * Saves one account row (name, address, contact number, email) to tbl_Acc_Account. Insert takes a
 * filled object and a mode string and runs an INSERT for "New" or an UPDATE keyed by ID for
 * anything else, on a fresh connection from the DBX connection string. It then clears the object
 * through ResetAccount. A SqlException is only shown in a message box, and the object keeps what
 * was entered.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace CMS
{
    class ClsAccounts
    {
        public int ID { get; set; }        
        public string FullName { get; set; }
        public string Address { get; set; }
        public string ContactNumber { get; set; }
        public string EmailID { get; set; }
        public int User_ID { get; set; }
        public DateTime DateModified { get; set; }

        /// <summary>
        /// Empties the text fields and ID of the passed object and stamps DateModified with the
        /// local time. User_ID is left as is, so it carries into the next save from the same
        /// object.
        /// </summary>
        public void ResetAccount(ClsAccounts account)
        {
            account.ID = 0;
            
            account.FullName = "";
            account.Address = "";
            account.ContactNumber = "";
            account.EmailID = "";
            account.DateModified = DateTime.Now;
        }

        public void Insert(ClsAccounts D, string N_E)
        {
            try
            {
                string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection Conn = new SqlConnection(strConn))
                {
                    using (SqlCommand Cmd = new SqlCommand())
                    {
                        if (N_E == "New")
                        {
                            // Written as INSERT ... SELECT with no FROM, which adds exactly one
                            // row. The ID value comes from D.ID, so the caller supplies a fresh
                            // one.
                            Cmd.CommandText = @"INSERT INTO [tbl_Acc_Account] ([ID], [FullName], [Address], [ContactNumber], [EmailID], [User_ID], [DateModified])
	                                        SELECT @ID, @FullName, @Address, @ContactNumber, @EmailID, @User_ID, @DateModified";
                        }
                        else
                        {
                            Cmd.CommandText = @"	UPDATE [tbl_Acc_Account]
	                                            SET    [FullName] = @FullName, [Address] = @Address, [ContactNumber] = @ContactNumber, [EmailID] = @EmailID, [User_ID] = @User_ID, [DateModified] = @DateModified
	                                            WHERE  [ID] = @ID";
                        }

                        Cmd.CommandType = CommandType.Text;
                        Cmd.Connection = Conn;
                        
                        Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = D.ID;                        
                        Cmd.Parameters.Add("@FullName", SqlDbType.VarChar, 150).Value = D.FullName;
                        Cmd.Parameters.Add("@Address", SqlDbType.VarChar, 150).Value = D.Address;
                        Cmd.Parameters.Add("@ContactNumber", SqlDbType.VarChar, 50).Value = D.ContactNumber;
                        Cmd.Parameters.Add("@EmailID", SqlDbType.VarChar, 50).Value = D.EmailID;
                        Cmd.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                        Cmd.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;

                        Conn.Open();
                        // An UPDATE whose ID matches no row changes nothing and raises no error,
                        // and ResetAccount still runs afterwards, exactly as after a real change.
                        Cmd.ExecuteNonQuery();
                    }
                    Conn.Dispose();
                    ResetAccount(D);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
