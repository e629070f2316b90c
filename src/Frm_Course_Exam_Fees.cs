using CMS.FEESHEAD;

namespace CMS
{
    /// <summary>
    /// Exam Fees Definition: the exam fee heads and amounts (TranTypeID 4) of a course's exam class.
    /// </summary>
    public class Frm_Course_Exam_Fees : Frm_Fees_Head
    {
        public Frm_Course_Exam_Fees() : base("Exam Fees Definition", 4)
        {
            AddCourse();
            AddExamClass();
        }
    }
}
