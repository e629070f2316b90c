namespace CMS
{
    /// <summary>
    /// Caste Master: the castes (tbl_Caste) that the admission form lists by their code.
    /// </summary>
    public class Frm_Caste : Frm_Master
    {
        public Frm_Caste() : base("Caste Master", "tbl_Caste", "Casteid")
        {
            AddText("CasteCode", "Caste", true, true);
            AddText("Description", "Description", false, false);
        }
    }
}
