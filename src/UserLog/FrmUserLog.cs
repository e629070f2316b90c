namespace CMS.UserLog
{
    /// <summary>
    /// User Log: each user's logins and logouts in a date range (tbl_User_Log).
    /// </summary>
    public class FrmUserLog : Frm_Report
    {
        public FrmUserLog() : base("User Log")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("UserLog", @"SELECT [l].[fullname] AS [User],[u].[LoginTime] AS [Login],[u].[LogoutTime] AS [Logout]
                FROM [tbl_User_Log] [u] LEFT JOIN [tbl_Login] [l] ON [l].[id]=[u].[UserId]
                WHERE [u].[LoginTime]>=@FromDate AND [u].[LoginTime]<DATEADD(day,1,@ToDate) ORDER BY [User],[u].[LoginTime]");
        }
    }
}
