namespace CMS.Staff
{
    /// <summary>
    /// Staff: the staff (tbl_Staff) with their type, mobiles, bank account, section, basic pay
    /// and whether they are active; the salary screens read them.
    /// </summary>
    public class frmStaff : Frm_Master
    {
        public frmStaff() : base("Staff", "tbl_Staff", "StaffID")
        {
            AddCombo("StaffTypeID", "Staff Type", "tbl_StaffType", "StaffTypeID", "StaffType");
            AddText("StaffName", "Staff Name", true, false);
            AddText("MobileNumber1", "Mobile 1", false, false);
            AddText("MobileNumber2", "Mobile 2", false, false);
            AddCombo("BankID", "Bank", "tbl_Bank", "BankID", "BankName");
            AddText("IFSCCode", "IFSC Code", false, false);
            AddText("AccountNumber", "Account Number", false, false);
            AddCombo("SectionId", "Section", "tbl_Sections", "ID", "Sections");
            AddText("BASIC_FIXED_PAY", "Basic Pay", true, false);
            AddCheck("IsActive", "Active");
        }
    }
}
