namespace CMS.Accounts.Bill
{
    /// <summary>
    /// Bill Entry: the bills received from accounts (tbl_Acc_Bill): date, account, bill number, amount and remarks.
    /// </summary>
    public class Frm_Bill_Entry : Frm_Master
    {
        public Frm_Bill_Entry() : base("Bill Entry", "tbl_Acc_Bill", "ID")
        {
            AddDate("BillDate", "Date");
            AddCombo("AccountID", "Account", "tbl_Acc_Account", "ID", "FullName");
            AddText("BillNo", "Bill No", true, false);
            AddText("Amount", "Amount", true, false);
            AddText("Remarks", "Remarks", false, false);
        }
    }
}
