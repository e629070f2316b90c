namespace CMS.Staff
{
    /// <summary>
    /// Staff Bank: the banks of staff accounts (tbl_Bank), saved through ClsStaffBank.
    /// </summary>
    public class frmStaffBank : Frm_Master
    {
        public frmStaffBank() : base("Staff Bank", "tbl_Bank", "BankID")
        {
            AddText("BankName", "Bank Name", true, true);
        }

        protected override void SaveRow(int id, string N_E)
        {
            ClsStaffBank D = new ClsStaffBank();
            D.BankID = id;
            D.BankName = (string)Value("BankName");
            D.Insert(D, N_E);
        }
    }
}
