namespace CMS.ScholarshipEntries
{
    /// <summary>
    /// Scholarship Entries: per admission of a class the scholarship applied, sanctioned and remarks (tbl_Admission's scholarship columns).
    /// </summary>
    public class Frm_Scholarship_Entries : Frm_Assign
    {
        public Frm_Scholarship_Entries() : base("Scholarship Entries", "Scholarship", "ScholarshipSanctioned", "ScholarshipRemarks")
        {
        }
    }
}
