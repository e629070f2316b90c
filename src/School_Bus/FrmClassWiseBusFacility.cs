namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Register: a class's students enrolled for the school bus, with route, pickup
    /// route, travel type and amounts.
    /// </summary>
    public class FrmClassWiseBusFacility : Frm_Report
    {
        public FrmClassWiseBusFacility() : base("School Bus Register")
        {
            AddAcademicYear();
            AddCourse();
            AddQuery("BusRegister", "SELECT [GRN],[Student],[Route],[Pickup],[TravelType],[MonthlyPay],[TotalAmount] FROM ("
                + PrintSchoolBusFeesBalanceAll.Enrolled + ") [b] WHERE [Year]=@AcademicYear AND [CourseID]=@CourseID ORDER BY [Student]");
        }
    }
}
