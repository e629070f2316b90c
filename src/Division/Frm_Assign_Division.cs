/*
 * Lets the user pick a division and write it into the admission rows of the students selected in
 * the Frm_Assign grid. SaveRows is this form's override of Frm_Assign's save step: it warns and
 * returns false when no division is chosen.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CMS.Division
{
    /// <summary>
    /// Assign Division: a division from tbl_Division for the selected students of a class (tbl_Admission.DivisionID).
    /// </summary>
    public class Frm_Assign_Division : Frm_Assign
    {
        private readonly ComboBox cmbDivision;

        public Frm_Assign_Division() : base("Assign Division")
        {
            cmbDivision = AddCombo("cmbDivision", "Division", "tbl_Division", "ID", "DivisionName", " ORDER BY [DivisionName]");
        }

        protected override bool SaveRows()
        {
            if (cmbDivision.SelectedValue == null)
            {
                MessageBox.Show("Please select a Division.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            List<DataGridViewRow> rows = SelectedStudents();
            // A null list stops the save and returns false, the same result as a missing division.
            if (rows == null)
                return false;
            foreach (DataGridViewRow row in rows)
                Update(row, new[] { "DivisionID" }, new[] { cmbDivision.SelectedValue });
            return true;
        }
    }
}
