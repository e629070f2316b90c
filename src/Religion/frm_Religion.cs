namespace CMS.Religion
{
    /// <summary>
    /// Religion: the religions (tbl_Religion) that the admission form lists.
    /// </summary>
    public class frm_Religion : Frm_Master
    {
        public frm_Religion() : base("Religion", "tbl_Religion", "ID")
        {
            AddText("Religion", "Religion", true, true);
        }
    }
}
