namespace CMS.Staff
{
    /// <summary>
    /// Staff Type: the staff types (tbl_StaffType).
    /// </summary>
    public class frmStaffType : Frm_Master
    {
        public frmStaffType() : base("Staff Type", "tbl_StaffType", "StaffTypeID")
        {
            AddText("StaffType", "Staff Type", true, true);
        }
    }
}
