namespace CMS.Sections
{
    /// <summary>
    /// Sections: the sections (tbl_Sections) that courses belong to.
    /// </summary>
    public class Frm_Sections : Frm_Master
    {
        public Frm_Sections() : base("Sections", "tbl_Sections", "ID")
        {
            AddText("Sections", "Section", true, true);
        }
    }
}
