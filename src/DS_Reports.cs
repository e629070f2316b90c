namespace CMS
{
    /// <summary>
    /// A student's admission fees (charged, paid, balance) per admission, as the admission form's
    /// fees balance panel lists them; nothing fills it.
    /// </summary>
    public class DS_Reports : TypedDataSet
    {
        public DS_AdmFeesStudentIDWiseDataTable DS_AdmFeesStudentIDWise { get { return Table<DS_AdmFeesStudentIDWiseDataTable>(); } }

        public class DS_AdmFeesStudentIDWiseDataTable : TypedDataTable
        {
            public DS_AdmFeesStudentIDWiseDataTable() : base("DS_AdmFeesStudentIDWise", "admissionID:int", "studentid:int", "FullName",
                "admissionyear", "coursename", "courseid:int", "td:decimal", "TC:decimal", "TBal:decimal") { }
        }
    }
}

namespace CMS.DS_ReportsTableAdapters
{
    public class DS_AdmFeesStudentIDWiseTableAdapter : TypedTableAdapter { }
}
