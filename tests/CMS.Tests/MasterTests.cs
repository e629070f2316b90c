/*
 * Exercises two list editors through the Screens helpers. Each test saves rows by typing a name
 * and clicking Save, selects a grid row so the next Save edits it, and deletes a selected row. It
 * then compares the recorded message boxes, the grid and the table. Every name in a test ends with
 * its own suffix, and Rows reads back only values that end with it.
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
    /// <summary>The list editors (Frm_Master) as their menus open them.</summary>
    public class MasterTests
    {
        /// <summary>
        /// Only the one box is set, and every other field keeps whatever the form shows.
        /// </summary>
        private static void Save(Form form, string box, string text)
        {
            Find<TextBox>(form, box).Text = text;
            Click(form, "cmdSave");
        }

        private static string[] Rows(string sql, string suffix)
        {
            // A % is put before the suffix, so LIKE @S matches values ending in it. Each row's
            // first column comes back as a string.
            return TestDb.Table(sql, new SqlParameter("@S", "%" + suffix)).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).ToArray();
        }

        [Fact]
        public void Faculty_SavesThroughClsFacultyNewAndEditAndDeletes()
        {
            // Statics.UserID is written to User_ID on save and is checked below as 1.
            Statics.UserID = 1;
            using (Form form = Open(new Frm_Faculty_Master()))
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                Save(form, "txtfacultyname", "Arts F13");
                Save(form, "txtfacultyname", "Science F13");
                // After this click the next Save edits Science F13. That is why three Saves leave
                // only Commerce F13 once Arts F13 is deleted.
                ClickRow(form, "dataGridView1", "facultyname", "Science F13");
                Assert.Equal("Science F13", Find<TextBox>(form, "txtfacultyname").Text);
                Save(form, "txtfacultyname", "Commerce F13");
                ClickRow(form, "dataGridView1", "facultyname", "Arts F13");
                Click(form, "cmdDelete");
                Assert.Equal(new[] { "Saved", "Saved", "Saved", "Do you want to delete this record?" }, boxes.Texts.ToArray());
                Assert.Equal(new object[] { "Commerce F13" }, Column(form, "dataGridView1", "facultyname").Where(n => n.ToString().EndsWith("F13")));
            }
            DataRow row = TestDb.Table("SELECT facultyid, User_ID FROM tbl_Faculty WHERE facultyname='Commerce F13'").Rows.Cast<DataRow>().Single();
            Assert.Equal(1, Convert.ToInt32(row["User_ID"]));
            // Editing keeps the row's id. Science F13 was inserted after Arts F13, so its id, now
            // Commerce F13's, is the table's largest.
            Assert.Equal(Functions.GetMaxValueFromTable("tbl_Faculty", "facultyid"), Convert.ToInt32(row["facultyid"]));
            Assert.Equal(new[] { "Commerce F13" }, Rows("SELECT facultyname FROM tbl_Faculty WHERE facultyname LIKE @S", "F13"));
        }

        [Fact]
        public void Caste_RefusesEmptyAndDuplicateNamesAndKeepsARowWhoseDeleteIsDeclined()
        {
            using (Form form = Open(new Frm_Caste()))
            {
                using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
                {
                    // The description is typed once and stays in its box, so Maratha C13 is saved
                    // with it.
                    Find<TextBox>(form, "txtDescription").Text = "no code";
                    Save(form, "txtCasteCode", " ");
                    Save(form, "txtCasteCode", "Maratha C13");
                    Save(form, "txtCasteCode", "Kunbi C13");
                    Save(form, "txtCasteCode", "Maratha C13");
                    // The refused duplicate leaves Kunbi C13 selected, so the later Mali C13 save
                    // renames that row instead of adding one. This is why Kunbi C13 is absent at
                    // the end.
                    ClickRow(form, "dataGridView1", "CasteCode", "Kunbi C13");
                    Save(form, "txtCasteCode", "Maratha C13");
                    Assert.Equal(new[] { "Please enter Caste.", "Saved", "Saved", "Caste already exists.", "Caste already exists." }, boxes.Texts.ToArray());
                    Save(form, "txtCasteCode", "Mali C13");
                    // After that edit no row is selected, so Delete asks for a row.
                    Click(form, "cmdDelete");
                    Assert.Equal("Please select a row to delete.", boxes.Texts.Last());
                }
                // Declining the delete confirmation keeps Maratha C13 in the table.
                using (new MessageBoxes(DialogResult.No))
                {
                    ClickRow(form, "dataGridView1", "CasteCode", "Maratha C13");
                    Click(form, "cmdDelete");
                }
            }
            Assert.Equal(new[] { "Maratha C13", "Mali C13" }, Rows("SELECT CasteCode FROM tbl_Caste WHERE CasteCode LIKE @S ORDER BY Casteid", "C13"));
            Assert.Equal("no code", TestDb.Scalar("SELECT Description FROM tbl_Caste WHERE CasteCode='Maratha C13'"));
        }
    }
}
