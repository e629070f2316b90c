namespace CMS.PROSREGS
{
    /// <summary>
    /// Outside Student Report Detail: the prospectus and registration receipts of Print_Prospectus_Fees with each one's fee heads.
    /// </summary>
    public class Print_Prospectus_Fees_Details : Frm_Report
    {
        public Print_Prospectus_Fees_Details() : base("Outside Student Report Detail")
        {
            AddDate("@FromDate", "From");
            AddDate("@ToDate", "To");
            AddQuery("ProspectusFeesDetails", "SELECT " + CashReport.ReceiptNo + ",[t].[TranType] AS [Transaction Type]," + CashReport.Student
                + ",[h].[FeesHeadName] AS [Fee Head],[d].[FeesHeadAmount] AS [Amount]" + CashReport.Receipts + CashReport.Heads
                + Print_Prospectus_Fees.Where + CashReport.InOrder);
            AddQuery("Total", CashReport.HeadTotals(Print_Prospectus_Fees.Where));
        }
    }
}
