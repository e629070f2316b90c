/*
 * Holds one student admission record and writes it to tbl_admission. A form fills the properties,
 * then calls Insert with the object and a mode string. "New" inserts a row and records CreatedBy
 * and CreatedOn; any other value updates the row with the same admissionID and records
 * LastModifiedBy and LastModifiedOn; a successful call then clears the object through
 * ResetAdmission. AdmissionStatusChange is the narrower write that changes only the status, audit
 * fields and ChangeNotes of one admission. Each call opens and disposes its own connection from
 * the DBX connection string, and database errors end in a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace CMS
{
    class ClsAdmission
    {
        /// <summary>
        /// Backing fields for the properties below; the properties only read and write them, with
        /// no checks.
        /// </summary>
        private int admissionID1;
        private int studentid1;
        private int courseid1;
        private DateTime admissionDate1;
        private string admissionyear1;
        private int FeesTypeID1;
        private decimal TotalFees1;
        private int StatusID1;
        private int P_FeesHeadMasterID;
        private int P_User_ID;
        private DateTime P_DateModified;

        public int AdmissionID
        {
            get { return admissionID1; }
            set { admissionID1 = value; }
        }
        public int Studentid
        {
            get { return studentid1; }
            set { studentid1 = value; }
        }
        public int Courseid
        {
            get { return courseid1; }
            set { courseid1 = value; }
        }
        public DateTime AdmissionDate
        {
            get { return admissionDate1; }
            set { admissionDate1 = value; }
        }
        /// <summary>
        /// Sent as NVarChar of size 9, so a longer value is cut to its first 9 characters.
        /// </summary>
        public string Admissionyear
        {
            get { return admissionyear1; }
            set { admissionyear1 = value; }
        }
        public int FeesTypeID
        {
            get { return FeesTypeID1; }
            set { FeesTypeID1 = value; }
        }
        public decimal TotalFees
        {
            get { return TotalFees1; }
            set { TotalFees1 = value; }
        }
        public int StatusID
        {
            get { return StatusID1; }
            set { StatusID1 = value; }
        }
        public int FeesHeadMasterID
        {
            get { return P_FeesHeadMasterID; }
            set { P_FeesHeadMasterID = value; }
        }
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
        /// PreviousCollege through Remarks map one to one onto tbl_admission columns of the same
        /// names. CreatedBy and CreatedOn are written only by the insert. LastModifiedBy and
        /// LastModifiedOn are written only by the update and by AdmissionStatusChange, and
        /// ChangeNotes only by AdmissionStatusChange.
        /// </summary>
        public string PreviousCollege { get; set; }
        public string GRN { get; set; }
        public string BankDetails { get; set; }
        public string GOIStatus { get; set; }
        public string AdmissionBy { get; set; }
        public string SubjectList { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int LastModifiedBy { get; set; }
        public DateTime LastModifiedOn { get; set; }
        public string SystemName { get; set; }
        public string SystemMacAddress { get; set; }
        public string ChangeNotes { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Returns the passed object to a blank entry: IDs, fees and status to 0, Admissionyear,
        /// PreviousCollege, GRN and SubjectList to empty, AdmissionDate to today and DateModified
        /// to the current local time. BankDetails, GOIStatus, AdmissionBy, Remarks, the machine
        /// fields and the audit fields keep their values.
        /// </summary>
        public void ResetAdmission(ClsAdmission Adm)
        {
            Adm.AdmissionID = 0;
            Adm.Studentid = 0;
            Adm.Courseid = 0;
            // DateTime.Today is already midnight, so the extra .Date leaves it unchanged.
            Adm.AdmissionDate = DateTime.Today.Date;
            Adm.Admissionyear = "";
            Adm.FeesTypeID = 0;
            Adm.TotalFees = 0;
            Adm.StatusID = 0;
            Adm.FeesHeadMasterID = 0;
            Adm.User_ID = 0;
            Adm.DateModified = DateTime.Now;
            Adm.PreviousCollege = "";
            Adm.GRN = "";
            Adm.SubjectList = "";
        }

        #region Insert
  
        public void Insert(ClsAdmission D, string N_E)
        {
            try
            {
                string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;

                using (SqlConnection Conn = new SqlConnection(strConn))
                {
                    using (SqlCommand Cmd = new SqlCommand())
                    {
                        // Both statements get the full parameter list below, and each uses only
                        // the parameters it names. The created fields are therefore ignored on
                        // update and the last-modified fields on insert.
                        if (N_E == "New")
                        {
                            // admissionID comes from D.AdmissionID rather than the database, so
                            // the caller supplies an id not yet in the table.
                            Cmd.CommandText = @"INSERT INTO [tbl_admission]
                                            ([admissionID],[studentid],[courseid],[admissionDate],[admissionyear],[FeesTypeID],[TotalFees],[StatusID],[FeesHeadMasterID],[User_ID],[DateModified],[PreviousCollege],[GRN],[bankdetails],[GOIStatus],[AdmissionBy],[SubjectList],[SystemName],[SystemMacAddress],[CreatedBy],[CreatedOn],[Remarks])
                                                 VALUES(@admissionID,  @studentid,  @courseid,  @admissionDate,@admissionyear, @FeesTypeID,  @TotalFees, @StatusID,  @FeesHeadMasterID,@User_ID,  @DateModified,@PreviousCollege,@GRN,@BankDetails,@GOIStatus,@AdmissionBy,@SubjectList,@SystemName,@SystemMacAddress,@CreatedBy,@CreatedOn,@Remarks)";
                        }
                        else
                        {
                            // The WHERE clause matches on admissionID; if no row has it, nothing
                            // changes, no error is raised and ResetAdmission still clears the
                            // object.
                            Cmd.CommandText = @"UPDATE [tbl_admission]
                                            SET [studentid] = @studentid,[courseid] = @courseid,[admissionDate] = @admissionDate,[admissionyear] = @admissionyear,[FeesTypeID] = @FeesTypeID,[TotalFees] = @TotalFees,[StatusID] = @StatusID,[FeesHeadMasterID] = @FeesHeadMasterID,[User_ID] = @User_ID,[DateModified] = @DateModified ,[PreviousCollege] = @PreviousCollege	,[GRN]=@GRN	,[BankDetails] = @BankDetails	,[GOIStatus] = @GOIStatus,[AdmissionBy]=@AdmissionBy,[SubjectList]=@SubjectList ,[SystemName]=@SystemName,[SystemMacAddress]=@SystemMacAddress,[LastModifiedBy] = @LastModifiedBy,[LastModifiedOn] = @LastModifiedOn,[Remarks]=@Remarks  
                                            WHERE [admissionID] = @admissionID";
                        }

                        Cmd.CommandType = CommandType.Text;
                        Cmd.Connection = Conn;
                        Cmd.Parameters.Add("@ADMISSIONID", SqlDbType.Int).Value = D.AdmissionID;
                        Cmd.Parameters.Add("@studentid", SqlDbType.Int).Value = D.Studentid;
                        Cmd.Parameters.Add("@courseid", SqlDbType.Int, 5).Value = D.Courseid;
                        Cmd.Parameters.Add("@admissionDate", SqlDbType.DateTime).Value = D.AdmissionDate;
                        Cmd.Parameters.Add("@admissionyear", SqlDbType.NVarChar, 9).Value = D.Admissionyear;
                        Cmd.Parameters.Add("@FeesTypeID", SqlDbType.Int).Value = D.FeesTypeID;
                        Cmd.Parameters.Add("@TotalFees", SqlDbType.Decimal).Value = D.TotalFees;
                        Cmd.Parameters.Add("@StatusID", SqlDbType.Int).Value = D.StatusID;
                        Cmd.Parameters.Add("@FeesHeadMasterID", SqlDbType.Int).Value = D.FeesHeadMasterID;
                        Cmd.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                        Cmd.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;
                        Cmd.Parameters.Add("@PreviousCollege", SqlDbType.NVarChar, 150).Value = D.PreviousCollege;
                        Cmd.Parameters.Add("@GRN", SqlDbType.NVarChar, 50).Value = D.GRN;
                        Cmd.Parameters.Add("@BankDetails", SqlDbType.NVarChar, 150).Value = D.BankDetails;
                        Cmd.Parameters.Add("@GOIStatus", SqlDbType.NVarChar, 15).Value = D.GOIStatus;
                        Cmd.Parameters.Add("@AdmissionBy", SqlDbType.NVarChar, 50).Value = D.AdmissionBy;
                        Cmd.Parameters.Add("@SubjectList", SqlDbType.NVarChar, 500).Value = D.SubjectList;
                        Cmd.Parameters.Add("@Remarks", SqlDbType.NVarChar, 150).Value = D.Remarks;

                        // SystemName and SystemMacAddress are written on both insert and update,
                        // so they record the machine of the most recent save.
                        Cmd.Parameters.Add("@SystemName", SqlDbType.NVarChar, 100).Value = D.SystemName;
                        Cmd.Parameters.Add("@SystemMacAddress", SqlDbType.NVarChar, 100).Value = D.SystemMacAddress;
                        Cmd.Parameters.Add("@CreatedBy", SqlDbType.Int).Value = D.CreatedBy;
                        Cmd.Parameters.Add("@CreatedOn", SqlDbType.DateTime).Value = D.CreatedOn;
                        Cmd.Parameters.Add("@LastModifiedBy", SqlDbType.Int).Value = D.LastModifiedBy;
                        Cmd.Parameters.Add("@LastModifiedOn", SqlDbType.DateTime).Value = D.LastModifiedOn;
                        Conn.Open();
                        Cmd.ExecuteNonQuery();
                    }
                    // Runs only after ExecuteNonQuery returns; a SqlException jumps to the catch
                    // and the object keeps what was entered.
                    ResetAdmission(D);
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; other exceptions, such as the
                // NullReferenceException from a missing DBX connection string, reach the caller.
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Writes StatusID, the last-modified audit fields, the machine fields and ChangeNotes of
        /// the admission whose admissionID is objAdmission.AdmissionID. Every value, the status
        /// included, is read from objAdmission, so set its StatusID before the call. Other columns
        /// are untouched and the object is not reset.
        /// </summary>
        public void AdmissionStatusChange(ClsAdmission objAdmission, int admissionStatus)
        {
            try
            {
                string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                
                string sqlString = @"UPDATE [tbl_Admission]
                                       SET[StatusID] = @StatusID
                                          ,[LastModifiedBy] = @LastModifiedBy
                                          ,[LastModifiedOn] = @LastModifiedOn
                                          ,[SystemName] = @SystemName
                                          ,[SystemMacAddress] = @SystemMacAddress
                                          ,[ChangeNotes] = @ChangeNotes
                                     WHERE[admissionID] = @admissionID";


                using (SqlConnection conn = new SqlConnection(strConn))
                {
                    using (SqlCommand cmd = new SqlCommand(sqlString, conn))
                    {
                        cmd.Parameters.Add("@StatusID", SqlDbType.Int).Value = objAdmission.StatusID;
                        cmd.Parameters.Add("@LastModifiedBy", SqlDbType.Int).Value = objAdmission.LastModifiedBy;
                        cmd.Parameters.Add("@LastModifiedOn", SqlDbType.DateTime).Value = objAdmission.LastModifiedOn;
                        cmd.Parameters.Add("@SystemName", SqlDbType.VarChar, 100).Value = objAdmission.SystemName;
                        cmd.Parameters.Add("@SystemMacAddress", SqlDbType.VarChar, 100).Value = objAdmission.SystemMacAddress;
                        cmd.Parameters.Add("@ChangeNotes", SqlDbType.VarChar, 100).Value = objAdmission.ChangeNotes;
                        cmd.Parameters.Add("@AdmissionID", SqlDbType.Int).Value = objAdmission.AdmissionID;
                        
                        conn.Open();
                        cmd.ExecuteNonQuery();
                        conn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                
                // Catches every exception, not only SqlException, and shows its text without a
                // title or icon; nothing is rethrown to the caller.
                MessageBox.Show(ex.Message);
            }
        }

    }
}
