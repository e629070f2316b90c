namespace CMS
{
    /// <summary>
    /// Sub Caste: the sub-castes (tbl_SubCaste) that the admission form lists.
    /// </summary>
    public class Frm_SubCaste : Frm_Master
    {
        public Frm_SubCaste() : base("Sub Caste", "tbl_SubCaste", "SubCasteID")
        {
            AddText("SubCaste", "Sub Caste", true, true);
            AddText("Description", "Description", false, false);
        }
    }
}
