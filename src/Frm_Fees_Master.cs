using CMS.FEESHEAD;

namespace CMS
{
    /// <summary>
    /// Fees Master: the admission fee structure (TranTypeID 1) of a fee type and year over all
    /// courses: every course's heads listed together, and created for each course that has none.
    /// </summary>
    public class Frm_Fees_Master : Frm_Fees_Head
    {
        public Frm_Fees_Master() : base("Fees Master", 1)
        {
            AllCourses = true;
            AddFeesType();
            AddAcademicYear();
        }
    }
}
