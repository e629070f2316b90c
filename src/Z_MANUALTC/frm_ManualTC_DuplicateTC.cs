using Microsoft.Reporting.WinForms;

namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Create Duplicate TC: a manual TC printed again with the chosen TC type (duplicate), each print logged in
    /// Z_ManualTC_Log, whose rows the list shows.
    /// </summary>
    public class frm_ManualTC_DuplicateTC : Frm_Master
    {
        private ReportViewer reportViewer1;

        public frm_ManualTC_DuplicateTC() : base("Create Duplicate TC", "Z_ManualTC_Log", "ID")
        {
            AddCombo("Z_ManualTC_StudentData_ID", "TC of", "Z_ManualTC_StudentData", "ID", "StudentName");
            AddCombo("TCTYPEID", "TC Type", "Z_ManualTC_TCType", "TCTypeID", "TCType");
            reportViewer1 = Frm_Certificate.NewViewer(this);
        }

        /// <summary>Every print is a new log row, also when a listed one was picked.</summary>
        protected override void SaveRow(int id, string N_E)
        {
            frm_ManualTC_StudentData.LogAndPrint(reportViewer1, Value("Z_ManualTC_StudentData_ID"), Value("TCTYPEID"));
        }
    }
}
