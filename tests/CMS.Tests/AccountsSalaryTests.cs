/*
 * Drives the accounts and staff salary screens as a user would. Each test seeds rows through
 * TestDb and opens a form with Open. It then sets controls found by name and clicks buttons while
 * a MessageBoxes scope answers the dialogs. Last, it checks the collected message texts, the grid
 * columns and the rows saved in the database. Voucher and Staff write rows straight to their
 * tables, so the list and report screens have data without going through the entry forms. Test
 * values carry a distinct suffix and the queries select by those values, so rows other tests add
 * do not match.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CMS.Accounts;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>Accounts (vouchers, bills) and staff salary screens, as their menus open them.</summary>
    public class AccountsSalaryTests
    {
        /// <summary>
        /// The form argument is built before this runs, so TestDb.Ready comes after the form's
        /// constructor but before Show raises Load. The caller owns the returned form and disposes
        /// it in its using block.
        /// </summary>
        private static T Open<T>(T form) where T : Form
        {
            TestDb.Ready();
            form.Show();
            return form;
        }

        /// <summary>Makes the grid row whose column holds the value the current one, as a user's click does.</summary>
        private static void Select(Form form, string grid, string column, object value)
        {
            // Takes the first row whose cell matches by object.Equals, which compares the boxed
            // type as well as the value, so an int does not match a long cell. First throws when
            // no row matches, failing the test. Setting CurrentCell raises the grid's selection
            // events as a click would.
            DataGridView view = Find<DataGridView>(form, grid);
            view.CurrentCell = view.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[column].Value, value)).Cells[column];
        }

        /// <summary>
        /// Seeds a voucher with Status 1 and VoucherStatusId 1, which the lists show as Pending.
        /// TestDb.Add takes the table, its key column and then name/value pairs. It returns the
        /// key, which the grids show as the voucher number.
        /// </summary>
        private static int Voucher(DateTime date, int account, int head, int amount, string paidFor)
        {
            return TestDb.Add("tbl_Acc_Voucher", "ID", "VoucherDate", date, "AccountID", account, "AccountHeadID", head, "PaidFor", paidFor,
                "Amount", amount, "Status", 1, "VoucherStatusId", 1);
        }

        [Fact]
        public void VoucherEntry_RefusesAnEmptyAmount_SavesAPendingVoucherUnderTheNextNumber_AndShowsIt()
        {
            TestDb.Ready();
            int account = TestDb.Add("tbl_Acc_Account", "ID", "FullName", "Sharma Traders V22");
            int head = TestDb.Add("tbl_Acc_Account_Head", "ID", "AccountHead", "Stationery V22");
            using (Form form = Open(new Frm_Voucher_Entry()))
            {
                Find<DateTimePicker>(form, "dtpVoucherDate").Value = new DateTime(2032, 3, 1);
                Find<ComboBox>(form, "cmbAccountID").SelectedValue = account;
                Find<ComboBox>(form, "cmbAccountHeadID").SelectedValue = head;
                Find<TextBox>(form, "txtPaidFor").Text = "Paper V22";
                // The first save, with the amount box empty, must raise exactly this one message
                // and write no row.
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    Click(form, "cmdSave");
                    Assert.Equal(new[] { "Please enter amount." }, boxes.Texts);
                }
                Assert.Equal(0, Functions.ScalarInt("SELECT COUNT(*) FROM tbl_Acc_Voucher WHERE PaidFor='Paper V22'"));
                Find<TextBox>(form, "txtAmount").Text = "1250";
                // The words box is checked right after typing, before any save, so it is filled as
                // the amount text changes.
                Assert.Equal("Rupees One Thousand Two Hundred Fifty Only", Find<TextBox>(form, "txtAmountInWords").Text);
                // The expected number comes from the same Functions helper with an empty where
                // clause, read before the save that must use it.
                int next = Functions.GetNewIDWithWhere("tbl_Acc_Voucher", "ID", "");
                using (new MessageBoxes(DialogResult.OK))
                    Click(form, "cmdSave");
                var row = TestDb.Table("SELECT * FROM tbl_Acc_Voucher WHERE PaidFor='Paper V22'").Rows.Cast<System.Data.DataRow>().Single();
                // PaymentMode is never set by the test, yet the saved row must hold Cash. Status
                // stays 1, the pending value.
                Assert.Equal(new object[] { next, new DateTime(2032, 3, 1), account, head, 1250, "Cash", 1 },
                    new[] { "ID", "VoucherDate", "AccountID", "AccountHeadID", "Amount", "PaymentMode", "Status" }.Select(c => row[c]));
                // Saving leaves a reprint form open. Last takes the newest one. It is closed here
                // because the using block disposes only the entry form.
                Frm_Voucher_Reprint print = Application.OpenForms.OfType<Frm_Voucher_Reprint>().Last();
                Assert.Equal(new object[] { "Sharma Traders V22" }, Column(print, "Voucher", "Account"));
                print.Close();
            }
        }

        [Fact]
        public void VoucherLists_ShowTheVouchersOfTheDateTheRangeAndEveryHead_AndTheApproverApprovesOneAndCancelsTheOther()
        {
            TestDb.Ready();
            DateTime day = new DateTime(2032, 4, 10);
            int account = TestDb.Add("tbl_Acc_Account", "ID", "FullName", "Patil Stores L22");
            // Two heads let the head-wise report show that only the approved voucher's head is
            // counted.
            int[] heads = new[] { "Repairs L22", "Travel L22" }.Select(h => TestDb.Add("tbl_Acc_Account_Head", "ID", "AccountHead", h)).ToArray();
            int first = Voucher(day, account, heads[0], 700, "Fan L22");
            // The second voucher falls two days later. The date-wise list for the first day must
            // leave it out, while the range list includes both.
            int second = Voucher(day.AddDays(2), account, heads[1], 300, "Bus L22");
            using (Form form = Open(new Frm_Voucher_DateWise()))
            {
                Find<DateTimePicker>(form, "dtpDate").Value = day;
                Click(form, "cmdShow");
                Assert.Equal(new object[] { first }, Column(form, "Vouchers", "Voucher No"));
                Assert.Equal(new object[] { "Pending" }, Column(form, "Vouchers", "Status"));
            }
            // Statics.mnuVoucherApproval is static. It is set before the approval form opens and
            // is reset below so later forms start without it.
            Statics.mnuVoucherApproval = true;
            using (Form form = Open(new Frm_Voucher_All()))
            {
                // Approves the first voucher and cancels the second, each after making its row
                // current. Yes answers the confirmation.
                foreach (object[] change in new[] { new object[] { first, "cmdApprove" }, new object[] { second, "cmdCancel" } })
                {
                    Select(form, "dataGridView1", "Voucher No", change[0]);
                    using (new MessageBoxes(DialogResult.Yes))
                        Click(form, (string)change[1]);
                }
                // Both statuses are read from the same open grid, so each action must refresh it.
                Assert.Equal(new object[] { "Approved", "Cancelled" }, new[] { first, second }.Select(v =>
                    Find<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells["Voucher No"].Value, v)).Cells["Status"].Value));
            }
            Statics.mnuVoucherApproval = false;
            using (Form form = Open(new Frm_Voucher_All()))
                Assert.False(Find<Button>(form, "cmdApprove").Enabled || Find<Button>(form, "cmdCancel").Enabled);
            using (Form form = Open(new Frm_Voucher_DateRange()))
            {
                Find<DateTimePicker>(form, "dtpFromDate").Value = day;
                Find<DateTimePicker>(form, "dtpToDate").Value = day.AddDays(2);
                Click(form, "cmdShow");
                Assert.Equal(new object[] { first, second }, Column(form, "Vouchers", "Voucher No"));
                // The range holds 700 and 300, but the total is 700, because the cancelled
                // voucher's 300 is not counted.
                Assert.Equal(700, Convert.ToInt32(Column(form, "Total", "Total").Single()));
            }
            using (Form form = Open(new Print_Vouchers_HeadWise()))
            {
                Find<DateTimePicker>(form, "dtpFromDate").Value = day;
                Find<DateTimePicker>(form, "dtpToDate").Value = day.AddDays(2);
                Click(form, "cmdShow");
                // The cancelled voucher's head is missing, so the head-wise report totals only the
                // approved 700.
                Assert.Equal(new object[] { "Repairs L22" }, Column(form, "HeadWise", "Account Head"));
                Assert.Equal(new object[] { 700 }, Column(form, "HeadTotal", "Total").Select(Convert.ToInt32).Cast<object>());
            }
        }

        [Fact]
        public void VoucherReprint_ShowsTheChosenVoucher()
        {
            TestDb.Ready();
            int account = TestDb.Add("tbl_Acc_Account", "ID", "FullName", "Joshi R22");
            // Head 0 matches no seeded head, yet the reprint must still find and show the voucher.
            int voucher = Voucher(new DateTime(2032, 5, 2), account, 0, 90, "Chalk R22");
            using (Form form = Open(new Frm_Voucher_Reprint()))
            {
                Find<ComboBox>(form, "cmbVoucherID").SelectedValue = voucher;
                Click(form, "cmdShow");
                Assert.Equal(new object[] { "Chalk R22" }, Column(form, "Voucher", "Paid For"));
            }
        }

        [Fact]
        public void BillEntry_SavesAndEditsABill()
        {
            TestDb.Ready();
            int account = TestDb.Add("tbl_Acc_Account", "ID", "FullName", "Kale Printers B22");
            using (Form form = Open(new Accounts.Bill.Frm_Bill_Entry()))
            {
                Find<DateTimePicker>(form, "dtpBillDate").Value = new DateTime(2032, 6, 1);
                Find<ComboBox>(form, "cmbAccountID").SelectedValue = account;
                Find<TextBox>(form, "txtBillNo").Text = "B22-1";
                // An amount with paise is accepted on entry and stored as a decimal.
                Find<TextBox>(form, "txtAmount").Text = "480.50";
                using (new MessageBoxes(DialogResult.OK))
                    Click(form, "cmdSave");
                int id = Functions.ScalarInt("SELECT ID FROM tbl_Acc_Bill WHERE BillNo='B22-1'");
                // Clicking the saved row loads it back, so the second save must change that same
                // row.
                ClickRow(form, "dataGridView1", "ID", id);
                Find<TextBox>(form, "txtAmount").Text = "500";
                using (new MessageBoxes(DialogResult.OK))
                    Click(form, "cmdSave");
                var row = TestDb.Table("SELECT * FROM tbl_Acc_Bill WHERE ID=" + id).Rows[0];
                // The date and account keep their first values, while the amount becomes 500.
                Assert.Equal(new object[] { new DateTime(2032, 6, 1), account, 500m }, new[] { "BillDate", "AccountID", "Amount" }.Select(c => row[c]));
            }
        }

        /// <summary>
        /// Seeds an active staff member whose account number is AC- plus the name, which the salary
        /// statement shows.
        /// </summary>
        private static int Staff(string name, int type, int bank, decimal basic, string mobile)
        {
            return TestDb.Add("tbl_Staff", "StaffID", "StaffName", name, "StaffTypeID", type, "BankID", bank, "AccountNumber", "AC-" + name,
                "IsActive", true, "BASIC_FIXED_PAY", basic, "MobileNumber1", mobile);
        }

        [Fact]
        public void StaffSalary_RefusesNoStaff_ComputesTheNetFromPayAndDeductions_AndSavesTheMonth()
        {
            TestDb.Ready();
            int type = TestDb.Add("tbl_StaffType", "StaffTypeID", "StaffType", "Teaching E22");
            int staff = Staff("Anil E22", type, 0, 30000m, "");
            using (Form form = Open(new Staff.frmStaffSalary()))
            {
                Find<DateTimePicker>(form, "dtpSalaryMonth").Value = new DateTime(2032, 7, 15);
                // Picking a day inside a month fills the total days with that month's length, 31
                // here.
                Assert.Equal("31", Find<TextBox>(form, "txtTotalDays").Text);
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    Click(form, "cmdSave");
                    Assert.Equal(new[] { "Please select staff." }, boxes.Texts);
                }
                Find<ComboBox>(form, "cmbStaffID").SelectedValue = staff;
                // Choosing the staff loads their fixed basic pay, written with two decimals.
                Assert.Equal("30000.00", Find<TextBox>(form, "txtBASIC_FIXED_PAY").Text);
                foreach (string[] typed in new[] { new[] { "txtPresentDays", "29" }, new[] { "txtDA", "3000" }, new[] { "txtHRA", "2000" },
                    new[] { "txtD_PT", "200" }, new[] { "txtD_INCOMETAX", "800" } })
                    Find<TextBox>(form, typed[0]).Text = typed[1];
                // Worked: absent 31 − 29 = 2. Gross is 30000 + 3000 + 2000 = 35000. Deductions are
                // 200 + 800 = 1000. Net is 35000 − 1000 = 34000.
                Assert.Equal(new[] { "2", "35000.00", "1000.00", "34000.00" },
                    new[] { "txtAbsentDays", "txtGross", "txtD_TOTAL_DEDUCTION", "txtNETTOTAL" }.Select(b => Find<TextBox>(form, b).Text));
                using (new MessageBoxes(DialogResult.OK))
                    Click(form, "cmdSave");
            }
            var row = TestDb.Table("SELECT * FROM tbl_Staff_Salary WHERE StaffID=" + staff).Rows.Cast<System.Data.DataRow>().Single();
            // The gross is saved as MaximumSalary, SalaryMonth as the first day of the chosen
            // month, and TransactionStatus as byte 1.
            Assert.Equal(new object[] { new DateTime(2032, 7, 1), 2m, 35000m, 1000m, 34000m, (byte)1 },
                new[] { "SalaryMonth", "AbsentDays", "MaximumSalary", "D_TOTAL_DEDUCTION", "NETTOTAL", "TransactionStatus" }.Select(c => row[c]));
        }

        [Fact]
        public void SalaryEntries_CancelOne_AndTheStatementAndLedgerShowTheRest()
        {
            TestDb.Ready();
            int type = TestDb.Add("tbl_StaffType", "StaffTypeID", "StaffType", "Office L22");
            int bank = TestDb.Add("tbl_Bank", "BankID", "BankName", "Union Bank L22");
            int[] staff = new[] { "Bina L22", "Chetan L22" }.Select(n => Staff(n, type, bank, 10000m, "")).ToArray();
            DateTime month = new DateTime(2032, 8, 1);
            // Three entries: two staff in one month and the first staff again in the next month.
            // The month list, statement and ledger each see a different subset.
            int[] entries = new[] { new object[] { staff[0], month, 15000m }, new object[] { staff[1], month, 12000m }, new object[] { staff[0], month.AddMonths(1), 16000m } }
                .Select(e => TestDb.Add("tbl_Staff_Salary", "ID", "TranDate", month, "TranTypeId", 0, "TranTypeNo", 0, "SalaryMonth", e[1], "StaffID", e[0],
                    "MaximumSalary", e[2], "D_TOTAL_DEDUCTION", 0m, "NETTOTAL", e[2], "TransactionStatus", 1)).ToArray();
            using (Form form = Open(new Staff.frmStaffSalaryList()))
            {
                // A day inside the month selects the whole month, so only the first two entries
                // are listed.
                Find<DateTimePicker>(form, "dtpMonth").Value = month.AddDays(9);
                Click(form, "cmdShow");
                Assert.Equal(new object[] { entries[0], entries[1] }, Column(form, "dataGridView1", "Entry No"));
                Select(form, "dataGridView1", "Entry No", entries[1]);
                using (new MessageBoxes(DialogResult.Yes))
                    Click(form, "cmdCancelEntry");
                // The cancelled entry stays listed with status Cancelled, and the other one stays
                // Saved.
                Assert.Equal(new object[] { "Saved", "Cancelled" }, Column(form, "dataGridView1", "Status"));
            }
            using (Form form = Open(new Staff.Reports.Frm_Report_Salary_Statement()))
            {
                Find<DateTimePicker>(form, "dtpMonth").Value = month;
                Click(form, "cmdShow");
                // Only the first entry is shown: the second was cancelled and the third belongs to
                // the next month.
                Assert.Equal(new object[] { "Bina L22", "Union Bank L22", "AC-Bina L22", 15000m },
                    new[] { "Staff", "Bank", "Account No", "Net" }.Select(c => Column(form, "SalaryStatement", c).Single()));
                Assert.Equal(15000m, Convert.ToDecimal(Column(form, "Total", "Net").Single()));
            }
            using (Form form = Open(new Staff.Reports.Frm_StaffLedger()))
            {
                Find<ComboBox>(form, "cmbStaffID").SelectedValue = staff[0];
                Click(form, "cmdShow");
                // The ledger spans months for one staff member: 15000 + 16000 = 31000.
                Assert.Equal(new object[] { 15000m, 16000m }, Column(form, "Ledger", "Net"));
                Assert.Equal(31000m, Convert.ToDecimal(Column(form, "Total", "Net").Single()));
                Find<ComboBox>(form, "cmbStaffID").SelectedValue = staff[1];
                Click(form, "cmdShow");
                // The second staff member's only entry is cancelled, so the ledger is empty.
                Assert.Empty(Column(form, "Ledger", "Net"));
            }
        }

        [Fact]
        public void StaffSMS_ListsTheTypesStaffWithAMobile_AndRefusesNoStaffOrNoMessage()
        {
            TestDb.Ready();
            int type = TestDb.Add("tbl_StaffType", "StaffTypeID", "StaffType", "Drivers M22");
            Staff("Dinesh M22", type, 0, 0m, "9000000122");
            // A staff member with an empty mobile number must be left out of the list.
            Staff("Esha M22", type, 0, 0m, "");
            using (Form form = Open(new SMS.FrmStaffSMS()))
            {
                Find<ComboBox>(form, "cmbStaffTypeID").SelectedValue = type;
                Assert.Equal(new object[] { "9000000122" }, Column(form, "dataGridView1", "Mobile"));
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    // The first send, with no row ticked, is refused for staff. After the row's
                    // Send cell is ticked, the second send is refused for the empty message. No
                    // other box appears.
                    Click(form, "cmdSend");
                    Find<DataGridView>(form, "dataGridView1").Rows[0].Cells["Send"].Value = true;
                    Click(form, "cmdSend");
                    Assert.Equal(new[] { "Please select staff.", "Please enter message." }, boxes.Texts);
                }
            }
        }
    }
}
