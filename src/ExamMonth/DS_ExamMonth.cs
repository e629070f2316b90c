namespace CMS.ExamMonth
{
    /// <summary>
    /// The exam months (tbl_ExamMonth) as its table adapter fills and updates them.
    /// </summary>
    public class DS_ExamMonth : TypedDataSet
    {
        public tbl_ExamMonthDataTable tbl_ExamMonth { get { return Table<tbl_ExamMonthDataTable>(); } }

        public class tbl_ExamMonthDataTable : TypedDataTable
        {
            public tbl_ExamMonthDataTable() : base("tbl_ExamMonth", "ID:int", "ExamMonth")
            {
            }
        }
    }
}
