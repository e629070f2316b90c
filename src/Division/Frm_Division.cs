namespace CMS.Division
{
    /// <summary>
    /// Division: the divisions (tbl_Division).
    /// </summary>
    public class Frm_Division : Frm_Master
    {
        public Frm_Division() : base("Division", "tbl_Division", "ID")
        {
            AddText("DivisionName", "Division", true, true);
        }
    }
}
