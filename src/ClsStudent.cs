/*
 * Carries one student's personal details and writes them to tbl_Student. The caller fills the
 * properties and passes the object to Insert. Its N_E argument chooses between an INSERT of a new
 * row and an UPDATE of the row with the same StudentID. Both statements share one set of 38
 * parameters, each with a fixed SQL type and, for text, a maximum length.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// A student's personal details stored in tbl_Student.
    /// </summary>
    class ClsStudent
    {
        /// <summary>
        /// The row key: supplied by the caller on insert and used as the match on update.
        /// </summary>
        public int StudentID { get; set; }
        public string Firstname { get; set; }
        public string Middlename { get; set; }
        public string Lastname { get; set; }
        public string Mothername { get; set; }
        public string FatherFullName { get; set; }
        public string Gender { get; set; }
        public DateTime DOB { get; set; }
        public string DOBInWords { get; set; }
        public string PlaceOfBirth { get; set; }
        public string Nationality { get; set; }
        public string Address { get; set; }
        public string Emailid { get; set; }
        public string Mobile { get; set; }
        public string Mobile2 { get; set; }
        public int Categoryid { get; set; }
        public int CasteId { get; set; }
        public string Religion { get; set; }
        public string Aadharcard { get; set; }
        public string Minority { get; set; }
        public string Documents { get; set; }
        public int User_ID { get; set; }
        /// <summary>
        /// Must be set before Insert, because its default DateTime.MinValue is earlier than
        /// SqlDbType.DateTime accepts.
        /// </summary>
        public DateTime DateModified { get; set; }
        public string GRN { get; set; }
        public int StatusId { get; set; }
        public string PRNNumber { get; set; }
        public string BankDetails { get; set; }
        public int AdmissionClass { get; set; }
        public string SaralID { get; set; }
        public string POBTq { get; set; }
        public string POBDistrict { get; set; }
        public int MotherTongueID { get; set; }
        public string DigiLockerID { get; set; }
        public string ABCID { get; set; }
        public string PreviousCollege { get; set; }
        public string PreviousCollegeClass { get; set; }
        public int PreviousCollegeId { get; set; }
        public int SubCasteID { get; set; }

        /// <summary>
        /// "New" inserts the student; any other N_E updates the row of StudentID.
        /// </summary>
        public void Insert(ClsStudent D, string N_E)
        {
            try
            {
                // Reads the DBX connection string on each call; if that entry is absent,
                // ConnectionStrings returns null and reading ConnectionString throws outside the
                // SqlException catch.
                string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection Conn = new SqlConnection(strConn))
                {
                    // The command is built without text or connection, and both are set below once
                    // N_E has picked the statement.
                    using (SqlCommand Cmd = new SqlCommand())
                    {
                        // The test is an exact, case-sensitive match on "New", so "new" or any
                        // other text runs the UPDATE.
                        if (N_E == "New")
                        {
                            Cmd.CommandText = @"INSERT INTO [tbl_Student]
                                ([studentID],[firstname],[middlename],[lastname],[mothername],[FatherFullName],[gender],[DOB],[DOBInWords],[PlaceOfBirth],[nationality],[Address],[emailid],[mobile],[mobile2],[categoryid],[CasteID],[religion],[aadharcard],[minority],[documents],[User_ID],[DateModified],[GRN],[StatusID],[PRNNumber],[BankDetails],[AdmissionClass],[SaralID],[POBTq],[POBDistrict],[MotherTongueID],[DigiLockerID],[ABCID],[PreviousCollege],[PreviousCollegeClass],[PreviousCollegeId],[SubCasteID])
                                VALUES (@studentID,@firstname,@middlename,@lastname,@mothername,@FatherFullName,@gender,@DOB,@DOBInWords,@PlaceOfBirth,@nationality,@Address,@emailid,@mobile,@mobile2,@categoryid,@CasteID,@religion,@aadharcard,@minority,@documents,@User_ID,@DateModified,@GRN,@StatusID,@PRNNumber,@BankDetails,@AdmissionClass,@SaralID,@POBTq,@POBDistrict,@MotherTongueID,@DigiLockerID,@ABCID,@PreviousCollege,@PreviousCollegeClass,@PreviousCollegeId,@SubCasteID)";
                        }
                        else
                        {
                            // Sets every column except studentID; if no row has that ID, nothing
                            // changes and no error is raised.
                            Cmd.CommandText = @"UPDATE [tbl_Student]
                                SET [firstname]=@firstname,[middlename]=@middlename,[lastname]=@lastname,[mothername]=@mothername,[FatherFullName]=@FatherFullName,[gender]=@gender,[DOB]=@DOB,[DOBInWords]=@DOBInWords,[PlaceOfBirth]=@PlaceOfBirth,[nationality]=@nationality,[Address]=@Address,[emailid]=@emailid,[mobile]=@mobile,[mobile2]=@mobile2,[categoryid]=@categoryid,[CasteID]=@CasteID,[religion]=@religion,[aadharcard]=@aadharcard,[minority]=@minority,[documents]=@documents,[User_ID]=@User_ID,[DateModified]=@DateModified,[GRN]=@GRN,[StatusID]=@StatusID,[PRNNumber]=@PRNNumber,[BankDetails]=@BankDetails,[AdmissionClass]=@AdmissionClass,[SaralID]=@SaralID,[POBTq]=@POBTq,[POBDistrict]=@POBDistrict,[MotherTongueID]=@MotherTongueID,[DigiLockerID]=@DigiLockerID,[ABCID]=@ABCID,[PreviousCollege]=@PreviousCollege,[PreviousCollegeClass]=@PreviousCollegeClass,[PreviousCollegeId]=@PreviousCollegeId,[SubCasteID]=@SubCasteID
                                WHERE [studentID]=@studentID";
                        }
                        // Parameters in a text command bind by name, so their order below need not
                        // follow the column order.
                        Cmd.CommandType = CommandType.Text;
                        Cmd.Connection = Conn;
                        // Both statements use all 38 parameters, so a column added to one
                        // statement needs its parameter here and, to keep the two in step, a place
                        // in the other statement too.
                        Cmd.Parameters.Add("@studentID", SqlDbType.Int).Value = D.StudentID;
                        // For text parameters, the size is the most characters sent, and SqlClient
                        // cuts a longer string to that size. A null string property leaves Value
                        // null, which SqlClient treats as not supplied, so the server rejects the
                        // command and the catch below shows the error.
                        Cmd.Parameters.Add("@firstname", SqlDbType.NVarChar, 50).Value = D.Firstname;
                        Cmd.Parameters.Add("@middlename", SqlDbType.NVarChar, 50).Value = D.Middlename;
                        Cmd.Parameters.Add("@lastname", SqlDbType.NVarChar, 50).Value = D.Lastname;
                        Cmd.Parameters.Add("@mothername", SqlDbType.NVarChar, 50).Value = D.Mothername;
                        Cmd.Parameters.Add("@FatherFullName", SqlDbType.NVarChar, 50).Value = D.FatherFullName;
                        Cmd.Parameters.Add("@gender", SqlDbType.NVarChar, 6).Value = D.Gender;
                        // Only the date part of DOB is sent, to match the Date type.
                        Cmd.Parameters.Add("@DOB", SqlDbType.Date).Value = D.DOB.Date;
                        Cmd.Parameters.Add("@DOBInWords", SqlDbType.NVarChar, 200).Value = D.DOBInWords;
                        Cmd.Parameters.Add("@PlaceOfBirth", SqlDbType.NVarChar, 50).Value = D.PlaceOfBirth;
                        Cmd.Parameters.Add("@nationality", SqlDbType.NVarChar, 10).Value = D.Nationality;
                        Cmd.Parameters.Add("@Address", SqlDbType.NVarChar, 50).Value = D.Address;
                        Cmd.Parameters.Add("@emailid", SqlDbType.NVarChar, 50).Value = D.Emailid;
                        Cmd.Parameters.Add("@mobile", SqlDbType.NVarChar, 50).Value = D.Mobile;
                        Cmd.Parameters.Add("@mobile2", SqlDbType.NVarChar, 50).Value = D.Mobile2;
                        // An int property that was never set is stored as 0.
                        Cmd.Parameters.Add("@categoryid", SqlDbType.Int).Value = D.Categoryid;
                        Cmd.Parameters.Add("@CasteID", SqlDbType.Int).Value = D.CasteId;
                        Cmd.Parameters.Add("@religion", SqlDbType.NVarChar, 50).Value = D.Religion;
                        // Capped at 16 characters; DOBInWords, documents and PreviousCollege allow
                        // 200, 100 and 150, and most other text fields 50.
                        Cmd.Parameters.Add("@aadharcard", SqlDbType.NVarChar, 16).Value = D.Aadharcard;
                        Cmd.Parameters.Add("@minority", SqlDbType.NVarChar, 50).Value = D.Minority;
                        Cmd.Parameters.Add("@documents", SqlDbType.NVarChar, 100).Value = D.Documents;
                        Cmd.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                        // Unlike DOB, the full time of day is kept.
                        Cmd.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;
                        // GRN is text here and an int column; the form fills it with the student ID.
                        Cmd.Parameters.Add("@GRN", SqlDbType.NVarChar, 50).Value = D.GRN;
                        // StatusID is written on update as well, so an edit sets it to whatever
                        // value the caller supplied.
                        Cmd.Parameters.Add("@StatusID", SqlDbType.Int).Value = D.StatusId;
                        Cmd.Parameters.Add("@PRNNumber", SqlDbType.NVarChar, 50).Value = D.PRNNumber;
                        Cmd.Parameters.Add("@BankDetails", SqlDbType.NVarChar, 50).Value = D.BankDetails;
                        Cmd.Parameters.Add("@AdmissionClass", SqlDbType.Int).Value = D.AdmissionClass;
                        Cmd.Parameters.Add("@SaralID", SqlDbType.NVarChar, 50).Value = D.SaralID;
                        Cmd.Parameters.Add("@POBTq", SqlDbType.NVarChar, 50).Value = D.POBTq;
                        Cmd.Parameters.Add("@POBDistrict", SqlDbType.NVarChar, 50).Value = D.POBDistrict;
                        Cmd.Parameters.Add("@MotherTongueID", SqlDbType.Int).Value = D.MotherTongueID;
                        Cmd.Parameters.Add("@DigiLockerID", SqlDbType.NVarChar, 50).Value = D.DigiLockerID;
                        Cmd.Parameters.Add("@ABCID", SqlDbType.NVarChar, 50).Value = D.ABCID;
                        Cmd.Parameters.Add("@PreviousCollege", SqlDbType.NVarChar, 150).Value = D.PreviousCollege;
                        Cmd.Parameters.Add("@PreviousCollegeClass", SqlDbType.NVarChar, 50).Value = D.PreviousCollegeClass;
                        Cmd.Parameters.Add("@PreviousCollegeId", SqlDbType.Int).Value = D.PreviousCollegeId;
                        Cmd.Parameters.Add("@SubCasteID", SqlDbType.Int).Value = D.SubCasteID;
                        // The connection opens only after every parameter is in place, and the
                        // using block closes it even when an error occurs.
                        Conn.Open();
                        // The affected-row count is ignored, so callers get no signal about
                        // whether the update matched a row.
                        Cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex)
            {
                // The error is shown and not rethrown, so Insert returns normally whether or not
                // the row was written; only SqlException is caught.
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
