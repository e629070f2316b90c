using System;

namespace CMS
{
    /// <summary>
    /// Prospectus And Miscellaneous Fees: prospectus or miscellaneous fees (TranTypeID 2 or 5)
    /// of a student of tbl_Student, for a course; heads from the fee structure; receipt.
    /// </summary>
    public class Frm_Student_ProReg : Frm_Fees_Entry
    {
        public Frm_Student_ProReg() : base("Prospectus And Miscellaneous Fees", @"SELECT * FROM (SELECT [studentID],[GRN],
            [firstname]+' '+[middlename]+' '+[lastname] AS [Student],[mobile] FROM [tbl_Student]) [x]
            WHERE [Student] LIKE @Search OR [GRN]=@Number OR [studentID]=@Number", "&Save")
        {
            AddCourse();
            AddTranType(" WHERE [TranTypeID] IN (2,5)");
            AddPayment(true);
        }

        protected override void SaveEntry()
        {
            if (Chose("Student") && PaymentOK())
                SaveReceipt(Convert.ToInt32(cmbTranType.SelectedValue), Convert.ToInt32(Chosen["studentID"]), 0, "-", 0);
        }
    }
}
