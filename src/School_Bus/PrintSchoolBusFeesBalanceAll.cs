namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Balance Fees All: every enrolled student's bus fees, paid (live bus receipts,
    /// TranTypeID 6) and balance.
    /// </summary>
    public class PrintSchoolBusFeesBalanceAll : Frm_Report
    {
        /// <summary>The live bus enrolments with route, pickup, travel type, amounts, paid and balance; the screens add a WHERE.</summary>
        internal const string Enrolled = @"SELECT *,[TotalAmount]-[Paid] AS [Balance] FROM (SELECT [f].[ID] AS [BusFacilityID],[f].[AdmissionID] AS [admissionID],[a].[GRN],
            [s].[firstname]+' '+[s].[middlename]+' '+[s].[lastname] AS [Student],[c].[coursename] AS [Course],[f].[AdmissionYear] AS [Year],
            [r].[RouteFrom]+' - '+[r].[RouteTo] AS [Route],[p].[RouteFrom]+' - '+[p].[RouteTo] AS [Pickup],[v].[TravelType],[f].[MonthlyPay],[f].[TotalAmount],
            ISNULL((SELECT SUM([t].[TotalCredit]) FROM [tbl_TransactionMaster] [t] WHERE [t].[AdmissionID]=[f].[AdmissionID] AND [t].[TranTypeID]=6
            AND [t].[TransactionStatus]=1),0) AS [Paid],[f].[StudentID],[f].[CourseID]
            FROM [tbl_BusFacility] [f] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[f].[StudentID] LEFT JOIN [tbl_Admission] [a] ON [a].[admissionID]=[f].[AdmissionID]
            LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[f].[CourseID] LEFT JOIN [tbl_BusRoute] [r] ON [r].[ID]=[f].[RouteID]
            LEFT JOIN [tbl_BusRoute] [p] ON [p].[ID]=[f].[PickupRouteID] LEFT JOIN [tbl_Bus_TravelType] [v] ON [v].[TravelTypeID]=[f].[TravelTypeID]
            WHERE [f].[Status]=1) [x] ";

        /// <summary>The balance columns of the enrolments.</summary>
        internal const string Balances = "SELECT [GRN],[Student],[Course],[Year],[TotalAmount],[Paid],[Balance] FROM (" + Enrolled + ") [b] ";

        public PrintSchoolBusFeesBalanceAll() : base("School Bus Balance Fees All")
        {
            AddQuery("BusFeesBalance", Balances + "ORDER BY [Course],[Student]");
        }
    }
}
