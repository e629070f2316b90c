/*
 * Defines the lookup and student-list tables the admission form binds to, each filled by an
 * adapter with one unfiltered SELECT. Each lookup has its own sort order: religions by ID, fee
 * types by ID, courses and categories by name or code, academic years by their text. The two
 * student-list tables only fix their columns, because their adapters declare no Fill.
 */
namespace CMS
{
    /// <summary>
    /// The lists of the admission form (Frm_Admission): religions, fee types, courses, academic
    /// years, categories, and its two student lists.
    /// </summary>
    public partial class DS_Display_All : TypedDataSet
    {
        /// <summary>
        /// Each property passes its table type to the base Table method, so a table is reached by
        /// type.
        /// </summary>
        public tbl_ReligionDataTable tbl_Religion { get { return Table<tbl_ReligionDataTable>(); } }
        public tbl_Fees_TypeDataTable tbl_Fees_Type { get { return Table<tbl_Fees_TypeDataTable>(); } }
        public tbl_courseDataTable tbl_course { get { return Table<tbl_courseDataTable>(); } }
        public tbl_AcademicYearDataTable tbl_AcademicYear { get { return Table<tbl_AcademicYearDataTable>(); } }
        public tbl_categoryDataTable tbl_category { get { return Table<tbl_categoryDataTable>(); } }
        public tbl_student_all_List_CriteriaDataTable tbl_student_all_List_Criteria { get { return Table<tbl_student_all_List_CriteriaDataTable>(); } }
        public tbl_student_all_List_Criteria_FinalDataTable tbl_student_all_List_Criteria_Final { get { return Table<tbl_student_all_List_Criteria_FinalDataTable>(); } }

        public class tbl_ReligionDataTable : TypedDataTable
        {
            /// <summary>
            /// Two columns match the SELECT of tbl_ReligionTableAdapter.
            /// </summary>
            public tbl_ReligionDataTable() : base("tbl_Religion", "ID:int", "Religion") { }
        }

        // The form selects a fee type and a course by their ID as text (Convert.ToString of the
        // admission's column), so these two IDs are kept as text.
        public class tbl_Fees_TypeDataTable : TypedDataTable
        {
            public tbl_Fees_TypeDataTable() : base("tbl_Fees_Type", "feestypeid", "feestype", "description") { }
        }

        public class tbl_courseDataTable : TypedDataTable
        {
            /// <summary>
            /// Named tbl_course, while the adapter reads tbl_Course.
            /// </summary>
            public tbl_courseDataTable() : base("tbl_course", "courseid", "coursename") { }
        }

        public class tbl_AcademicYearDataTable : TypedDataTable
        {
            /// <summary>
            /// The table matches the rows AddDefaultData seeds, with ID and the "year-year" text.
            /// </summary>
            public tbl_AcademicYearDataTable() : base("tbl_AcademicYear", "ID:int", "AcademicYear") { }
        }

        public class tbl_categoryDataTable : TypedDataTable
        {
            public tbl_categoryDataTable() : base("tbl_category", "categoryid:int", "categorycode", "description") { }
        }

        public class tbl_student_all_List_CriteriaDataTable : TypedDataTable
        {
            /// <summary>
            /// Its columns match the student-list tables of the admission form. It carries the
            /// student's GRN, category and status without any admission fields.
            /// </summary>
            public tbl_student_all_List_CriteriaDataTable() : base("tbl_student_all_List_Criteria", "studentid:int", "GRN", "firstname",
                "middlename", "lastname", "mothername", "coursename", "emailid", "mobile", "aadharcard", "DOB:date", "gender", "nationality",
                "categoryid:int", "religion", "minority", "documents", "categorycode", "StatusID:int", "AdmissionClass:int", "address") { }
        }

        public class tbl_student_all_List_Criteria_FinalDataTable : TypedDataTable
        {
            /// <summary>
            /// The same student columns as the criteria table, plus admissionID, AdmStatusId and
            /// FeesTypeID from the admission.
            /// </summary>
            public tbl_student_all_List_Criteria_FinalDataTable() : base("tbl_student_all_List_Criteria_Final", "studentID:int", "firstname",
                "middlename", "lastname", "mothername", "address", "emailid", "mobile", "aadharcard", "gender", "DOB:date", "nationality",
                "categoryid:int", "religion", "minority", "documents", "categorycode", "GRN", "StatusID:int", "AdmissionClass:int", "coursename",
                "admissionID:int", "AdmStatusId:int", "FeesTypeID:int") { }
        }
    }
}

namespace CMS.DS_Display_AllTableAdapters
{
    public class tbl_ReligionTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Display_All.tbl_ReligionDataTable t)
        {
            // Sorted by ID, so religions appear in the order they were added.
            return Fill(t, "SELECT [ID],[Religion] FROM [tbl_Religion] ORDER BY [ID]");
        }
    }

    public class tbl_Fees_TypeTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Display_All.tbl_Fees_TypeDataTable t)
        {
            // Sorted by feestypeid as stored in the database, whatever type the table gives the
            // column.
            return Fill(t, "SELECT [feestypeid],[feestype],[description] FROM [tbl_Fees_Type] ORDER BY [feestypeid]");
        }
    }

    public class tbl_courseTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Display_All.tbl_courseDataTable t)
        {
            // Sorted alphabetically by course name.
            return Fill(t, "SELECT [courseid],[coursename] FROM [tbl_Course] ORDER BY [coursename]");
        }
    }

    public class tbl_AcademicYearTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Display_All.tbl_AcademicYearDataTable t)
        {
            // Sorted as text. The seeded "year-year" form keeps this in year order for four-digit
            // years.
            return Fill(t, "SELECT [ID],[AcademicYear] FROM [tbl_AcademicYear] ORDER BY [AcademicYear]");
        }
    }

    public class tbl_categoryTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Display_All.tbl_categoryDataTable t)
        {
            // Sorted by categorycode, while the description is carried along for display.
            return Fill(t, "SELECT [categoryid],[categorycode],[description] FROM [tbl_Category] ORDER BY [categorycode]");
        }
    }

    // Declared by the admission form for its student lists; nothing fills them.
    public class tbl_student_all_List_CriteriaTableAdapter : TypedTableAdapter { }

    /// <summary>
    /// Declares no Fill, like the criteria adapter above it.
    /// </summary>
    public class tbl_student_all_List_Criteria_FinalTableAdapter : TypedTableAdapter { }
}
