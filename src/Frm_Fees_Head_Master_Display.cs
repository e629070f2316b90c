namespace CMS
{
    /// <summary>
    /// Fees Head Master: read-only list of the defined fee structures (type, course, fee type,
    /// year, head and amount).
    /// </summary>
    public class Frm_Fees_Head_Master_Display : Frm_Report
    {
        public Frm_Fees_Head_Master_Display() : base("Fees Head Master")
        {
            AddQuery("FeesHeadMaster", @"SELECT [t].[TranType] AS [Type],[c].[coursename] AS [Course],[f].[feestype] AS [Fee Type],
                [m].[AcademicYear] AS [Year],[m].[srno] AS [Sr. No.],[h].[FeesHeadName] AS [Fees Head],[m].[FeesHeadAmount] AS [Amount]
                FROM [tbl_Fees_Head_Master] [m] INNER JOIN [tbl_FeesHeadType] [h] ON [h].[FeesHeadTypeID]=[m].[FeesHeadTypeID]
                LEFT JOIN [tbl_TranType] [t] ON [t].[TranTypeID]=[m].[TranTypeID] LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[m].[CourseID]
                LEFT JOIN [tbl_Fees_Type] [f] ON [f].[feestypeid]=[m].[FeesTypeID]
                ORDER BY [m].[TranTypeID],[m].[FeesHeadMasterID],[m].[srno]");
        }
    }
}
