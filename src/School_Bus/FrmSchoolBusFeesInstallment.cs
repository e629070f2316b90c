using System;
using System.Data.SqlClient;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Fees Installment: an enrolled student's bus fees, paid and balance; an
    /// installment (TranTypeID 6) of at most the balance, shared over the bus fee heads still
    /// unpaid; receipt.
    /// </summary>
    public class FrmSchoolBusFeesInstallment : Frm_Fees_Entry
    {
        public FrmSchoolBusFeesInstallment() : base("School Bus Fees Installment",
            PrintSchoolBusFeesBalanceAll.Enrolled + "WHERE [Student] LIKE @Search OR [GRN]=@Number OR [admissionID]=@Number", "&Save")
        {
            AddPayment(false);
        }

        /// <summary>The bus fee heads of the student's course, each with what the student's live bus receipts have not yet paid.</summary>
        protected override void LoadHeads()
        {
            LoadHeads(@"SELECT [m].[FeesHeadMasterID],[m].[FeesHeadTypeID],[h].[FeesHeadName],[m].[FeesHeadAmount] AS [Amount],
                [m].[FeesHeadAmount]-ISNULL((SELECT SUM([d].[FeesHeadAmount]) FROM [tbl_TransactionDetail] [d] INNER JOIN [tbl_TransactionMaster] [t] ON [t].[transactionID]=[d].[TransactionID]
                WHERE [t].[AdmissionID]=@AdmissionID AND [t].[TranTypeID]=6 AND [t].[TransactionStatus]=1 AND [d].[FeesHeadMasterID]=[m].[FeesHeadMasterID]),0) AS [Balance]
                FROM [tbl_Fees_Head_Master] [m] INNER JOIN [tbl_FeesHeadType] [h] ON [h].[FeesHeadTypeID]=[m].[FeesHeadTypeID]
                WHERE [m].[TranTypeID]=6 AND [m].[CourseID] IN (0,@CourseID) ORDER BY [m].[FeesHeadMasterID],[m].[srno]",
                new SqlParameter("@AdmissionID", Chosen["admissionID"]), new SqlParameter("@CourseID", CourseID));
            Balance = Convert.ToDecimal(Chosen["Balance"]);
            ShowBalance();
        }

        protected override void SaveEntry()
        {
            if (Chose("Student") && PaymentOK())
                SaveReceipt(6, Convert.ToInt32(Chosen["StudentID"]), Convert.ToInt32(Chosen["admissionID"]), "-", 0);
        }
    }
}
