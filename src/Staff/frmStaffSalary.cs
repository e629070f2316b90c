/*
 * Collects one month's pay for a staff member, keeps the derived totals current as the user types,
 * and writes a new salary row. InitializeComponent builds the labelled fields through AddRow,
 * which hooks every editable text box except Remarks to Compute; the read-only totals come from
 * Total. Load fills the staff list, then wires its selection handler, then resets the form through
 * ClearFields. Choosing a staff member pulls the basic pay, and changing the month sets the total
 * days. Save copies the form into a ClsStaffSalary, inserts it, and confirms the write by counting
 * the row by its ID.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.Staff
{
    /// <summary>
    /// Staff Salary: a month's salary of one staff member (days, pay parts, deductions), its gross,
    /// total deduction and net computed on the form, saved through ClsStaffSalary.Insert("New").
    /// </summary>
    public class frmStaffSalary : Form
    {
        private TableLayoutPanel panelFields;
        private ComboBox cmbStaffID;
        private DateTimePicker dtpSalaryMonth;
        private TextBox txtTotalDays, txtPresentDays, txtAbsentDays;
        private TextBox txtBASIC_FIXED_PAY, txtAGP, txtDA, txtHRA, txtOTHER, txtGross;
        private TextBox txtD_INCOMETAX, txtD_PT, txtD_PPF, txtD_ADVANCESALARY, txtD_OTHER, txtD_TOTAL_DEDUCTION, txtNETTOTAL;
        private TextBox txtRemarks;
        private Button cmdSave;
        private Button cmdClose;

        public frmStaffSalary()
        {
            InitializeComponent();
        }

        private void frmStaffSalary_Load(object sender, EventArgs e)
        {
            try
            {
                Functions.FillCombobox(cmbStaffID, "tbl_Staff", "StaffID", "StaffName", " WHERE [IsActive]=1", "StaffName");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The handler is attached only after the fill, so its basic-pay lookup runs only for
            // later selection changes, including the reset done by ClearFields.
            cmbStaffID.SelectedIndexChanged += new EventHandler(this.cmbStaffID_SelectedIndexChanged);
            ClearFields();
        }

        /// <summary>The chosen staff member's basic pay from the staff master.</summary>
        private void cmbStaffID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The int test skips the lookup when nothing is selected, since SelectedValue is null
            // after ClearFields. A staff member with no basic pay gets 0.00 through ISNULL.
            if (cmbStaffID.SelectedValue is int)
                txtBASIC_FIXED_PAY.Text = Convert.ToDecimal(Functions.Scalar("SELECT ISNULL([BASIC_FIXED_PAY],0) FROM [tbl_Staff] WHERE [StaffID]=@StaffID",
                    new SqlParameter("@StaffID", cmbStaffID.SelectedValue))).ToString("0.00");
        }

        private void dtpSalaryMonth_ValueChanged(object sender, EventArgs e)
        {
            // Total days follow the calendar month of the picked date: a date in a leap-year
            // February gives 29, a date in April gives 30.
            txtTotalDays.Text = DateTime.DaysInMonth(dtpSalaryMonth.Value.Year, dtpSalaryMonth.Value.Month).ToString();
        }

        private static decimal Num(TextBox box)
        {
            decimal value;
            // Blank or unparsable text counts as 0, so the totals still compute while fields are
            // only partly typed, and this never throws.
            return decimal.TryParse(box.Text.Trim(), out value) ? value : 0;
        }

        /// <summary>Absent days, gross pay, total deduction and net from what is typed.</summary>
        private void Compute(object sender, EventArgs e)
        {
            // Example: 30 total days and 26 present days give 4 absent. If present days exceed
            // total days, the negative result is shown as it is.
            txtAbsentDays.Text = (Num(txtTotalDays) - Num(txtPresentDays)).ToString();
            // Example: basic 20000, DA 5000 and HRA 3000 give a gross of 28000.00. With 200 PT and
            // 1000 advance deducted, the net is 26800.00.
            decimal gross = Num(txtBASIC_FIXED_PAY) + Num(txtAGP) + Num(txtDA) + Num(txtHRA) + Num(txtOTHER);
            decimal deduction = Num(txtD_INCOMETAX) + Num(txtD_PT) + Num(txtD_PPF) + Num(txtD_ADVANCESALARY) + Num(txtD_OTHER);
            // The total boxes are read-only, so AddRow never wired them to Compute. Writing them
            // here therefore does not call Compute again.
            txtGross.Text = gross.ToString("0.00");
            txtD_TOTAL_DEDUCTION.Text = deduction.ToString("0.00");
            txtNETTOTAL.Text = (gross - deduction).ToString("0.00");
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The staff selection is checked first, then a basic pay above zero. Only the first
            // failing check's message is shown, and nothing is saved.
            string message = cmbStaffID.SelectedValue == null ? "Please select staff." : Num(txtBASIC_FIXED_PAY) <= 0 ? "Please enter basic pay." : null;
            if (message != null)
            {
                MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ClsStaffSalary st = new ClsStaffSalary();
            try
            {
                // The new ID is taken before any field is copied. If it cannot be read, the save
                // stops and shows the server's message.
                st.ID = Functions.GetNewIDWithWhere("tbl_Staff_Salary", "ID", "");
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            st.TranDate = DateTime.Today;
            // The entry's own ID doubles as its transaction number under the SAL prefix.
            st.TranTypeNo = st.ID;
            st.TranIni = "SAL";
            // Only the month matters, so the stored salary month is always the first day of that
            // month.
            st.SalaryMonth = new DateTime(dtpSalaryMonth.Value.Year, dtpSalaryMonth.Value.Month, 1);
            st.StaffID = Convert.ToInt32(cmbStaffID.SelectedValue);
            st.TotalDays = Num(txtTotalDays);
            st.PresentDays = Num(txtPresentDays);
            st.AbsentDays = Num(txtAbsentDays);
            st.BASIC_FIXED_PAY = Num(txtBASIC_FIXED_PAY);
            st.AGP = Num(txtAGP);
            // BA_TOTAL and DHLO_TOTAL are computed here from their parts. Gross, total deduction
            // and net are instead read back from the boxes that Compute filled.
            st.BA_TOTAL = st.BASIC_FIXED_PAY + st.AGP;
            st.DA = Num(txtDA);
            st.HRA = Num(txtHRA);
            st.OTHER = Num(txtOTHER);
            st.DHLO_TOTAL = st.DA + st.HRA + st.OTHER;
            st.MaximumSalary = Num(txtGross);
            st.D_INCOMETAX = Num(txtD_INCOMETAX);
            st.D_PT = Num(txtD_PT);
            st.D_PPF = Num(txtD_PPF);
            // The advance is stored twice, in D_ADVANCESALARY and in AdvanceDeduction. In the same
            // way, the total deduction and the net each fill more than one property.
            st.D_ADVANCESALARY = st.AdvanceDeduction = Num(txtD_ADVANCESALARY);
            st.D_OTHER = Num(txtD_OTHER);
            st.D_TOTAL_DEDUCTION = st.Deduction = Num(txtD_TOTAL_DEDUCTION);
            st.NETTOTAL = st.SalaryInHand = st.CreditAmount = Num(txtNETTOTAL);
            st.Remarks = txtRemarks.Text.Trim();
            st.TransactionStatus = 1;
            st.CreatedBy = st.LastModifiedBy = Statics.UserID;
            st.CreatedOn = st.LastModifiedOn = DateTime.Now;
            st.SystemName = Statics.SystemName;
            st.SystemMacAddress = Statics.SystemMacAddress;
            st.ChangeNotes = "";
            st.Insert(st, "New");
            // Insert shows its own error and writes nothing when the server refuses the row.
            if (Functions.ScalarInt("SELECT COUNT(*) FROM [tbl_Staff_Salary] WHERE [ID]=@ID", new SqlParameter("@ID", st.ID)) == 0)
                return;
            // This is reached only when a row with the new ID exists, so the message and the reset
            // follow a confirmed write.
            MessageBox.Show("Salary saved.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            ClearFields();
        }

        private void ClearFields()
        {
            cmbStaffID.SelectedIndex = -1;
            cmbStaffID.SelectedIndex = -1;
            // Total Days, Absent Days and the totals are not in this list. The month call below
            // refills total days, and each cleared input whose text changes fires Compute, which
            // rewrites absent days and the totals.
            foreach (TextBox box in new[] { txtPresentDays, txtBASIC_FIXED_PAY, txtAGP, txtDA, txtHRA, txtOTHER, txtD_INCOMETAX, txtD_PT, txtD_PPF, txtD_ADVANCESALARY, txtD_OTHER, txtRemarks })
                box.Text = "";
            // Calling the handler directly sets total days for the picked month even when the
            // month itself has not changed.
            dtpSalaryMonth_ValueChanged(this, EventArgs.Empty);
            cmbStaffID.Focus();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds a caption label and then the control to the four-column panel, so each field takes
        /// two cells and two fields share a row. The control is returned so the caller can keep it
        /// in its field.
        /// </summary>
        private T AddRow<T>(T box, string name, string caption) where T : Control
        {
            box.Name = name;
            box.Width = 160;
            panelFields.Controls.Add(new Label { Text = caption, AutoSize = true, Margin = new Padding(3, 7, 3, 3) });
            panelFields.Controls.Add(box);
            // Only editable text boxes other than Remarks drive Compute. Combos, the date picker
            // and the read-only boxes made by Total are left out.
            if (box is TextBox && !((TextBox)(Control)box).ReadOnly && name != "txtRemarks")
                box.TextChanged += new EventHandler(this.Compute);
            return box;
        }

        private TextBox Total(string name, string caption)
        {
            // ReadOnly is set before AddRow checks it, so total boxes never get the Compute
            // handler. They are also skipped by Tab.
            return AddRow(new TextBox { ReadOnly = true, TabStop = false }, name, caption);
        }

        private void InitializeComponent()
        {
            this.panelFields = new TableLayoutPanel { Name = "panelFields", Dock = DockStyle.Fill, ColumnCount = 4, Padding = new Padding(10) };
            this.cmdSave = new Button { Name = "cmdSave", Text = "&Save", Size = new Size(90, 28) };
            this.cmdClose = new Button { Name = "cmdClose", Text = "&Close", Size = new Size(90, 28) };
            this.SuspendLayout();
            this.cmbStaffID = AddRow(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cmbStaffID", "Staff");
            this.dtpSalaryMonth = AddRow(new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "MMMM yyyy" }, "dtpSalaryMonth", "Month");
            this.txtTotalDays = AddRow(new TextBox(), "txtTotalDays", "Total Days");
            this.txtPresentDays = AddRow(new TextBox(), "txtPresentDays", "Present Days");
            this.txtAbsentDays = Total("txtAbsentDays", "Absent Days");
            this.txtBASIC_FIXED_PAY = AddRow(new TextBox(), "txtBASIC_FIXED_PAY", "Basic");
            this.txtAGP = AddRow(new TextBox(), "txtAGP", "AGP");
            this.txtDA = AddRow(new TextBox(), "txtDA", "DA");
            this.txtHRA = AddRow(new TextBox(), "txtHRA", "HRA");
            this.txtOTHER = AddRow(new TextBox(), "txtOTHER", "Other");
            this.txtGross = Total("txtGross", "Gross");
            this.txtD_INCOMETAX = AddRow(new TextBox(), "txtD_INCOMETAX", "Income Tax");
            this.txtD_PT = AddRow(new TextBox(), "txtD_PT", "PT");
            this.txtD_PPF = AddRow(new TextBox(), "txtD_PPF", "PPF");
            this.txtD_ADVANCESALARY = AddRow(new TextBox(), "txtD_ADVANCESALARY", "Advance");
            this.txtD_OTHER = AddRow(new TextBox(), "txtD_OTHER", "Other Deduction");
            this.txtD_TOTAL_DEDUCTION = Total("txtD_TOTAL_DEDUCTION", "Total Deduction");
            this.txtNETTOTAL = Total("txtNETTOTAL", "Net Total");
            this.txtRemarks = AddRow(new TextBox(), "txtRemarks", "Remarks");
            this.panelFields.Controls.Add(this.cmdSave);
            this.panelFields.Controls.Add(this.cmdClose);
            this.dtpSalaryMonth.ValueChanged += new EventHandler(this.dtpSalaryMonth_ValueChanged);
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.ClientSize = new Size(560, 330);
            this.Controls.Add(this.panelFields);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Staff Salary";
            this.Load += new EventHandler(this.frmStaffSalary_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
