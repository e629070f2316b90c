/*
 * Issues books to and takes them back from the chosen student through tbl_Library_Card. Choosing a
 * student lists their unreturned books in the grid, and clicking one of them sets card. Issue and
 * Return each run a two-statement batch that also moves the book's stock. Save then reloads both
 * the book list and the student's list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.Library
{
    /// <summary>
    /// Book Issue: issues a book to an admitted student (issue date, expected return date) and
    /// takes back a book of the student's list (return date, fine) in tbl_Library_Card; the
    /// book's available quantity and status follow.
    /// </summary>
    public class Frm_Library_Book_Issue : Frm_Fees_Entry
    {
        /// <summary>
        /// Only books with copies left are listed; ISNULL keeps a book with no name showing its
        /// AccNo.
        /// </summary>
        private const string Books = "SELECT [ID],[AccNo]+' '+ISNULL([NameOfBook],'') AS [Book] FROM [tbl_Library_Books] WHERE [AvailableQuantity]>0 ORDER BY [AccNo]";
        private ComboBox cmbBook;
        private DateTimePicker dtpExpected, dtpReturn;
        private TextBox txtFine;
        /// <summary>
        /// The grid row picked for return; it is null until a row is clicked and again whenever the
        /// list reloads.
        /// </summary>
        private DataRowView card;

        public Frm_Library_Book_Issue() : base("Book Issue", AdmissionList, "&Issue")
        {
            cmbBook = AddCombo("cmbBook", "Book", Books);
            dtpTranDate = AddField(new DateTimePicker { Name = "dtpTranDate", Width = 110, Format = DateTimePickerFormat.Short }, "Issue Date");
            // The default return date is seven days after the day the form was built.
            dtpExpected = AddField(new DateTimePicker { Name = "dtpExpected", Width = 110, Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(7) }, "Return By");
            dtpReturn = AddField(new DateTimePicker { Name = "dtpReturn", Width = 110, Format = DateTimePickerFormat.Short }, "Returned On");
            txtFine = AddField(new TextBox { Name = "txtFine", Width = 60 }, "Fine");
            Button cmdReturn = new Button { Name = "cmdReturn", Text = "&Return", Size = new Size(110, 28) };
            cmdReturn.Click += new EventHandler(this.cmdReturn_Click);
            panelButtons.Controls.Add(cmdReturn);
            // A header click has RowIndex -1 and clears card instead of picking a row.
            gridFeesHead.CellClick += (s, e) => card = e.RowIndex < 0 ? null : (DataRowView)gridFeesHead.Rows[e.RowIndex].DataBoundItem;
        }

        /// <summary>The student's books not yet returned.</summary>
        protected override void OnChosen()
        {
            // The old rows are gone, so any earlier pick is dropped.
            card = null;
            gridFeesHead.DataSource = Table(@"SELECT [k].[ID],[k].[BookID],[k].[AccNo],[b].[NameOfBook] AS [Book],[k].[DateOfIssue],[k].[ExpectedDateofReturn]
                FROM [tbl_Library_Card] [k] LEFT JOIN [tbl_Library_Books] [b] ON [b].[ID]=[k].[BookID]
                WHERE [k].[AdmissionID]=@A AND [k].[DateOfReturn] IS NULL ORDER BY [k].[ID]", new SqlParameter("@A", Chosen["admissionID"]));
            // ID and BookID stay in the rows, hidden, because Return writes to them.
            gridFeesHead.Columns["ID"].Visible = gridFeesHead.Columns["BookID"].Visible = false;
        }

        protected override void SaveEntry()
        {
            if (!Chose("Student"))
                return;
            // With no book chosen, SelectedValue is null.
            if (cmbBook.SelectedValue == null)
            {
                MessageBox.Show("Select Book.");
                cmbBook.Focus();
                return;
            }
            // AccNo is copied from the book row, and UPDATE compares the quantity before
            // subtracting: with 1 copy left, the status becomes 'Issued' and the quantity 0; with
            // 3 left, it stays 'Available' and the quantity becomes 2.
            Save(@"INSERT INTO [tbl_Library_Card] ([ID],[AdmissionID],[GRN],[StudentID],[AccNo],[BookID],[DateOfIssue],[ExpectedDateofReturn],[BookStatus],[User_ID],[DateModified])
                SELECT @ID,@A,@GRN,@S,[AccNo],[ID],@D,@E,'Issued',@U,GETDATE() FROM [tbl_Library_Books] WHERE [ID]=@B;
                UPDATE [tbl_Library_Books] SET [AvailableQuantity]=[AvailableQuantity]-1,[BookStatus]=CASE WHEN [AvailableQuantity]>1 THEN 'Available' ELSE 'Issued' END WHERE [ID]=@B",
                new SqlParameter("@ID", Functions.GetNewIDWithWhere("tbl_Library_Card", "ID", "")), new SqlParameter("@A", Chosen["admissionID"]),
                new SqlParameter("@GRN", Convert.ToString(Chosen["GRN"])), new SqlParameter("@S", Chosen["StudentID"]), new SqlParameter("@D", dtpTranDate.Value.Date),
                new SqlParameter("@E", dtpExpected.Value.Date), new SqlParameter("@U", Statics.UserID), new SqlParameter("@B", cmbBook.SelectedValue));
        }

        private void cmdReturn_Click(object sender, EventArgs e)
        {
            // A blank fine saves as 0.
            int fine = 0;
            if (card == null)
            {
                MessageBox.Show("Select the book returned.");
                return;
            }
            // A fine must be a whole number: "50" passes, "50.5" is refused.
            if (txtFine.Text.Trim() != "" && !int.TryParse(txtFine.Text.Trim(), out fine))
            {
                MessageBox.Show("Enter Fine.");
                txtFine.Focus();
                return;
            }
            // The card is marked returned, and the book gets one copy back and 'Available'.
            Save(@"UPDATE [tbl_Library_Card] SET [DateOfReturn]=@R,[Fine]=@F,[BookStatus]='Returned',[User_ID]=@U,[DateModified]=GETDATE() WHERE [ID]=@ID;
                UPDATE [tbl_Library_Books] SET [AvailableQuantity]=[AvailableQuantity]+1,[BookStatus]='Available' WHERE [ID]=@B",
                new SqlParameter("@R", dtpReturn.Value.Date), new SqlParameter("@F", fine), new SqlParameter("@U", Statics.UserID),
                new SqlParameter("@ID", card["ID"]), new SqlParameter("@B", card["BookID"]));
            // The fine box is cleared whether or not the save succeeded.
            txtFine.Text = "";
        }

        /// <summary>
        /// The success message and the reloads run only when Execute did not throw.
        /// </summary>
        private void Save(string sql, params SqlParameter[] parameters)
        {
            try
            {
                Execute(sql, parameters);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show("Data Saved Successfully.", Statics.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The stock has changed, so a book whose last copy just went out drops from the list,
            // and a returned one comes back.
            Fill(cmbBook, Books);
            OnChosen();
        }
    }
}
