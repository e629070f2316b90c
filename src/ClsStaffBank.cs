/*
 * Holds one bank record and writes it to tbl_Bank, either inserting a new row or renaming an
 * existing row by BankID.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Configuration;

namespace CMS
{
    class ClsStaffBank
    {
        public int BankID { get; set; }
        
        public string BankName { get; set; }

       
        /// <summary>
        /// Values come from the D argument, not from the instance the method is called on. N_E must
        /// be exactly "New" (case-sensitive) to insert. Any other value updates the row whose
        /// BankID matches, and an update that matches no row changes nothing and raises no error.
        /// </summary>
        public void Insert(ClsStaffBank D, String N_E)
        {
            try
            {
                string connectionString = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    

                        using (SqlCommand cmd = new SqlCommand())
                        {
                            if (N_E == "New")
                            {
                                cmd.CommandText = @"INSERT INTO [tbl_Bank]
                                                ([BankID],[BankName])
                                                VALUES
                                                (@BankID ,@BankName )";
                            }
                            else
                            {
                                cmd.CommandText = @"UPDATE [tbl_Bank]
                                                SET [BankName] = @BankName
                                                WHERE [BankID] = @BankID";
                            }

                            cmd.CommandType = CommandType.Text;
                            cmd.Connection = connection;
                            cmd.Parameters.Add("@BankID", System.Data.SqlDbType.Int).Value = D.BankID;

                            cmd.Parameters.Add("@BankName", System.Data.SqlDbType.VarChar,100).Value = D.BankName;

                            connection.Open();

                            cmd.ExecuteNonQuery();
                        }

                        connection.Dispose();

                    
                }
            }
            catch (SqlException sqlEx)
            {
                // Only errors raised through SqlClient are shown here. A missing DBX connection
                // string throws a NullReferenceException that reaches the caller.
                MessageBox.Show(sqlEx.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
