/*
 * Checks the prospectus fees head form against tbl_Fees_Head_Master. Showing a transaction type
 * with no fee heads offers to copy its head types in as heads with zero amounts. Save writes the
 * grid's amounts, and Recreate replaces the type's heads with a fresh copy. NewTranType seeds a
 * type and its head types under names ending with the type's id, Open selects that type, and Heads
 * reads the type's heads in srno order. The MessageBoxes scope answers the boxes with the listed
 * results in turn and records their texts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CMS.FEESHEAD;
using Xunit;

namespace CMS.Tests
{
    public class ProspectusFeesHeadTests
    {
        /// <summary>A transaction type of its own with the given head types; returns its ID.</summary>
        private static int NewTranType(params string[] heads)
        {
            TestDb.Ready();
            // Functions.GetNewIDWithWhere supplies the new type's ID. Each head type below gets
            // its own ID the same way, one call per insert.
            int id = Functions.GetNewIDWithWhere("tbl_TranType", "TranTypeID", "");
            TestDb.Execute("INSERT INTO tbl_TranType (TranTypeID, TranType, User_ID, DateModified, TranIni) VALUES (@ID, @Name, 1, GETDATE(), 'T')",
                new SqlParameter("@ID", id), new SqlParameter("@Name", "Type " + id));
            // Head names end with the type's id, so seeded names never clash between tests or
            // runs.
            foreach (string head in heads)
                TestDb.Execute("INSERT INTO tbl_FeesHeadType (FeesHeadTypeID, FeesHeadName, FType, User_ID, DateModified, TranTypeID) VALUES (@ID, @Name, 'T', 1, GETDATE(), @T)",
                    new SqlParameter("@ID", Functions.GetNewIDWithWhere("tbl_FeesHeadType", "FeesHeadTypeID", "")), new SqlParameter("@Name", head + " " + id), new SqlParameter("@T", id));
            return id;
        }

        private static Frm_Prospectus_Fees_Head Open(int tranTypeId)
        {
            var form = new Frm_Prospectus_Fees_Head();
            // The type is selected after Show, and every test starts with that type selected.
            form.Show();
            ((ComboBox)form.Controls.Find("cmbTranType", true)[0]).SelectedValue = tranTypeId;
            return form;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        private static DataGridView Grid(Form form)
        {
            return (DataGridView)form.Controls.Find("dataGridView2", true)[0];
        }

        private static DataTable Heads(int tranTypeId)
        {
            // Joins each head to its head type for the name and keeps srno order, so row 0 is the
            // first head copied.
            return TestDb.Table("SELECT m.FeesHeadMasterID, m.srno, h.FeesHeadName, m.FeesHeadAmount, m.CourseID, m.AcademicYear FROM tbl_Fees_Head_Master m"
                + " JOIN tbl_FeesHeadType h ON h.FeesHeadTypeID = m.FeesHeadTypeID WHERE m.TranTypeID = @T ORDER BY m.srno", new SqlParameter("@T", tranTypeId));
        }

        [Fact]
        public void View_CopiesTheTypesHeadTypesIntoNewFeeHeads()
        {
            // A second type with a head type of its own shows that View copies only the selected
            // type's heads.
            int other = NewTranType("Other");
            int type = NewTranType("Form", "Late");
            // This ID is read before View, and every copied head is expected to share it.
            int master = Functions.GetNewIDWithWhere("tbl_Fees_Head_Master", "FeesHeadMasterID", "");
            using (var form = Open(type))
            using (var boxes = new MessageBoxes(DialogResult.OK, DialogResult.Yes))
            {
                Click(form, "cmdShow");
                // OK answers No Data Found, and Yes accepts adding the heads before the success
                // box.
                Assert.Equal(new[] { "No Data  Found", "Do you want to Add New Fees Head?", "Head Added Successfully." }, boxes.Texts.ToArray());
                Assert.Equal(2, Grid(form).RowCount);
                // Column 4 of the grid shows the head name, and column 5 takes the amount.
                Assert.Equal("Form " + type, Grid(form).Rows[0].Cells[4].Value);
            }
            DataTable heads = Heads(type);
            Assert.Equal(2, heads.Rows.Count);
            Assert.Equal("Late " + type, heads.Rows[1]["FeesHeadName"]);
            foreach (DataRow row in heads.Rows)
            {
                Assert.Equal(master, Convert.ToInt32(row["FeesHeadMasterID"]));
                Assert.Equal(0m, Convert.ToDecimal(row["FeesHeadAmount"]));
            }
            Assert.Equal(0, Heads(other).Rows.Count);
        }

        [Fact]
        public void Save_StoresTheAmountsAndViewReadsThemBack()
        {
            int type = NewTranType("Form", "Late");
            using (var form = Open(type))
            using (new MessageBoxes(DialogResult.Yes))
            {
                Click(form, "cmdShow");
                // The amounts are typed for Form and Late in srno order.
                Grid(form).Rows[0].Cells[5].Value = 150.5m;
                Grid(form).Rows[1].Cells[5].Value = 20m;
                Click(form, "cmdSave");
            }
            DataTable heads = Heads(type);
            Assert.Equal(150.5m, Convert.ToDecimal(heads.Rows[0]["FeesHeadAmount"]));
            Assert.Equal(20m, Convert.ToDecimal(heads.Rows[1]["FeesHeadAmount"]));
            // Saved heads carry AcademicYear "-" and CourseID 0.
            Assert.Equal("-", heads.Rows[0]["AcademicYear"]);
            Assert.Equal(0, Convert.ToInt32(heads.Rows[0]["CourseID"]));
            // A second form shows the saved heads without any box, and Recreate is enabled once
            // heads exist.
            using (var form = Open(type))
            using (var boxes = new MessageBoxes(DialogResult.No))
            {
                Click(form, "cmdShow");
                Assert.Empty(boxes.Texts);
                Assert.Equal(150.5m, Convert.ToDecimal(Grid(form).Rows[0].Cells[5].Value));
                Assert.True(form.Controls.Find("cmdRecreate", true)[0].Enabled);
            }
        }

        [Fact]
        public void Recreate_DeletesTheTypesHeadsAndCopiesThemAgain()
        {
            int type = NewTranType("Form", "Late");
            using (var form = Open(type))
            using (new MessageBoxes(DialogResult.Yes))
            {
                Click(form, "cmdShow");
                Grid(form).Rows[0].Cells[5].Value = 75m;
                Click(form, "cmdSave");
            }
            // With the Late head type removed, only Form is left to copy. Recreate therefore
            // yields one head, and the saved 75 becomes an amount of 0.
            TestDb.Execute("DELETE FROM tbl_FeesHeadType WHERE FeesHeadName = @N", new SqlParameter("@N", "Late " + type));
            using (var form = Open(type))
            using (var boxes = new MessageBoxes(DialogResult.OK))
            {
                Click(form, "cmdShow");
                Click(form, "cmdRecreate");
                Assert.Equal(new[] { "Data Udated." }, boxes.Texts.ToArray());
                Assert.Equal(1, Grid(form).RowCount);
            }
            DataTable heads = Heads(type);
            Assert.Equal(1, heads.Rows.Count);
            Assert.Equal("Form " + type, heads.Rows[0]["FeesHeadName"]);
            Assert.Equal(0m, Convert.ToDecimal(heads.Rows[0]["FeesHeadAmount"]));
        }

        [Fact]
        public void View_OfATypeWithNoHeads_DeclinedWritesNothingAndCannotRecreateTheTypeShownBefore()
        {
            int shown = NewTranType("Form");
            int declined = NewTranType("Form");
            // The answers run in order: OK and Yes for the first type's boxes, OK for its success
            // box, OK for Save's box, then OK for No Data Found and No to adding heads for the
            // second type.
            using (var form = Open(shown))
            using (var boxes = new MessageBoxes(DialogResult.OK, DialogResult.Yes, DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.No))
            {
                Click(form, "cmdShow");
                Click(form, "cmdSave");
                ((ComboBox)form.Controls.Find("cmbTranType", true)[0]).SelectedValue = declined;
                Click(form, "cmdShow");
                Assert.Equal(new[] { "No Data  Found", "Do you want to Add New Fees Head?" }, boxes.Texts.GetRange(4, 2).ToArray());
                Assert.Equal(0, Grid(form).RowCount);
                Assert.False(form.Controls.Find("cmdRecreate", true)[0].Enabled);
                // Recreate is disabled here. The click writes nothing, leaving the declined type
                // with no heads and the shown type with its one head.
                Click(form, "cmdRecreate");
            }
            Assert.Equal(0, Heads(declined).Rows.Count);
            Assert.Equal(1, Heads(shown).Rows.Count);
        }
    }
}
