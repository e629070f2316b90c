/*
 * Describes the four tables an admission receipt is built from and the adapters that fill them.
 * Each adapter runs one parameterised query keyed by a user id or a transaction id. The login
 * table takes the user id, while the master, detail and admission tables all take the same
 * transaction id. The receipt is complete only when all four are filled for one transaction.
 */
using System.Data.SqlClient;

namespace CMS
{
    /// <summary>
    /// The rows an admission receipt prints (RECEIPT_FORAMT Format01/02): the user who took it, the
    /// transaction with its student and course, the fee heads paid, and the admission.
    /// </summary>
    public partial class DS_Admission : TypedDataSet
    {
        /// <summary>
        /// Each property passes its table type to the base Table method, so the four tables are
        /// reached by type.
        /// </summary>
        public rpt_DS_Admission_LoginDataTable rpt_DS_Admission_Login { get { return Table<rpt_DS_Admission_LoginDataTable>(); } }
        public rpt_DS_transactionMasterDataTable rpt_DS_transactionMaster { get { return Table<rpt_DS_transactionMasterDataTable>(); } }
        public rpt_DS_Transaction_DetailDataTable rpt_DS_Transaction_Detail { get { return Table<rpt_DS_Transaction_DetailDataTable>(); } }
        public rpt_DS_Admission_RDataTable rpt_DS_Admission_R { get { return Table<rpt_DS_Admission_RDataTable>(); } }

        public class rpt_DS_Admission_LoginDataTable : TypedDataTable
        {
            /// <summary>
            /// Columns marked ":int", ":date" or ":decimal" carry that suffix in their definition,
            /// and the others are given by name alone.
            /// </summary>
            public rpt_DS_Admission_LoginDataTable() : base("rpt_DS_Admission_Login", "id:int", "fullname", "userName", "userType") { }
        }

        public class rpt_DS_transactionMasterDataTable : TypedDataTable
        {
            /// <summary>
            /// The column list follows the SELECT of rpt_DS_transactionMasterTableAdapter name for
            /// name.
            /// </summary>
            public rpt_DS_transactionMasterDataTable() : base("rpt_DS_transactionMaster", "transactionID:int", "TranIni", "TranTypeNo:int",
                "trandate:date", "AdmissionID:int", "studentID:int", "firstname", "middlename", "lastname", "coursename", "AcademicYear",
                "TotalDebit:decimal", "TotalCredit:decimal", "PaymentMode", "PaymentDetails") { }
        }

        public class rpt_DS_Transaction_DetailDataTable : TypedDataTable
        {
            public rpt_DS_Transaction_DetailDataTable() : base("rpt_DS_Transaction_Detail", "TransactionID:int", "FeesHeadTypeID:int",
                "FeesHeadName", "FeesHeadAmount:decimal") { }
        }

        public class rpt_DS_Admission_RDataTable : TypedDataTable
        {
            public rpt_DS_Admission_RDataTable() : base("rpt_DS_Admission_R", "admissionID:int", "GRN:int", "RollNumber:int",
                "admissionDate:date", "admissionyear", "studentID:int", "firstname", "middlename", "lastname", "mothername",
                "FatherFullName", "gender", "mobile", "Address", "coursename", "TotalFees:decimal", "SubjectList") { }
        }
    }
}

namespace CMS.DS_AdmissionTableAdapters
{
    public class rpt_DS_Admission_LoginTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Admission.rpt_DS_Admission_LoginDataTable t, int userId)
        {
            // Keyed by tbl_Login's id, so it yields at most one row when id is unique.
            return Fill(t, "SELECT [id],[fullname],[userName],[userType] FROM [tbl_Login] WHERE [id]=@ID", new SqlParameter("@ID", userId));
        }
    }

    public class rpt_DS_transactionMasterTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Admission.rpt_DS_transactionMasterDataTable t, int transactionId)
        {
            // LEFT JOINs keep the transaction row when its student or course is missing, and the
            // name columns are then NULL.
            return Fill(t, "SELECT [m].[transactionID],[m].[TranIni],[m].[TranTypeNo],[m].[trandate],[m].[AdmissionID],[m].[studentID],"
                + "[s].[firstname],[s].[middlename],[s].[lastname],[c].[coursename],[m].[AcademicYear],[m].[TotalDebit],[m].[TotalCredit],"
                + "[m].[PaymentMode],[m].[PaymentDetails] FROM [tbl_TransactionMaster] [m] "
                + "LEFT JOIN [tbl_Student] [s] ON [s].[studentID]=[m].[studentID] LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[m].[CourseId] "
                + "WHERE [m].[transactionID]=@ID", new SqlParameter("@ID", transactionId));
        }
    }

    public class rpt_DS_Transaction_DetailTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Admission.rpt_DS_Transaction_DetailDataTable t, int transactionId)
        {
            // One row per fee head of the transaction, in FeesHeadTypeID order. A head type
            // missing from tbl_FeesHeadType still prints its amount with a NULL name.
            return Fill(t, "SELECT [d].[TransactionID],[d].[FeesHeadTypeID],[h].[FeesHeadName],[d].[FeesHeadAmount] FROM [tbl_TransactionDetail] [d] "
                + "LEFT JOIN [tbl_FeesHeadType] [h] ON [h].[FeesHeadTypeID]=[d].[FeesHeadTypeID] WHERE [d].[TransactionID]=@ID "
                + "ORDER BY [d].[FeesHeadTypeID]", new SqlParameter("@ID", transactionId));
        }
    }

    public class rpt_DS_Admission_RTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Admission.rpt_DS_Admission_RDataTable t, int transactionId)
        {
            // Takes the transaction id and reaches the admission through
            // tbl_TransactionMaster.AdmissionID. The INNER JOIN returns no row for a transaction
            // without an admission.
            return Fill(t, "SELECT [a].[admissionID],[a].[GRN],[a].[RollNumber],[a].[admissionDate],[a].[admissionyear],[s].[studentID],"
                + "[s].[firstname],[s].[middlename],[s].[lastname],[s].[mothername],[s].[FatherFullName],[s].[gender],[s].[mobile],[s].[Address],"
                + "[c].[coursename],[a].[TotalFees],[a].[SubjectList] FROM [tbl_TransactionMaster] [m] "
                + "INNER JOIN [tbl_Admission] [a] ON [a].[admissionID]=[m].[AdmissionID] LEFT JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid] "
                + "LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[a].[courseid] WHERE [m].[transactionID]=@ID", new SqlParameter("@ID", transactionId));
        }
    }
}
