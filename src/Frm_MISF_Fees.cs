using CMS.FEESHEAD;

namespace CMS
{
    /// <summary>
    /// Miscellaneous Fees: the miscellaneous fee heads and amounts (TranTypeID 5).
    /// </summary>
    public class Frm_MISF_Fees : Frm_Fees_Head
    {
        public Frm_MISF_Fees() : base("Miscellaneous Fees", 5)
        {
        }
    }
}
