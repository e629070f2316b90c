/*
 * Builds, without running it, the T-SQL that inserts or updates one fees transaction row of
 * tbl_TransactionMaster, with every value written into the text as a literal. The caller fills the
 * properties, passes the object and a mode to InsertTransactionMaster, and adds the returned
 * statement to a batch with its detail rows. Three helpers format ints, strings and timestamps
 * with the invariant culture, so the text comes out the same whatever the machine's regional
 * settings.
 */
using System;
using System.Globalization;

namespace CMS
{
    /// <summary>
    /// A fees transaction (receipt) of tbl_TransactionMaster. The form saves it in one batch with
    /// its detail rows, so InsertTransactionMaster gives the statement instead of running it.
    /// </summary>
    class ClsTransaction_Master
    {
        public int TransactionID { get; set; }
        public int TranTypeID { get; set; }
        public int TranTypeNo { get; set; }
        public int StudentID { get; set; }
        public DateTime Trandate { get; set; }
        public decimal TotalDebit { get; set; }
        public decimal TotalCredit { get; set; }
        public int AdmissionID { get; set; }
        public string PaymentMode { get; set; }
        public int PaymentModeID { get; set; }
        public string PaymentDetails { get; set; }
        public int TransactionStatus { get; set; }
        public string AcademicYear { get; set; }
        public string TranIni { get; set; }
        public int ExClassId { get; set; }
        public int SubjectsQuantity { get; set; }
        public int User_ID { get; set; }
        public DateTime DateModified { get; set; }
        public int CourseId { get; set; }
        public string OldBalanceFees { get; set; }
        public string Remarks { get; set; }
        public string ExamMonth { get; set; }
        public int ExamMonthID { get; set; }
        public string SystemName { get; set; }
        public string SystemMacAddress { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int LastModifiedBy { get; set; }
        public DateTime LastModifiedOn { get; set; }
        public int SectionID { get; set; }

        /// <summary>
        /// The T-SQL, with the values written in, that inserts the transaction ("New") or updates
        /// the row of TransactionID (any other N_E, leaving CreatedBy/CreatedOn as they were). It
        /// ends with ';' so that more statements can follow it in the batch.
        /// </summary>
        public string InsertTransactionMaster(ClsTransaction_Master D, string N_E)
        {
            // The column list and the values array below are matched by position, so value i goes
            // to column i. Both must keep the same order and length, 29 each. CreatedBy and
            // CreatedOn stay last because the update skips the final two entries.
            string[] columns = { "TranTypeID", "TranTypeNo", "studentID", "trandate", "TotalDebit", "TotalCredit", "AdmissionID", "PaymentMode",
                "PaymentModeID", "PaymentDetails", "TransactionStatus", "AcademicYear", "TranIni", "ExClassId", "SubjectsQuantity", "User_ID",
                "DateModified", "CourseId", "OldBalanceFees", "Remarks", "ExamMonth", "ExamMonthID", "SystemName", "SystemMacAddress",
                "LastModifiedBy", "LastModifiedOn", "SectionID", "CreatedBy", "CreatedOn" };
            // Trandate is written as a date only, 'yyyy-MM-dd', while the audit times go through
            // Time with their clock part. Decimals use the invariant culture, so 1250.5 is written
            // as 1250.5 and never as 1250,5.
            string[] values = { Int(D.TranTypeID), Int(D.TranTypeNo), Int(D.StudentID), "'" + D.Trandate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'",
                D.TotalDebit.ToString(CultureInfo.InvariantCulture), D.TotalCredit.ToString(CultureInfo.InvariantCulture), Int(D.AdmissionID),
                Text(D.PaymentMode), Int(D.PaymentModeID), Text(D.PaymentDetails), Int(D.TransactionStatus), Text(D.AcademicYear), Text(D.TranIni),
                Int(D.ExClassId), Int(D.SubjectsQuantity), Int(D.User_ID), Time(D.DateModified), Int(D.CourseId), Text(D.OldBalanceFees),
                Text(D.Remarks), Text(D.ExamMonth), Int(D.ExamMonthID), Text(D.SystemName), Text(D.SystemMacAddress), Int(D.LastModifiedBy),
                Time(D.LastModifiedOn), Int(D.SectionID), Int(D.CreatedBy), Time(D.CreatedOn) };
            // Only the exact, case-sensitive string "New" inserts. The insert also writes
            // transactionID, so the caller must already have chosen it.
            if (N_E == "New")
                return "INSERT INTO [tbl_TransactionMaster] ([transactionID],[" + string.Join("],[", columns) + "]) VALUES ("
                    + Int(D.TransactionID) + "," + string.Join(",", values) + ");";
            string set = "";
            // Stops at Length - 2, so the last index is 26 (SectionID) and an update never touches
            // CreatedBy or CreatedOn.
            for (int i = 0; i < columns.Length - 2; i++)
                set += (i > 0 ? "," : "") + "[" + columns[i] + "]=" + values[i];
            return "UPDATE [tbl_TransactionMaster] SET " + set + " WHERE [transactionID]=" + Int(D.TransactionID) + ";";
        }

        private static string Int(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static string Text(string value)
        {
            // Null becomes an empty string and each single quote is doubled. The N prefix makes a
            // Unicode literal, so it's becomes N'it''s'.
            return "N'" + (value ?? "").Replace("'", "''") + "'";
        }

        private static string Time(DateTime value)
        {
            // SQL Server reads this ISO form with a T the same way whatever its language or
            // date-format setting.
            return "'" + value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }
    }
}
