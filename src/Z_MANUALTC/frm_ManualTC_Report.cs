namespace CMS.Z_MANUALTC
{
    /// <summary>
    /// Edit TC Details: the list of manual TCs; the selected one opens for editing and is saved (and printed) again.
    /// </summary>
    public class frm_ManualTC_Report : frm_ManualTC_StudentData
    {
        public frm_ManualTC_Report() : base("Edit TC Details") { }
    }
}
