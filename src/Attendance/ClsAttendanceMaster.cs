/*
 * Holds one student's attendance for a month and writes it to the database. Insert adds the whole
 * row: it builds the column and parameter lists for D1 to D31 in a loop and reads those properties
 * by reflection. UpdateAttendance changes a single day's column of an existing row. Both send
 * their SQL through Execute, which opens a fresh connection for each call.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.Attendance
{
    /// <summary>
    /// One student's attendance row for a month (tbl_AttendanceMaster): D1 to D31 hold each day's
    /// mark (P, A, H or -), CP/CA/CH/CN the counters.
    /// </summary>
    class ClsAttendanceMaster
    {
        public int ID { get; set; }
        public DateTime AttendanceDate { get; set; }
        public string AcademicYear { get; set; }
        public int admissionID { get; set; }
        public int courseid { get; set; }
        public int studentID { get; set; }
        public int RollNumber { get; set; }
        public string D1 { get; set; } public string D2 { get; set; } public string D3 { get; set; } public string D4 { get; set; }
        public string D5 { get; set; } public string D6 { get; set; } public string D7 { get; set; } public string D8 { get; set; }
        public string D9 { get; set; } public string D10 { get; set; } public string D11 { get; set; } public string D12 { get; set; }
        public string D13 { get; set; } public string D14 { get; set; } public string D15 { get; set; } public string D16 { get; set; }
        public string D17 { get; set; } public string D18 { get; set; } public string D19 { get; set; } public string D20 { get; set; }
        public string D21 { get; set; } public string D22 { get; set; } public string D23 { get; set; } public string D24 { get; set; }
        public string D25 { get; set; } public string D26 { get; set; } public string D27 { get; set; } public string D28 { get; set; }
        public string D29 { get; set; } public string D30 { get; set; } public string D31 { get; set; }
        public int CP { get; set; }
        public int CA { get; set; }
        public int CH { get; set; }
        public int CN { get; set; }

        /// <summary>Adds the month row (the form only adds: N_E is "New").</summary>
        public void Insert(ClsAttendanceMaster D, string N_E)
        {
            // The fixed columns and their parameter names are listed in the same order, and the
            // loop below appends the day columns to both lists together. Position n in one list
            // therefore always matches position n in the other: 11 fixed columns plus 31 day
            // columns, 42 in all.
            string columns = "[ID],[AttendanceDate],[AcademicYear],[admissionID],[courseid],[studentID],[RollNumber],[CP],[CA],[CH],[CN]";
            string values = "@ID,@AttendanceDate,@AcademicYear,@admissionID,@courseid,@studentID,@RollNumber,@CP,@CA,@CH,@CN";
            for (int day = 1; day <= 31; day++)
            {
                columns += ",[D" + day + "]";
                values += ",@D" + day;
            }
            Execute("INSERT INTO [tbl_AttendanceMaster] (" + columns + ") VALUES (" + values + ")", cmd =>
            {
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = D.ID;
                cmd.Parameters.Add("@AttendanceDate", SqlDbType.Date).Value = D.AttendanceDate;
                cmd.Parameters.Add("@AcademicYear", SqlDbType.NVarChar, 9).Value = D.AcademicYear;
                cmd.Parameters.Add("@admissionID", SqlDbType.Int).Value = D.admissionID;
                cmd.Parameters.Add("@courseid", SqlDbType.Int).Value = D.courseid;
                cmd.Parameters.Add("@studentID", SqlDbType.Int).Value = D.studentID;
                cmd.Parameters.Add("@RollNumber", SqlDbType.Int).Value = D.RollNumber;
                cmd.Parameters.Add("@CP", SqlDbType.Int).Value = D.CP;
                cmd.Parameters.Add("@CA", SqlDbType.Int).Value = D.CA;
                cmd.Parameters.Add("@CH", SqlDbType.Int).Value = D.CH;
                cmd.Parameters.Add("@CN", SqlDbType.Int).Value = D.CN;
                for (int day = 1; day <= 31; day++)
                    cmd.Parameters.Add("@D" + day, SqlDbType.NVarChar, 2).Value = typeof(ClsAttendanceMaster).GetProperty("D" + day).GetValue(D) ?? DBNull.Value;
            });
        }

        /// <summary>Writes one day's mark (column D{day}) of the month row.</summary>
        public void UpdateAttendance(int id, int day, string mark)
        {
            // Only the day number is spliced into the SQL, and it chooses the column, so it must
            // be 1 to 31 to match the day columns Insert writes; the mark itself is sent as a
            // parameter of at most 2 characters.
            Execute("UPDATE [tbl_AttendanceMaster] SET [D" + day + "]=@Mark WHERE [ID]=@ID", cmd =>
            {
                cmd.Parameters.Add("@Mark", SqlDbType.NVarChar, 2).Value = mark;
                cmd.Parameters.Add("@ID", SqlDbType.Int).Value = id;
            });
        }

        /// <summary>
        /// Lets addParameters fill the command before the connection opens, runs it once, and
        /// disposes both when done. A SqlException is shown in a message box and not rethrown, so
        /// the caller cannot tell a failed write from a good one; other exceptions pass through.
        /// </summary>
        private static void Execute(string sql, Action<SqlCommand> addParameters)
        {
            try
            {
                using (SqlConnection SqlCon = new SqlConnection(ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                using (SqlCommand SqlCom = new SqlCommand(sql, SqlCon))
                {
                    addParameters(SqlCom);
                    SqlCon.Open();
                    SqlCom.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                MessageBox.Show(e.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
