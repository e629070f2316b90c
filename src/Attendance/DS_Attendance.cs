/*
 * Describes the attendance data set: three tables built on TypedDataSet and TypedDataTable, each
 * reached through a property, plus their table adapters. Only the student-list adapter adds code,
 * a parameterised query that fills tbl_StudentList.
 */
using System.Data.SqlClient;
using System.Linq;

namespace CMS.Attendance
{
    /// <summary>
    /// The attendance form's data: the month rows (tbl_AttendanceMaster), the students admitted to a
    /// course in a year (tbl_StudentList) and the GetAttendanceData source its designer binds.
    /// </summary>
    public class DS_Attendance : TypedDataSet
    {
        public tbl_AttendanceMasterDataTable tbl_AttendanceMaster { get { return Table<tbl_AttendanceMasterDataTable>(); } }
        public tbl_StudentListDataTable tbl_StudentList { get { return Table<tbl_StudentListDataTable>(); } }
        public GetAttendanceDataDataTable GetAttendanceData { get { return Table<GetAttendanceDataDataTable>(); } }

        public class tbl_AttendanceMasterDataTable : TypedDataTable
        {
            /// <summary>
            /// Columns are given as strings, some with a type after the colon. The list runs ID to
            /// RollNumber, then D1 to D31 from Enumerable.Range, then the four counters, giving 41
            /// columns in that order.
            /// </summary>
            public tbl_AttendanceMasterDataTable() : base("tbl_AttendanceMaster", new[] { "ID:int", "AttendanceDate:date", "AcademicYear", "courseid:int", "studentID:int", "RollNumber:int" }
                .Concat(Enumerable.Range(1, 31).Select(d => "D" + d)).Concat(new[] { "CP:int", "CA:int", "CH:int", "CN:int" }).ToArray())
            {
            }
        }

        public class tbl_StudentListDataTable : TypedDataTable
        {
            public tbl_StudentListDataTable() : base("tbl_StudentList", "admissionID:int", "studentid:int", "courseid:int", "admissionyear", "StatusID:int", "RollNumber:int")
            {
            }
        }

        public class GetAttendanceDataDataTable : TypedDataTable
        {
            public GetAttendanceDataDataTable() : base("GetAttendanceData")
            {
            }
        }
    }
}

namespace CMS.Attendance.DS_AttendanceTableAdapters
{
    public class tbl_AttendanceMasterTableAdapter : TypedTableAdapter
    {
    }

    public class GetAttendanceDataTableAdapter : TypedTableAdapter
    {
    }

    public class tbl_StudentListTableAdapter : TypedTableAdapter
    {
        /// <summary>The admitted (StatusID 1) students of the course in the academic year, by roll number.</summary>
        public int Fill(DS_Attendance.tbl_StudentListDataTable dataTable, string academicYear, int courseId)
        {
            // Reads tbl_Admission with the year and course passed as parameters; rows with the
            // same roll number are ordered by admissionID, so the list order is always fixed.
            return Fill(dataTable, "SELECT [admissionID],[studentid],[courseid],[admissionyear],[StatusID],[RollNumber] FROM [tbl_Admission] "
                + "WHERE [admissionyear]=@AcademicYear AND [courseid]=@CourseID AND [StatusID]=1 ORDER BY [RollNumber],[admissionID]",
                new SqlParameter("@AcademicYear", academicYear), new SqlParameter("@CourseID", courseId));
        }
    }
}
