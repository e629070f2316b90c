/*
 * Runs each Frm_Master list editor named by a theory case through one script: refuse a blank name,
 * add two rows, rename one through a grid click, and delete the other. It then checks the grid and
 * the table. Save fills text boxes named txt plus a column, and Values reads columns back as
 * strings for a parameterised WHERE fragment. Further tests cover the academic year's default flag
 * and date window, the fee head type's transaction type, and the admission form listing rows added
 * through these screens.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CMS.Tests.Screens;

namespace CMS.Tests
{
    /// <summary>
    /// The simple list editors over Frm_Master (fee types, categories, years, sections, ...) as their
    /// menus open them, and the admission form's lists reading their new rows.
    /// </summary>
    public class SimpleMasterTests
    {
        // Fills the text boxes of the columns (column, value, ...) and clicks Save.
        private static void Save(Form form, params string[] columnsAndValues)
        {
            // Arguments come in column and value pairs. Each column's box is named txt plus the
            // column, and an odd count throws on the missing value.
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                Find<TextBox>(form, "txt" + columnsAndValues[i]).Text = columnsAndValues[i + 1];
            Click(form, "cmdSave");
        }

        private static string[] Values(string table, string column, string where, object value, params string[] columns)
        {
            // With no columns nothing is queried and the empty array is returned, so a screen with
            // no other fields compares equal to an empty otherValues.
            if (columns.Length == 0)
                return columns;
            // Table and column names are placed into the SQL in brackets. The where fragment must
            // use @V, which carries value.
            DataTable t = TestDb.Table("SELECT [" + string.Join("],[", columns) + "] FROM [" + table + "] WHERE [" + column + "]" + where,
                new SqlParameter("@V", value));
            // The values of all rows are flattened into one array, row by row in column order,
            // through Convert.ToString.
            return t.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).Select(Convert.ToString).ToArray();
        }

        /// <summary>
        /// Each case gives a screen type name, its table, its name column and a suffix, followed by
        /// optional pairs of other columns and values.
        /// </summary>
        [Theory]
        [InlineData("CMS.Frm_FeesType", "tbl_Fees_Type", "feestype", "F4", "description", "Open merit")]
        [InlineData("CMS.Frm_Category", "tbl_Category", "categorycode", "C14", "description", "Other backward")]
        [InlineData("CMS.Frm_SubCaste", "tbl_SubCaste", "SubCaste", "S14", "Description", "Sub")]
        [InlineData("CMS.Religion.frm_Religion", "tbl_Religion", "Religion", "R14")]
        [InlineData("CMS.Sections.Frm_Sections", "tbl_Sections", "Sections", "E14")]
        [InlineData("CMS.Division.Frm_Division", "tbl_Division", "DivisionName", "D14")]
        [InlineData("CMS.Library.BookCategory.Frm_Book_Category", "tbl_Library_Book_Category", "BookCategory", "B14")]
        [InlineData("CMS.Staff.frmStaffType", "tbl_StaffType", "StaffType", "T14")]
        [InlineData("CMS.Staff.frmStaffBank", "tbl_Bank", "BankName", "K14")]
        [InlineData("CMS.School_Bus.frmSchoolBuses", "tbl_Buses", "BusNumber", "U14", "BusType", "Mini", "Make", "Tata", "Model", "407",
            "EnggNo", "E-77", "FuelType", "Diesel", "BusCapacity", "40", "Remarks", "New")]
        [InlineData("CMS.Accounts.Frm_Acc_Account_Head", "tbl_Acc_Account_Head", "AccountHead", "H14")]
        [InlineData("CMS.Accounts.Frm_Account", "tbl_Acc_Account", "FullName", "N14", "Address", "Main Road", "ContactNumber", "9800000014",
            "EmailID", "a@b.in")]
        [InlineData("CMS.Frm_Admission_Sup", "tbl_AdmissionSup", "AdmissionSupName", "P14", "AdmissionSupContact", "9800001414")]
        public void Screen_RefusesAnEmptyNameAddsTwoEditsOneAndDeletesOne(string screen, string table, string column, string suffix, params string[] others)
        {
            // Even positions are columns and odd positions are values. For the bus case, BusType,
            // Make and so on become columns and Mini, Tata and so on their values.
            string[] otherColumns = others.Where((o, i) => i % 2 == 0).ToArray(), otherValues = others.Where((o, i) => i % 2 == 1).ToArray();
            // The screen is created by name from the assembly that holds Frm_Master.
            using (Form form = Open((Form)Activator.CreateInstance(typeof(Frm_Master).Assembly.GetType(screen))))
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                // A blank name is refused, and the first box's text starts with "Please enter ".
                Save(form, column, " ");
                Save(form, column, "A" + suffix);
                // The B row is saved together with the other fields, whose stored values are
                // checked next.
                Save(form, new[] { column, "B" + suffix }.Concat(others).ToArray());
                Assert.Equal(otherValues, Values(table, column, "=@V", "B" + suffix, otherColumns));
                // Clicking B makes the next Save edit it, so C replaces B and keeps B's other
                // values.
                ClickRow(form, "dataGridView1", column, "B" + suffix);
                Save(form, column, "C" + suffix);
                ClickRow(form, "dataGridView1", column, "A" + suffix);
                // The Yes answer confirms the delete of A.
                Click(form, "cmdDelete");
                Assert.StartsWith("Please enter ", boxes.Texts[0]);
                Assert.Equal(new[] { "Saved", "Saved", "Saved", "Do you want to delete this record?" }, boxes.Texts.Skip(1));
                Assert.Equal(new object[] { "C" + suffix }, Column(form, "dataGridView1", column).Where(v => v.ToString().EndsWith(suffix)));
            }
            // Only C is left among the suffix's rows, and it still holds the other values typed
            // for B.
            Assert.Equal(new[] { "C" + suffix }, Values(table, column, " LIKE @V", "%" + suffix, column));
            Assert.Equal(otherValues, Values(table, column, "=@V", "C" + suffix, otherColumns));
        }

        [Fact]
        public void AcademicYear_SavesTheDateWindowAndADefaultYearClearsTheOthers()
        {
            // Every default is cleared and one default year is added, so the screen's save has an
            // existing default to clear.
            TestDb.Execute("UPDATE [tbl_AcademicYear] SET [defaultYear]=0");
            object firstDefault = TestDb.Add("tbl_AcademicYear", "ID", "AcademicYear", "2049-2050", "defaultYear", 1, "DateModified", DateTime.Now);
            using (Form form = Open(new Frm_AcademicYear()))
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                // The first save is ticked as default, with a date window from 1 June 2051 to 31
                // May 2052.
                Find<CheckBox>(form, "chkdefaultYear").Checked = true;
                Find<DateTimePicker>(form, "dtpTransactionMinDate").Value = new DateTime(2051, 6, 1);
                Find<DateTimePicker>(form, "dtpTransactionMaxDate").Value = new DateTime(2052, 5, 31);
                Save(form, "AcademicYear", "2051-2052");
                // Convert.ToString and DateTime.ToString format the dates the same way, so the
                // strings compare.
                Assert.Equal(new[] { "1", new DateTime(2051, 6, 1).ToString(), new DateTime(2052, 5, 31).ToString() },
                    Values("tbl_AcademicYear", "defaultYear", "=@V", 1, "defaultYear", "TransactionMinDate", "TransactionMaxDate"));
                Assert.Equal("2051-2052", TestDb.Scalar("SELECT [AcademicYear] FROM [tbl_AcademicYear] WHERE [defaultYear]=1"));
                // 2052-2053 is saved as a new row, then clicked and renamed 2053-2054.
                Save(form, "AcademicYear", "2052-2053");
                ClickRow(form, "dataGridView1", "AcademicYear", "2052-2053");
                Save(form, "AcademicYear", "2053-2054");
                // Ticking default for the first year and saving makes it the default again.
                // 2051-2052 then reloads unticked, which shows a new default clears the others.
                ClickRow(form, "dataGridView1", "ID", firstDefault);
                Find<CheckBox>(form, "chkdefaultYear").Checked = true;
                Click(form, "cmdSave");
                ClickRow(form, "dataGridView1", "AcademicYear", "2051-2052");
                Assert.False(Find<CheckBox>(form, "chkdefaultYear").Checked);
                // The Yes answer confirms the delete of 2051-2052.
                Click(form, "cmdDelete");
                Assert.Equal(new[] { "Saved", "Saved", "Saved", "Saved", "Do you want to delete this record?" }, boxes.Texts);
            }
            // Of the years starting 205, only 2053-2054 remains, and the first default is again
            // the only default row.
            Assert.Equal(new[] { "2053-2054" }, Values("tbl_AcademicYear", "AcademicYear", " LIKE @V", "205%", "AcademicYear"));
            Assert.Equal(new[] { Convert.ToString(firstDefault) }, Values("tbl_AcademicYear", "defaultYear", "=@V", 1, "ID"));
        }

        [Fact]
        public void FeesHeadType_SavesTheTransactionTypeAndItsInitials()
        {
            using (Form form = Open(new Frm_FeesHeadType()))
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                // With no transaction type chosen, the first save is refused.
                Save(form, "FeesHeadName", "Tuition H14");
                Find<ComboBox>(form, "cmbTranTypeID").SelectedValue = 2;
                Save(form, "FeesHeadName", "Tuition H14");
                // Clicking the saved row brings back type 2. The next save then renames the row to
                // Exam H14 with type 3.
                ClickRow(form, "dataGridView1", "FeesHeadName", "Tuition H14");
                Assert.Equal(2, Find<ComboBox>(form, "cmbTranTypeID").SelectedValue);
                Find<ComboBox>(form, "cmbTranTypeID").SelectedValue = 3;
                Save(form, "FeesHeadName", "Exam H14");
                Assert.Equal(new[] { "Please enter Transaction Type.", "Saved", "Saved" }, boxes.Texts);
            }
            // One H14 row remains, with FType REG stored next to TranTypeID 3.
            Assert.Equal(new[] { "Exam H14", "REG", "3" }, Values("tbl_FeesHeadType", "FeesHeadName", " LIKE @V", "%H14", "FeesHeadName", "FType", "TranTypeID"));
        }

        [Fact]
        public void AdmissionFormListsTheNewReligionCategoryFeesTypeSubCasteAndYear()
        {
            // Each list screen saves an L14 row, and the year screen saves 2051-2052.
            foreach (Tuple<Form, string> screen in new[] { Tuple.Create<Form, string>(new Religion.frm_Religion(), "Religion"),
                Tuple.Create<Form, string>(new Frm_Category(), "categorycode"), Tuple.Create<Form, string>(new Frm_FeesType(), "feestype"),
                Tuple.Create<Form, string>(new Frm_SubCaste(), "SubCaste"), Tuple.Create<Form, string>(new Frm_AcademicYear(), "AcademicYear") })
                using (Form form = Open(screen.Item1))
                using (new MessageBoxes(DialogResult.OK))
                    Save(form, screen.Item2, screen.Item2 == "AcademicYear" ? "2051-2052" : "L14");
            // The admission form is opened as user type A with all three flags empty.
            Statics.UserType = "A";
            Statics.Flag_Admission_N_E = Statics.Flag_Student_N_E = Statics.Flag_Transaction_N_E = "";
            using (Frm_Admission form = new Frm_Admission())
            {
                form.Show();
                // DoEvents runs the pending window messages before the lists are read.
                Application.DoEvents();
                foreach (string combo in new[] { "cmbReligion", "cmbCategory", "cmbFeesType", "cmbSubCaste" })
                    Assert.Contains("L14", Items(Find<ComboBox>(form, combo)));
                Assert.Contains("2051-2052", Items(Find<ComboBox>(form, "cmbAcademicYear")));
            }
        }

        private static string[] Items(ComboBox combo)
        {
            // GetItemText gives each item's display text, so bound items are compared by what the
            // list shows.
            return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
        }
    }
}
