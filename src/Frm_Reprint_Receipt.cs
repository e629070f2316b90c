using System;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Reprint Receipt: a live receipt found by its number, or by the student's name and its
    /// date, shown again in the receipt format with the user who made it.
    /// </summary>
    public class Frm_Reprint_Receipt : Frm_Fees_Entry
    {
        public Frm_Reprint_Receipt() : base("Reprint Receipt", ReceiptList
            + "([m].[TranTypeNo]=@Number OR ([s].[firstname]+' '+[s].[lastname] LIKE @Search AND [m].[trandate]=@Date))", "&Reprint")
        {
            AddField(new DateTimePicker { Name = "dtpDate", Width = 110, Format = DateTimePickerFormat.Short }, "Date", true);
        }

        protected override void SaveEntry()
        {
            if (Chose("Receipt"))
                ShowReceipt(Convert.ToInt32(Chosen["transactionID"]), Convert.ToInt32(Chosen["AdmissionID"]), Convert.ToInt32(Chosen["User_ID"]));
        }
    }
}
