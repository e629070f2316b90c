namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Balance Fees Class Wise: the bus fees, paid and balance of a class's enrolled students.
    /// </summary>
    public class PrintSchoolBusFeesBalance : Frm_Report
    {
        public PrintSchoolBusFeesBalance() : base("School Bus Balance Fees Class Wise")
        {
            AddAcademicYear();
            AddCourse();
            AddQuery("BusFeesBalance", PrintSchoolBusFeesBalanceAll.Balances + "WHERE [Year]=@AcademicYear AND [CourseID]=@CourseID ORDER BY [Student]");
        }
    }
}
