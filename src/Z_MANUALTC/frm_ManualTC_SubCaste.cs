namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Sub Caste: the sub-castes (Z_ManualTC_SubCaste) that a manual TC names.
    /// </summary>
    public class frm_ManualTC_SubCaste : Frm_Master
    {
        public frm_ManualTC_SubCaste() : base("Manual TC Sub Caste", "Z_ManualTC_SubCaste", "SubCasteid")
        {
            AddText("SubCasteCode", "Sub Caste", true, true);
            AddText("Description", "Description", false, false);
        }
    }
}
