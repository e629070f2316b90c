/*
 * Carries one staff salary transaction, with attendance, pay components, deductions and audit
 * fields, and writes it to tbl_Staff_Salary. Insert stores a filled object as a new row.
 * CancelEntry later marks a row by ID by setting its TransactionStatus to 2 instead of deleting
 * it. Both methods open their own connection from the DBX connection string, run a single command
 * and show SQL Server errors in a message box rather than returning them.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Configuration;

namespace CMS
{
    class ClsStaffSalary
    {
        /// <summary>
        /// Insert writes ID as given and CancelEntry looks rows up by it. Nothing here assigns it,
        /// so the caller chooses the value.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// It is sent through a Date parameter, so any time of day is dropped.
        /// </summary>
        public DateTime TranDate { get; set; }
        /// <summary>
        /// It is bound as TinyInt, so only 0 to 255 fit even though the property is an int.
        /// </summary>
        public int TranTypeId { get; set; }
        public int TranTypeNo { get; set; }
        public DateTime SalaryMonth { get; set; }
        public int StaffID { get; set; }
        public decimal MaximumSalary { get; set; }
        /// <summary>
        /// The day counts are decimal, so fractional counts such as 0.5 are kept. AbsentDays is not
        /// derived from the other two here; each is written exactly as set.
        /// </summary>
        public decimal TotalDays { get; set; }
        public decimal PresentDays { get; set; }
        public decimal AbsentDays { get; set; }
        public decimal Deduction { get; set; }
        public decimal AdvanceDeduction { get; set; }
        public decimal SalaryInHand { get; set; }
        public decimal DebitAmount { get; set; }
        public decimal CreditAmount { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// CancelEntry sets this to 2, while Insert writes whatever the caller set.
        /// </summary>
        public int TransactionStatus { get; set; }
        public int CreatedBy { get; set; }
        /// <summary>
        /// CreatedOn and LastModifiedOn use SqlDbType.DateTime, whose range starts well after
        /// DateTime.MinValue. Leaving either at its default makes the command fail with a
        /// SqlTypeException, which the catch in Insert does not handle.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public int LastModifiedBy { get; set; }
        public DateTime LastModifiedOn { get; set; }
        public string SystemName { get; set; }
        public string SystemMacAddress { get; set; }
        /// <summary>
        /// The pay components and their totals (BA_TOTAL, DHLO_TOTAL, D_TOTAL_DEDUCTION and
        /// NETTOTAL) are stored exactly as set. This class computes and checks no sums.
        /// </summary>
        public decimal BASIC_FIXED_PAY { get; set; }
        public decimal AGP { get; set; }
        public decimal BA_TOTAL { get; set; }
        public decimal DA { get; set; }
        public decimal HRA { get; set; }
        public decimal LCA { get; set; }
        public decimal OTHER { get; set; }
        public decimal DHLO_TOTAL { get; set; }
        public decimal D_INCOMETAX { get; set; }
        public decimal D_PT { get; set; }
        public decimal D_PPF { get; set; }
        public decimal D_OTHER { get; set; }
        public decimal D_ADVANCESALARY { get; set; }
        public decimal D_TOTAL_DEDUCTION { get; set; }
        public decimal NETTOTAL { get; set; }

        /// <summary>
        /// Updates by the StaffSalaryID argument alone and ignores this instance's fields. An ID
        /// with no row changes nothing and raises no error, and cancelling twice simply writes 2
        /// again. LastModifiedBy and LastModifiedOn are left untouched.
        /// </summary>
        internal void CancelEntry(int StaffSalaryID)
        {
            try
            {
                string connectionString = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection connection = new SqlConnection(connectionString))
                {


                    using (SqlCommand cmd = new SqlCommand())
                    {
                        

                        cmd.CommandText = @"Update tbl_Staff_Salary set 
                                        [TransactionStatus] = 2 where ID=@ID";


                        cmd.CommandType = CommandType.Text;
                        cmd.Connection = connection;
                        cmd.Parameters.Add("@ID", System.Data.SqlDbType.Int).Value = StaffSalaryID;
                        connection.Open();

                        cmd.ExecuteNonQuery();
                    }

                    connection.Dispose();


                }
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show(sqlEx.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// These two belong to the same row as the fields above. TranIni is bound as NVarChar(10)
        /// and ChangeNotes as VarChar(100).
        /// </summary>
        public string ChangeNotes { get; set; }
        public string TranIni { get; set; }

        /// <summary>
        /// Reads every value from the StSalary argument, not from this instance. Only an N_E equal
        /// to "New" (case-sensitive) builds the INSERT.
        /// </summary>
        public void Insert(ClsStaffSalary StSalary, String N_E)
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
                                // Each listed column has a same-named @ parameter added below, and
                                // SqlClient matches them by name. The Add calls therefore need not
                                // follow column order: D_ADVANCESALARY is last in the SQL but is
                                // added before D_TOTAL_DEDUCTION.
                                cmd.CommandText = @"INSERT INTO [tbl_Staff_Salary]
                                    ([ID],[TranDate],[TranTypeId],[TranTypeNo],[SalaryMonth],[StaffID],[MaximumSalary],[TotalDays],[PresentDays],[AbsentDays],[Deduction],[AdvanceDeduction],[SalaryInHand],[DebitAmount],[CreditAmount],[Remarks],[TransactionStatus],[CreatedBy],[CreatedOn],[LastModifiedBy],[LastModifiedOn],[SystemName],[SystemMacAddress],[ChangeNotes],[TranIni],[BASIC_FIXED_PAY],[AGP],[BA_TOTAL],[DA],[HRA],[LCA],[OTHER],[DHLO_TOTAL],[D_INCOMETAX],[D_PT],[D_PPF],[D_OTHER],[D_TOTAL_DEDUCTION],[NETTOTAL],[D_ADVANCESALARY])
                                    VALUES                                    (@ID,@TranDate,@TranTypeId,@TranTypeNo,@SalaryMonth,@StaffID,@MaximumSalary,@TotalDays,@PresentDays,@AbsentDays,@Deduction,@AdvanceDeduction,@SalaryInHand,@DebitAmount,@CreditAmount,@Remarks,@TransactionStatus,@CreatedBy,@CreatedOn,@LastModifiedBy,@LastModifiedOn,@SystemName,@SystemMacAddress
                                    ,@ChangeNotes,@TranIni,@BASIC_FIXED_PAY,@AGP,@BA_TOTAL,@DA,@HRA,@LCA,@OTHER,@DHLO_TOTAL,@D_INCOMETAX,@D_PT,@D_PPF,@D_OTHER,@D_TOTAL_DEDUCTION,@NETTOTAL,@D_ADVANCESALARY)";
                            }
                            else
                            {
                                cmd.CommandText = @"";
                            }

                            cmd.CommandType = CommandType.Text;
                            cmd.Connection = connection;
                            cmd.Parameters.Add("@ID", System.Data.SqlDbType.Int).Value = StSalary.ID;
                            cmd.Parameters.Add("@TranDate",System.Data.SqlDbType.Date).Value = StSalary.TranDate;
                            cmd.Parameters.Add("@TranTypeId",System.Data.SqlDbType.TinyInt).Value = StSalary.TranTypeId;
                            cmd.Parameters.Add("@TranTypeNo",System.Data.SqlDbType.Int).Value = StSalary.TranTypeNo;
                            cmd.Parameters.Add("@SalaryMonth",System.Data.SqlDbType.Date).Value = StSalary.SalaryMonth;
                            cmd.Parameters.Add("@StaffID",System.Data.SqlDbType.Int).Value = StSalary.StaffID;
                            cmd.Parameters.Add("@MaximumSalary",System.Data.SqlDbType.Decimal).Value = StSalary.MaximumSalary;
                            cmd.Parameters.Add("@TotalDays",System.Data.SqlDbType.Decimal).Value = StSalary.TotalDays;
                            cmd.Parameters.Add("@PresentDays",System.Data.SqlDbType.Decimal).Value = StSalary.PresentDays;
                            cmd.Parameters.Add("@AbsentDays",System.Data.SqlDbType.Decimal).Value = StSalary.AbsentDays;
                            cmd.Parameters.Add("@Deduction",System.Data.SqlDbType.Decimal).Value = StSalary.Deduction;
                            cmd.Parameters.Add("@AdvanceDeduction",System.Data.SqlDbType.Decimal).Value = StSalary.AdvanceDeduction;
                            cmd.Parameters.Add("@SalaryInHand",System.Data.SqlDbType.Decimal).Value = StSalary.SalaryInHand;
                            cmd.Parameters.Add("@DebitAmount",System.Data.SqlDbType.Decimal).Value = StSalary.DebitAmount;
                            cmd.Parameters.Add("@CreditAmount",System.Data.SqlDbType.Decimal).Value = StSalary.CreditAmount;
                            // Remarks and TranIni are NVarChar and keep any Unicode text.
                            // SystemName, SystemMacAddress and ChangeNotes are VarChar, where
                            // characters outside the server's code page may not survive.
                            cmd.Parameters.Add("@Remarks",System.Data.SqlDbType.NVarChar,500).Value = StSalary.Remarks;
                            cmd.Parameters.Add("@TranIni",System.Data.SqlDbType.NVarChar,10).Value = StSalary.TranIni;
                            cmd.Parameters.Add("@TransactionStatus",System.Data.SqlDbType.Int).Value = StSalary.TransactionStatus;
                            cmd.Parameters.Add("@CreatedBy",System.Data.SqlDbType.Int).Value = StSalary.CreatedBy;
                            cmd.Parameters.Add("@CreatedOn",System.Data.SqlDbType.DateTime).Value = StSalary.CreatedOn;
                            cmd.Parameters.Add("@LastModifiedBy",System.Data.SqlDbType.Int).Value = StSalary.LastModifiedBy;
                            cmd.Parameters.Add("@LastModifiedOn",System.Data.SqlDbType.DateTime).Value = StSalary.LastModifiedOn;
                            // A null string property is sent as an unsupplied parameter. SQL
                            // Server then rejects the whole insert, and the error appears in the
                            // message box.
                            cmd.Parameters.Add("@SystemName",System.Data.SqlDbType.VarChar,100).Value = StSalary.SystemName;
                            cmd.Parameters.Add("@SystemMacAddress",System.Data.SqlDbType.VarChar,100).Value = StSalary.SystemMacAddress;
                            cmd.Parameters.Add("@ChangeNotes",System.Data.SqlDbType.VarChar,100).Value = StSalary.ChangeNotes;
                            cmd.Parameters.Add("@BASIC_FIXED_PAY",System.Data.SqlDbType.Decimal).Value = StSalary.BASIC_FIXED_PAY;
                            cmd.Parameters.Add("@AGP",System.Data.SqlDbType.Decimal).Value = StSalary.AGP;
                            cmd.Parameters.Add("@BA_TOTAL",System.Data.SqlDbType.Decimal).Value = StSalary.BA_TOTAL;
                            cmd.Parameters.Add("@DA",System.Data.SqlDbType.Decimal).Value = StSalary.DA;
                            cmd.Parameters.Add("@HRA",System.Data.SqlDbType.Decimal).Value = StSalary.HRA;
                            cmd.Parameters.Add("@LCA",System.Data.SqlDbType.Decimal).Value = StSalary.LCA;
                            cmd.Parameters.Add("@OTHER",System.Data.SqlDbType.Decimal).Value = StSalary.OTHER;
                            cmd.Parameters.Add("@DHLO_TOTAL",System.Data.SqlDbType.Decimal).Value = StSalary.DHLO_TOTAL;
                            cmd.Parameters.Add("@D_INCOMETAX",System.Data.SqlDbType.Decimal).Value = StSalary.D_INCOMETAX;
                            cmd.Parameters.Add("@D_PT",System.Data.SqlDbType.Decimal).Value = StSalary.D_PT;
                            cmd.Parameters.Add("@D_PPF",System.Data.SqlDbType.Decimal).Value = StSalary.D_PPF;
                            cmd.Parameters.Add("@D_OTHER",System.Data.SqlDbType.Decimal).Value = StSalary.D_OTHER;
                            cmd.Parameters.Add("@D_ADVANCESALARY",System.Data.SqlDbType.Decimal).Value = StSalary.D_ADVANCESALARY;
                            cmd.Parameters.Add("@D_TOTAL_DEDUCTION",System.Data.SqlDbType.Decimal).Value = StSalary.D_TOTAL_DEDUCTION;
                            cmd.Parameters.Add("@NETTOTAL",System.Data.SqlDbType.Decimal).Value = StSalary.NETTOTAL;


                            // The connection opens only after every parameter is bound. The single
                            // ExecuteNonQuery either inserts the whole row or fails as one
                            // statement.
                            connection.Open();

                            cmd.ExecuteNonQuery();
                        }

                        connection.Dispose();

                    
                }
            }
            catch (SqlException sqlEx)
            {
                // Only SqlException is shown here. A SqlTypeException from the DateTime
                // parameters, or a missing DBX connection string, reaches the caller.
                MessageBox.Show(sqlEx.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
