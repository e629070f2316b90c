/*
 * Enrols an admitted student, picked from the base form's admission list, for the school bus. The
 * constructor adds route, pickup-route and travel-type combos and two amount boxes. SaveEntry
 * checks that a student is chosen and that the amounts parse. It then inserts one tbl_BusFacility
 * row with Status 1, copying the student, year and course from the chosen admission.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CMS.School_Bus
{
    /// <summary>
    /// School Bus Student Enrollment: enrols an admitted student for the school bus (route,
    /// pickup route, travel type, monthly pay and total amount) in tbl_BusFacility.
    /// </summary>
    public class FrmSchoolBusEnrollment : Frm_Fees_Entry
    {
        private ComboBox cmbRoute, cmbPickupRoute, cmbTravelType;
        private TextBox txtMonthlyPay, txtTotalAmount;

        public FrmSchoolBusEnrollment() : base("School Bus Student Enrollment", AdmissionList, "&Save")
        {
            // Route and pickup route share one query, so both offer the same routes, each shown as
            // 'From - To'.
            const string routes = "SELECT [ID],[RouteFrom]+' - '+[RouteTo] AS [Route] FROM [tbl_BusRoute] ORDER BY [RouteFrom],[RouteTo]";
            cmbRoute = AddCombo("cmbRoute", "Route", routes);
            cmbPickupRoute = AddCombo("cmbPickupRoute", "Pickup Route", routes);
            cmbTravelType = AddCombo("cmbTravelType", "Travel Type", "SELECT [TravelTypeID],[TravelType] FROM [tbl_Bus_TravelType] ORDER BY [TravelTypeID]");
            txtMonthlyPay = AddField(new TextBox { Name = "txtMonthlyPay", Width = 80 }, "Monthly Pay");
            txtTotalAmount = AddField(new TextBox { Name = "txtTotalAmount", Width = 80 }, "Total Amount");
        }

        protected override void SaveEntry()
        {
            int monthly, total;
            // When Chose returns false the save stops; the Chosen lookups below rely on it having
            // passed.
            if (!Chose("Student"))
                return;
            // The single | runs both TryParse calls, so monthly and total are both assigned. Total
            // must then be above zero, while monthly has no range check. For example, 0 and 6000
            // pass, but 500 and 0 fail.
            if (!int.TryParse(txtMonthlyPay.Text.Trim(), out monthly) | !int.TryParse(txtTotalAmount.Text.Trim(), out total) || total <= 0)
            {
                MessageBox.Show("Enter Monthly Pay and Total Amount.");
                // Focus goes to the total box even when monthly pay was the field that failed.
                txtTotalAmount.Focus();
                return;
            }
            try
            {
                // An unselected combo sends DBNull instead of failing. The row ID is fetched from
                // Functions.GetNewIDWithWhere as the parameters are built.
                Execute(@"INSERT INTO [tbl_BusFacility] ([ID],[AdmissionID],[RouteID],[PickupRouteID],[TravelTypeID],[MonthlyPay],[TotalAmount],[User_ID],[DateModified],
                    [Status],[StudentID],[AdmissionYear],[CourseID]) VALUES (@ID,@A,@R,@P,@T,@M,@Total,@U,GETDATE(),1,@S,@Y,@C)",
                    new SqlParameter("@ID", Functions.GetNewIDWithWhere("tbl_BusFacility", "ID", "")), new SqlParameter("@A", Chosen["admissionID"]),
                    new SqlParameter("@R", cmbRoute.SelectedValue ?? DBNull.Value), new SqlParameter("@P", cmbPickupRoute.SelectedValue ?? DBNull.Value),
                    new SqlParameter("@T", cmbTravelType.SelectedValue ?? DBNull.Value), new SqlParameter("@M", monthly), new SqlParameter("@Total", total),
                    new SqlParameter("@U", Statics.UserID), new SqlParameter("@S", Chosen["StudentID"]), new SqlParameter("@Y", Chosen["Year"]), new SqlParameter("@C", Chosen["CourseID"]));
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here leaves the amount boxes filled, so the entry can be saved again.
                return;
            }
            MessageBox.Show("Data Saved Successfully.", Statics.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Only the amounts are cleared; the route and travel-type selections stay for the next
            // student.
            txtMonthlyPay.Text = txtTotalAmount.Text = "";
        }
    }
}
