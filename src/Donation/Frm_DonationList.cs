namespace CMS.Donation
{
    /// <summary>
    /// Donation Daily Report: the live donation receipts of a date, with their total.
    /// </summary>
    public class Frm_DonationList : Frm_Report
    {
        public Frm_DonationList() : base("Donation Daily Report")
        {
            AddDate("@Date", "Date");
            AddQuery("DonationList", frm_Donation_Installment.Receipts + "[m].[trandate]=@Date ORDER BY [m].[TransactionID]");
            AddQuery("Total", "SELECT COUNT(*) AS [Receipts],ISNULL(SUM([TotalCredit]),0) AS [Total] FROM [tbl_DonationMaster] WHERE [trandate]=@Date AND [TransactionStatus]=1");
        }
    }
}
