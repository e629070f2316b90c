namespace CMS
{
    /// <summary>
    /// Admission Supplier: the admission referrers (tbl_AdmissionSup), name and contact.
    /// </summary>
    public class Frm_Admission_Sup : Frm_Master
    {
        public Frm_Admission_Sup() : base("Admission Supplier", "tbl_AdmissionSup", "AdmissionSupID")
        {
            AddText("AdmissionSupName", "Name", true, true);
            AddText("AdmissionSupContact", "Contact", false, false);
        }
    }
}
