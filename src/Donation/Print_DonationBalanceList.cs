namespace CMS.Donation
{
    /// <summary>
    /// Donation Balance List Class Wise: the donations of a class's students, paid and balance.
    /// </summary>
    public class Print_DonationBalanceList : Frm_Report
    {
        public Print_DonationBalanceList() : base("Donation Balance List Class Wise")
        {
            AddAcademicYear();
            AddCourse();
            AddQuery("DonationBalance", "SELECT [GRN],[Student],[Date],[Amount],[Paid],[Balance] FROM (" + frm_Donation_Installment.Donations
                + ") [b] WHERE [Year]=@AcademicYear AND [CourseID]=@CourseID ORDER BY [Student]");
        }
    }
}
