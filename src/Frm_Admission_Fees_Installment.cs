using System;
using System.Data.SqlClient;

namespace CMS
{
    /// <summary>
    /// Admission Fees Next Installment: an admitted student's next installment of the admission
    /// fees (TranTypeID 1), at most the balance, shared over the heads still unpaid; receipt.
    /// </summary>
    public class Frm_Admission_Fees_Installment : Frm_Fees_Entry
    {
        public Frm_Admission_Fees_Installment() : base("Admission Fees Next Installment", AdmissionList, "&Save")
        {
            AddPayment(false);
        }

        /// <summary>The admission's fee heads, each with what its live admission receipts have not yet paid.</summary>
        protected override void LoadHeads()
        {
            LoadHeads(@"SELECT [m].[FeesHeadMasterID],[m].[FeesHeadTypeID],[h].[FeesHeadName],[m].[FeesHeadAmount] AS [Amount],
                [m].[FeesHeadAmount]-ISNULL((SELECT SUM([d].[FeesHeadAmount]) FROM [tbl_TransactionDetail] [d] INNER JOIN [tbl_TransactionMaster] [t] ON [t].[transactionID]=[d].[TransactionID]
                WHERE [t].[AdmissionID]=@AdmissionID AND [t].[TranTypeID]=1 AND [t].[TransactionStatus]=1 AND [d].[FeesHeadTypeID]=[m].[FeesHeadTypeID]),0) AS [Balance]
                FROM [tbl_Fees_Head_Master] [m] INNER JOIN [tbl_FeesHeadType] [h] ON [h].[FeesHeadTypeID]=[m].[FeesHeadTypeID]
                WHERE [m].[FeesHeadMasterID]=@FeesHeadMasterID AND [m].[TranTypeID]=1 ORDER BY [m].[srno]",
                new SqlParameter("@AdmissionID", Chosen["admissionID"]), new SqlParameter("@FeesHeadMasterID", Chosen["FeesHeadMasterID"]));
            Balance = Convert.ToDecimal(Chosen["Balance"]);
            ShowBalance();
        }

        protected override void SaveEntry()
        {
            if (Chose("Student") && PaymentOK())
                SaveReceipt(1, Convert.ToInt32(Chosen["StudentID"]), Convert.ToInt32(Chosen["admissionID"]), "-", 0);
        }
    }
}
