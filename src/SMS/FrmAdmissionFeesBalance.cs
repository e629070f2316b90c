using System;
using System.Windows.Forms;

namespace CMS.SMS
{
    /// <summary>
    /// SMS Admission Fees Balance: the admitted students of a class with an admission-fee
    /// balance; Send SMS sends each one's parent (the student's mobile) the balance through ClsSmsHub.
    /// </summary>
    public class FrmAdmissionFeesBalance : Frm_Fees_Entry
    {
        public FrmAdmissionFeesBalance() : base("SMS Admission Fees Balance", AdmissionList + " AND [courseid]=@CourseID AND [TotalFees]>[Paid]", "Send &SMS")
        {
            AddCombo("cmbCourseID", "Class", "SELECT [courseid],[coursename] FROM [tbl_Course] ORDER BY [coursename]", true);
        }

        protected override void SaveEntry()
        {
            try
            {
                ClsSmsHub sms = new ClsSmsHub();
                foreach (DataGridViewRow row in dgList.Rows)
                    sms.SendSmsTAG(Statics.SMSURL, Statics.SMSUserID, Statics.SMSAuthKey, Statics.SenderID, Convert.ToString(row.Cells["mobile"].Value),
                        "Dear Parent, Rs." + Convert.ToDecimal(row.Cells["Balance"].Value).ToString("0.00") + " admission fees of " + row.Cells["Student"].Value
                        + " are pending. Please pay at the college office.", "TRANS", "", "");
                MessageBox.Show("SMS Sent to all students.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Sending SMS : " + ex.Message);
            }
        }
    }
}
