using System;
using System.Windows.Forms;

namespace CMS
{
    public partial class Frm_Admission : Form
    {
        /// <summary>
        /// Starts a new admission: clears the form and marks the admission, student and transaction
        /// as new, so that Save allocates their IDs and inserts them.
        /// </summary>
        private void cmdAddNew_Click(object sender, EventArgs e)
        {
            ClearAllFields();
            Statics.Flag_Admission_N_E = "New";
            Statics.Flag_Student_N_E = "New";
            Statics.Flag_Transaction_N_E = "New";
            ControlEnds(false);
        }

        /// <summary>
        /// true at the ends of an entry (form opened for a new admission, or one just saved): Add
        /// New is offered and Save waits for it; false while an admission is being entered or
        /// edited.
        /// </summary>
        private void ControlEnds(bool value)
        {
            cmdAddNew.Enabled = value;
            cmdSave.Enabled = !value;
        }

        /// <summary>
        /// Lists the fee heads of the chosen course and fee type, with their total as the fees
        /// and as the course fees limit.
        /// </summary>
        private void cmbFeesType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbFeesType_SelectedIndexChanged_Event();
            CalculateTotalFees();
        }

        /// <summary>
        /// The course fees: the sum of the listed fee heads in whole rupees, as the form totals the
        /// admission's fees, which may not exceed it.
        /// </summary>
        private void CalculateTotalFees()
        {
            int total = 0;
            for (int i = 0; i < gridFeesHead.RowCount; i++)
                total += Convert.ToInt32(gridFeesHead.Rows[i].Cells[4].Value);
            lblTotalFees.Text = total.ToString();
        }

        /// <summary>
        /// Spreads the amount paid over the fee heads in their order (Cells[8]), each head taking
        /// at most its own amount.
        /// </summary>
        private void txtFeesPaid_Leave(object sender, EventArgs e)
        {
            decimal left = Convert.ToDecimal(txtFeesPaid.Text);
            for (int i = 0; i < gridFeesHead.RowCount; i++)
            {
                decimal paid = Math.Min(left, Convert.ToDecimal(gridFeesHead.Rows[i].Cells[4].Value));
                gridFeesHead.Rows[i].Cells[8].Value = paid;
                left -= paid;
            }
        }

        private void cmdGetSubjectDetails_Click(object sender, EventArgs e)
        {
            GetSubjectDetails();
        }

        private void cmdRefreshCaste_Click(object sender, EventArgs e)
        {
            tbl_CasteTableAdapter.Fill(dS_Cast.tbl_Caste);
        }

        private void cmdRefreshSubCaste_Click(object sender, EventArgs e)
        {
            tbl_SubCasteTableAdapter.Fill(dS_Subcaste.tbl_SubCaste);
        }
    }
}
