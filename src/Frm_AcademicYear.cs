using System;

namespace CMS
{
    /// <summary>
    /// Academic Year: the academic years (tbl_AcademicYear), the default year and the transaction date window, saved
    /// through ClsAcademicYear (a year saved as default clears the others' default).
    /// </summary>
    public class Frm_AcademicYear : Frm_Master
    {
        public Frm_AcademicYear() : base("Academic Year", "tbl_AcademicYear", "ID")
        {
            AddText("AcademicYear", "Academic Year", true, true);
            AddCheck("defaultYear", "Default Year");
            AddDate("TransactionMinDate", "Transactions From");
            AddDate("TransactionMaxDate", "To");
        }

        protected override void SaveRow(int id, string N_E)
        {
            ClsAcademicYear D = new ClsAcademicYear();
            D.ID = id;
            D.AcademicYear = (string)Value("AcademicYear");
            D.DefaultYear = (bool)Value("defaultYear") ? 1 : 0;
            D.TransactionMinDate = (DateTime)Value("TransactionMinDate");
            D.TransactionMaxDate = (DateTime)Value("TransactionMaxDate");
            D.User_ID = Statics.UserID;
            D.DateModified = DateTime.Now;
            D.Insert(D, N_E);
        }
    }
}
