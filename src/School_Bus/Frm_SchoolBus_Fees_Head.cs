using CMS.FEESHEAD;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Fees Head: the school bus fee heads and amounts (TranTypeID 6).
    /// </summary>
    public class Frm_SchoolBus_Fees_Head : Frm_Fees_Head
    {
        public Frm_SchoolBus_Fees_Head() : base("School Bus Fees Head", 6)
        {
        }
    }
}
