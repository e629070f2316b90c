namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Caste: the castes (Z_ManualTC_Caste) that a manual TC names.
    /// </summary>
    public class frm_ManualTC_Caste : Frm_Master
    {
        public frm_ManualTC_Caste() : base("Manual TC Caste", "Z_ManualTC_Caste", "Casteid")
        {
            AddText("CasteCode", "Caste", true, true);
            AddText("Description", "Description", false, false);
        }
    }
}
