namespace CMS.RDLC.AdmissionCount
{
    /// <summary>
    /// Admission Count Category [M&amp;F]: admitted students of an academic year counted per course and category,
    /// male and female.
    /// </summary>
    public class Print_Admission_CategoryWise : Frm_Report
    {
        public Print_Admission_CategoryWise() : base("Admission Count Category [M&F]")
        {
            AddAcademicYear();
            AddQuery("AdmissionCount", Print_Admission_Affiliation.CountQuery("Category", "[g].[categorycode]",
                "LEFT JOIN [tbl_Category] [g] ON [g].[categoryid]=[s].[categoryid]"));
        }
    }
}
