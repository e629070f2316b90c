namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Manual TC Sections: the sections (Z_ManualTC_Sections) of the manual-TC courses.
    /// </summary>
    public class frm_ManualTC_Sections : Frm_Master
    {
        public frm_ManualTC_Sections() : base("Manual TC Sections", "Z_ManualTC_Sections", "SectionID")
        {
            AddText("Sections", "Section", true, true);
        }
    }
}
