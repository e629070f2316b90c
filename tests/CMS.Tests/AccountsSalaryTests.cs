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
        private static T Open<T>(T form) where T : Form
        {
            TestDb.Ready();
            form.Show();
            return form;
        }

        /// <summary>Makes the grid row whose column holds the value the current one, as a user's click does.</summary>
        private static void Select(Form form, string grid, string column, object value)
        {
            DataGridView view = Find<DataGridView>(form, grid);
            view.CurrentCell = view.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[column].Value, value)).Cells[column];
        }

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
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    Click(form, "cmdSave");
                    Assert.Equal(new[] { "Please enter amount." }, boxes.Texts);
                }
                Assert.Equal(0, Functions.ScalarInt("SELECT COUNT(*) FROM tbl_Acc_Voucher WHERE PaidFor='Paper V22'"));
                Find<TextBox>(form, "txtAmount").Text = "1250";
                Assert.Equal("Rupees One Thousand Two Hundred Fifty Only", Find<TextBox>(form, "txtAmountInWords").Text);
                int next = Functions.GetNewIDWithWhere("tbl_Acc_Voucher", "ID", "");
                using (new MessageBoxes(DialogResult.OK))
                    Click(form, "cmdSave");
                var row = TestDb.Table("SELECT * FROM tbl_Acc_Voucher WHERE PaidFor='Paper V22'").Rows.Cast<System.Data.DataRow>().Single();
                Assert.Equal(new object[] { next, new DateTime(2032, 3, 1), account, head, 1250, "Cash", 1 },
                    new[] { "ID", "VoucherDate", "AccountID", "AccountHeadID", "Amount", "PaymentMode", "Status" }.Select(c => row[c]));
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
            int[] heads = new[] { "Repairs L22", "Travel L22" }.Select(h => TestDb.Add("tbl_Acc_Account_Head", "ID", "AccountHead", h)).ToArray();
            int first = Voucher(day, account, heads[0], 700, "Fan L22");
            int second = Voucher(day.AddDays(2), account, heads[1], 300, "Bus L22");
            using (Form form = Open(new Frm_Voucher_DateWise()))
            {
                Find<DateTimePicker>(form, "dtpDate").Value = day;
                Click(form, "cmdShow");
                Assert.Equal(new object[] { first }, Column(form, "Vouchers", "Voucher No"));
                Assert.Equal(new object[] { "Pending" }, Column(form, "Vouchers", "Status"));
            }
            Statics.mnuVoucherApproval = true;
            using (Form form = Open(new Frm_Voucher_All()))
            {
                foreach (object[] change in new[] { new object[] { first, "cmdApprove" }, new object[] { second, "cmdCancel" } })
                {
                    Select(form, "dataGridView1", "Voucher No", change[0]);
                    using (new MessageBoxes(DialogResult.Yes))
                        Click(form, (string)change[1]);
                }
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
                Assert.Equal(700, Convert.ToInt32(Column(form, "Total", "Total").Single()));
            }
            using (Form form = Open(new Print_Vouchers_HeadWise()))
            {
                Find<DateTimePicker>(form, "dtpFromDate").Value = day;
                Find<DateTimePicker>(form, "dtpToDate").Value = day.AddDays(2);
                Click(form, "cmdShow");
                Assert.Equal(new object[] { "Repairs L22" }, Column(form, "HeadWise", "Account Head"));
                Assert.Equal(new object[] { 700 }, Column(form, "HeadTotal", "Total").Select(Convert.ToInt32).Cast<object>());
            }
        }

        [Fact]
        public void VoucherReprint_ShowsTheChosenVoucher()
        {
            TestDb.Ready();
            int account = TestDb.Add("tbl_Acc_Account", "ID", "FullName", "Joshi R22");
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
                Find<TextBox>(form, "txtAmount").Text = "480.50";
                using (new MessageBoxes(DialogResult.OK))
                    Click(form, "cmdSave");
                int id = Functions.ScalarInt("SELECT ID FROM tbl_Acc_Bill WHERE BillNo='B22-1'");
                ClickRow(form, "dataGridView1", "ID", id);
                Find<TextBox>(form, "txtAmount").Text = "500";
                using (new MessageBoxes(DialogResult.OK))
                    Click(form, "cmdSave");
                var row = TestDb.Table("SELECT * FROM tbl_Acc_Bill WHERE ID=" + id).Rows[0];
                Assert.Equal(new object[] { new DateTime(2032, 6, 1), account, 500m }, new[] { "BillDate", "AccountID", "Amount" }.Select(c => row[c]));
            }
        }
    }
}
