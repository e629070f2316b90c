/*
 * Stores accounting vouchers in tbl_Acc_Voucher and changes a voucher's status. Insert writes the
 * whole object as a new row for mode "New", or overwrites the row with the same ID for any other
 * mode, then clears part of the object through ResetVoucher. VoucherStatusChange rewrites only the
 * Status column of one row. Each call opens its own connection from the DBX connection string and
 * disposes it before returning. Database errors are shown in a message box and not rethrown to the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace CMS
{
    class ClsAccountsVoucher
    {
        public int ID { get; set; }
        public DateTime VoucherDate { get; set; }
        public int AccountID { get; set; }
        public string PaidFor { get; set; }
        public int Amount { get; set; }
        public int User_ID { get; set; }
        public DateTime DateModified { get; set; }
        public int Status { get; set; }
        public string PaymentMode { get; set; }
        public string Remarks { get; set; }
        public string PaymentDetails { get; set; }
        public string AmountInWords { get; set; }
        public int SectionID { get; set; }
        public int AccountHeadID { get; set; }
        /// <summary>
        /// DrAmount, CrAmount and PaymentModeID start at 0, so a voucher saved without setting them
        /// stores 0 in those columns.
        /// </summary>
        public int DrAmount { get; set; } = 0;
       public int CrAmount { get; set; } = 0;
        public int VoucherTypeID { get; set; }
        public int VoucherTypeNo { get; set; }
        public int PaymentModeID { get; set; } = 0;
        public int VoucherStatusId { get; set; }
        public string VoucherStatusRemark { get; set; }

        /// <summary>
        /// Clears ID, AccountID, PaidFor, Amount and SectionID and stamps DateModified with the
        /// local time. Dates, payment mode, remarks, account head, debit and credit amounts,
        /// voucher type and status fields keep their values for the next entry.
        /// </summary>
        public void ResetVoucher(ClsAccountsVoucher voucher)
        {
            voucher.ID = 0;
            
            voucher.AccountID = 0;
            voucher.PaidFor = "";
            voucher.Amount = 0;
            voucher.DateModified = DateTime.Now;
            voucher.SectionID = 0;

        }

        public void Insert(ClsAccountsVoucher D, string N_E)
        {
            try
            {

                // ConnectionStrings["DBX"] must exist in the application configuration; if it is
                // missing, the resulting NullReferenceException is not a SqlException and leaves
                // Insert uncaught.
                string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection Conn = new SqlConnection(strConn))
                {
                    using (SqlCommand Cmd = new SqlCommand())
                    {
                        if (N_E == "New")
                        {
                            // DateModified is filled from the server's CURRENT_TIMESTAMP, not from
                            // the object, so the stored time is the database server's clock at the
                            // moment of the insert.
                            Cmd.CommandText = @"INSERT INTO [tbl_Acc_Voucher] ([ID], [VoucherDate], [AccountID], [PaidFor], [Amount], [User_Id], [DateModified], [Status], [PaymentMode], [Remarks], [PaymentDetails], [AmountInWords],[SectionID],[AccountHeadID],[DrAmount],[CrAmount],[VoucherTypeID],[VoucherTypeNo],[PaymentModeID],[VoucherStatusId],[VoucherStatusRemark])
	                                        SELECT @ID, @VoucherDate, @AccountID, @PaidFor, @Amount, @User_Id,CURRENT_TIMESTAMP, @Status, @PaymentMode, @Remarks, @PaymentDetails, @AmountInWords, @SectionID , @AccountHeadID,@DrAmount,@CrAmount,@VoucherTypeID,@VoucherTypeNo,@PaymentModeID,@VoucherStatusId,@VoucherStatusRemark;";
                        }
                        else
                        {
                            // Sets the same columns as the insert except VoucherStatusId and
                            // VoucherStatusRemark, which are written only when the row is first
                            // inserted.
                            Cmd.CommandText = @"UPDATE [tbl_Acc_Voucher]
	                                        SET    [VoucherDate] = @VoucherDate, [AccountID] = @AccountID, [PaidFor] = @PaidFor, [Amount] = @Amount, [User_Id] = @User_Id, [DateModified] = CURRENT_TIMESTAMP, [Status] = @Status, [PaymentMode] = @PaymentMode, [Remarks] = @Remarks, [PaymentDetails] = @PaymentDetails, [AmountInWords] = @AmountInWords , [SectionID]= @SectionID , 
                                            [AccountHeadID]= @AccountHeadID , [DrAmount]= @DrAmount ,  [CrAmount]= @CrAmount ,[VoucherTypeID] = @VoucherTypeID , [VoucherTypeNo] = @VoucherTypeNo , [PaymentModeID] =@PaymentModeID 
	                                        WHERE  [ID] = @ID";
                        }

                        Cmd.CommandType = CommandType.Text;
                        Cmd.Connection = Conn;
                        Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = D.ID;
                        // SqlDbType.Date sends only the calendar date, so a VoucherDate of 14:30
                        // on some day is stored as that day with no time.
                        Cmd.Parameters.Add("@VoucherDate", SqlDbType.Date).Value = D.VoucherDate;
                        Cmd.Parameters.Add("@AccountID", SqlDbType.Int).Value = D.AccountID;
                        Cmd.Parameters.Add("@PaidFor", SqlDbType.VarChar, 150).Value = D.PaidFor;
                        Cmd.Parameters.Add("@Amount", SqlDbType.Int).Value = D.Amount;
                        Cmd.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                        Cmd.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;
                        Cmd.Parameters.Add("@Status", SqlDbType.Int).Value = D.Status;
                        Cmd.Parameters.Add("@PaymentMode", SqlDbType.VarChar, 50).Value = D.PaymentMode;
                        Cmd.Parameters.Add("@Remarks", SqlDbType.VarChar, 150).Value = D.Remarks;
                        Cmd.Parameters.Add("@PaymentDetails", SqlDbType.VarChar, 150).Value = D.PaymentDetails;
                        Cmd.Parameters.Add("@AmountInWords", SqlDbType.VarChar,150).Value = D.AmountInWords;
                        Cmd.Parameters.Add("@SectionID", SqlDbType.Int).Value = D.SectionID;
                        Cmd.Parameters.Add("@AccountHeadID", SqlDbType.Int).Value = D.AccountHeadID;
                        Cmd.Parameters.Add("@DrAmount", SqlDbType.Int).Value = D.DrAmount;
                        Cmd.Parameters.Add("@CrAmount", SqlDbType.Int).Value = D.CrAmount;
                        Cmd.Parameters.Add("@VoucherTypeID", SqlDbType.Int).Value = D.VoucherTypeID;
                        Cmd.Parameters.Add("@VoucherTypeNo", SqlDbType.Int).Value = D.VoucherTypeNo;
                        Cmd.Parameters.Add("@PaymentModeID", SqlDbType.Int).Value = D.PaymentModeID;
                        Cmd.Parameters.Add("@VoucherStatusId", SqlDbType.Int).Value = D.VoucherStatusId;
                        Cmd.Parameters.Add("@VoucherStatusRemark", SqlDbType.NVarChar, 50).Value = D.VoucherStatusRemark;

                        Conn.Open();
                        Cmd.ExecuteNonQuery();
                    }
                    Conn.Dispose();
                    // Runs only after ExecuteNonQuery returns; a SqlException skips it and the
                    // object keeps what was entered. An update whose ID matches no row changes
                    // nothing, raises no error and still resets.
                    ResetVoucher(D);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets the Status column (not VoucherStatusId) of the voucher with the given ID to
        /// VoucherStatus. An ID with no row changes nothing; any exception, including a missing DBX
        /// entry, is caught and its message shown.
        /// </summary>
        public void VoucherStatusChange(int ID, int VoucherStatus)
        {
            try
            {
                string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection Conn = new SqlConnection(strConn))
                {
                    using (SqlCommand command = new SqlCommand("update tbl_Acc_Voucher set Status=@Status where ID=@ID", Conn))
                    {
                        command.Parameters.Add("@Status", SqlDbType.Int).Value = VoucherStatus;
                        command.Parameters.Add("@ID", SqlDbType.Int).Value = ID;
                        Conn.Open();
                        command.ExecuteNonQuery();
                        Conn.Close();
                    }
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }

        }
        
    }
}
