namespace CMS
{
    /// <summary>
    /// The fee types and courses that the admission form declares binding sources for; nothing
    /// fills them.
    /// </summary>
    public partial class DS_Admission : TypedDataSet
    {
        public tbl_Fees_TypeDataTable tbl_Fees_Type { get { return Table<tbl_Fees_TypeDataTable>(); } }
        public DS_CoursesDataTable DS_Courses { get { return Table<DS_CoursesDataTable>(); } }

        public class tbl_Fees_TypeDataTable : TypedDataTable
        {
            public tbl_Fees_TypeDataTable() : base("tbl_Fees_Type", "feestypeid:int", "feestype") { }
        }

        public class DS_CoursesDataTable : TypedDataTable
        {
            public DS_CoursesDataTable() : base("DS_Courses", "courseid:int", "coursename") { }
        }
    }
}

namespace CMS.DS_AdmissionTableAdapters
{
    public class tbl_Fees_TypeTableAdapter : TypedTableAdapter { }

    public class DS_CoursesTableAdapter : TypedTableAdapter { }
}
