using System;
using System.Data.SqlClient;

namespace CMS
{
    /// <summary>
    /// Other Fees Collection: exam and other fees (every type but admission) of an admitted
    /// student, with the exam class and exam month; heads from the fee structure; receipt.
    /// </summary>
    public class Frm_Other_Fees_Collection : Frm_Fees_Entry
    {
        private System.Windows.Forms.ComboBox cmbExamClass, cmbExamMonth;

        public Frm_Other_Fees_Collection() : base("Other Fees Collection", AdmissionList, "&Save")
        {
            AddTranType(" WHERE [TranTypeID]<>1");
            cmbExamClass = AddCombo("cmbExamClass", "Exam Class", "SELECT [Id],[CourseExam] FROM [tbl_Course_Exam] WHERE [CourseID]=0");
            cmbExamClass.SelectedIndexChanged += (s, e) => LoadHeads();
            cmbExamMonth = AddCombo("cmbExamMonth", "Exam Month", "SELECT [ID],[ExamMonth] FROM [tbl_ExamMonth] ORDER BY [ID]");
            AddPayment(true);
        }

        protected override int ExClassID
        {
            get { return cmbExamClass == null ? 0 : Convert.ToInt32(cmbExamClass.SelectedValue); }
        }

        /// <summary>The exam classes of the student's course, then the heads.</summary>
        protected override void OnChosen()
        {
            Fill(cmbExamClass, "SELECT [Id],[CourseExam] FROM [tbl_Course_Exam] WHERE [CourseID]=@CourseID ORDER BY [Id]", new SqlParameter("@CourseID", CourseID));
            LoadHeads();
        }

        protected override void SaveEntry()
        {
            if (!Chose("Student") || !PaymentOK())
                return;
            if (Convert.ToInt32(cmbTranType.SelectedValue) == 4 && (cmbExamClass.SelectedValue == null || cmbExamMonth.SelectedValue == null))
            {
                System.Windows.Forms.MessageBox.Show("Select Exam Class and Exam Month.");
                return;
            }
            SaveReceipt(Convert.ToInt32(cmbTranType.SelectedValue), Convert.ToInt32(Chosen["StudentID"]), Convert.ToInt32(Chosen["admissionID"]),
                cmbExamMonth.SelectedValue == null ? "-" : cmbExamMonth.Text, Convert.ToInt32(cmbExamMonth.SelectedValue));
        }
    }
}
