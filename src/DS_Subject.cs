/*
 * Declares a typed table of subjects and an adapter that fills it with one course's subjects,
 * ordered by ID, through the parameterised Fill of TypedTableAdapter.
 */
using System.Data.SqlClient;

namespace CMS
{
    /// <summary>
    /// The subjects (tbl_Subject) of one course, as the admission form lists them to choose from.
    /// </summary>
    public class DS_Subject : TypedDataSet
    {
        public tbl_SubjectDataTable tbl_Subject { get { return Table<tbl_SubjectDataTable>(); } }

        public class tbl_SubjectDataTable : TypedDataTable
        {
            public tbl_SubjectDataTable() : base("tbl_Subject", "ID:int", "CourseID:int", "SubjectCode", "SubjectName") { }
        }
    }
}

namespace CMS.DS_SubjectTableAdapters
{
    public class tbl_SubjectTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Subject.tbl_SubjectDataTable t, int courseId)
        {
            // The course ID is passed as @CourseID rather than joined into the SQL text, and the
            // base Fill's return value is passed back unchanged.
            return Fill(t, "SELECT [ID],[CourseID],[SubjectCode],[SubjectName] FROM [tbl_Subject] WHERE [CourseID]=@CourseID ORDER BY [ID]",
                new SqlParameter("@CourseID", courseId));
        }
    }
}
