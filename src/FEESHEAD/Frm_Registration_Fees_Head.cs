namespace CMS.FEESHEAD
{
    /// <summary>
    /// Registration Fees Head: the registration fee heads and amounts (TranTypeID 3).
    /// </summary>
    public class Frm_Registration_Fees_Head : Frm_Fees_Head
    {
        public Frm_Registration_Fees_Head() : base("Registration Fees Head", 3)
        {
        }
    }
}
