using CMS.FEESHEAD;

namespace CMS
{
    /// <summary>
    /// Admission Fees Definition: the admission fee heads and amounts (TranTypeID 1) of a course,
    /// fee type and academic year, the rows Frm_Admission lists for them.
    /// </summary>
    public class Frm_Admission_Fees_Head : Frm_Fees_Head
    {
        public Frm_Admission_Fees_Head() : base("Admission Fees Definition", 1)
        {
            AddCourse();
            AddFeesType();
            AddAcademicYear();
        }
    }
}
