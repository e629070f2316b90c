/*
 * Lists the admission fee heads of one course, fee type and year, then their total; both queries
 * share one FROM and WHERE fragment, so the listed rows and the sum always cover the same heads.
 */
namespace CMS.Reports.FeeStructure
{
    /// <summary>
    /// Admission Fee Structure: the admission fee heads of a course, fee type and year, with their total.
    /// </summary>
    public class Print_Fee_Structure : Frm_Report
    {
        /// <summary>
        /// A change to this filter changes the list and its total together.
        /// </summary>
        private const string Structure = @" FROM [tbl_Fees_Head_Master] [m] INNER JOIN [tbl_FeesHeadType] [h] ON [h].[FeesHeadTypeID]=[m].[FeesHeadTypeID]
                WHERE [m].[TranTypeID]=1 AND [m].[CourseID]=@CourseID AND [m].[FeesTypeID]=@FeesTypeID AND [m].[AcademicYear]=@AcademicYear";

        public Print_Fee_Structure() : base("Admission Fee Structure")
        {
            AddCourse();
            AddCombo("@FeesTypeID", "Fee Type", "tbl_Fees_Type", "feestypeid", "feestype", " ORDER BY [feestype]");
            AddAcademicYear();
            AddQuery("FeeStructure", "SELECT [m].[srno] AS [Sr. No.],[h].[FeesHeadName] AS [Fees Head],[m].[FeesHeadAmount] AS [Amount]" + Structure + " ORDER BY [m].[srno]");
            // ISNULL turns the null sum of an empty selection into 0.
            AddQuery("Total", "SELECT ISNULL(SUM([m].[FeesHeadAmount]),0) AS [Total]" + Structure);
        }
    }
}
