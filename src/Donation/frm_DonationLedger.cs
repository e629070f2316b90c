namespace CMS.Donation
{
    /// <summary>
    /// Donation Ledger: a student's donation (amount agreed, paid, balance) and its receipts, the
    /// student found by name.
    /// </summary>
    public class frm_DonationLedger : Frm_Report
    {
        public frm_DonationLedger() : base("Donation Ledger")
        {
            AddText("@Name", "Student");
            AddQuery("Donation", frm_Donation_Installment.Donations + "WHERE [Student] LIKE '%'+@Name+'%' ORDER BY [Student],[DonationID]");
            AddQuery("Payments", frm_Donation_Installment.Receipts + "[s].[firstname]+' '+[s].[middlename]+' '+[s].[lastname] LIKE '%'+@Name+'%' ORDER BY [m].[trandate],[m].[TransactionID]");
        }
    }
}
