namespace CMS.Accounts
{
    /// <summary>
    /// Account Head: the voucher account heads (tbl_Acc_Account_Head).
    /// </summary>
    public class Frm_Acc_Account_Head : Frm_Master
    {
        public Frm_Acc_Account_Head() : base("Account Head", "tbl_Acc_Account_Head", "ID")
        {
            AddText("AccountHead", "Account Head", true, true);
        }
    }
}
