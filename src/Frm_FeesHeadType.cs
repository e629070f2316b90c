using System;
using System.Data.SqlClient;

namespace CMS
{
    /// <summary>
    /// Fees Head Type: the fee-head names (tbl_FeesHeadType), each of a transaction type (tbl_TranType), saved through
    /// ClsFeesHeadType with the type's initials as FType; the type's ID, which the Cls class does not write, is set after.
    /// </summary>
    public class Frm_FeesHeadType : Frm_Master
    {
        public Frm_FeesHeadType() : base("Fees Head Type", "tbl_FeesHeadType", "FeesHeadTypeID")
        {
            AddText("FeesHeadName", "Fees Head Name", true, true);
            AddCombo("TranTypeID", "Transaction Type", "tbl_TranType", "TranTypeID", "TranIni");
        }

        protected override void SaveRow(int id, string N_E)
        {
            ClsFeesHeadType D = new ClsFeesHeadType();
            D.FeesHeadTypeID = id;
            D.FeesHeadName = (string)Value("FeesHeadName");
            D.FType = Controls.Find("cmbTranTypeID", true)[0].Text;
            D.User_ID = Statics.UserID;
            D.DateModified = DateTime.Now;
            D.Insert(D, N_E);
            Functions.Scalar("UPDATE [tbl_FeesHeadType] SET [TranTypeID]=@TranTypeID WHERE [FeesHeadTypeID]=@ID",
                new SqlParameter("@TranTypeID", Value("TranTypeID")), new SqlParameter("@ID", id));
        }
    }
}
