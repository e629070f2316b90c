/*
 * Works as a shared base for the fee screens. A screen adds its captioned controls with AddField,
 * AddCombo, AddTranType, AddCourse and AddPayment. Find runs the screen's list query through List,
 * and a click on a row sets Chosen and calls OnChosen. A change of type or course, or a click on a
 * row, reloads the fee heads, whose Balance column sums into Balance and the balance label. Save
 * calls the overridable SaveEntry, empty here; it can use Chose, PaymentOK, SaveReceipt, Cancel
 * and CancelReceipt, all of which read the shared Chosen, Balance and the heads grid as the steps
 * before left them.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// The fee entry screens' common form: a search (name or number, and the screen's own
    /// filters) above the list of found rows, the screen's fields, the fee heads, and the screen's
    /// action button. A collection saves its receipt through ClsTransaction_Master and offers to
    /// show it as the admission does; a cancellation marks a receipt cancelled (status 2) with a
    /// tbl_TransactionLog row.
    /// </summary>
    public class Frm_Fees_Entry : Form
    {
        /// <summary>Live admissions with their fees, paid (live admission receipts) and balance;
        /// @Search matches the name, @Number the GR number or the admission ID.</summary>
        protected const string AdmissionList = @"SELECT *,[TotalFees]-[Paid] AS [Balance] FROM (SELECT [a].[admissionID],[a].[GRN],
            [s].[firstname]+' '+[s].[middlename]+' '+[s].[lastname] AS [Student],[c].[coursename] AS [Course],[a].[admissionyear] AS [Year],[a].[TotalFees],
            ISNULL((SELECT SUM([t].[TotalCredit]) FROM [tbl_TransactionMaster] [t] WHERE [t].[AdmissionID]=[a].[admissionID] AND [t].[TranTypeID]=1
            AND [t].[TransactionStatus]=1),0) AS [Paid],[s].[mobile],[a].[studentid] AS [StudentID],[a].[courseid] AS [CourseID],[a].[FeesHeadMasterID],[a].[StatusID]
            FROM [tbl_Admission] [a] INNER JOIN [tbl_Student] [s] ON [s].[studentID]=[a].[studentid] LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[a].[courseid]) [x]
            WHERE [StatusID]=1 AND ([Student] LIKE @Search OR [GRN]=@Number OR [admissionID]=@Number)";

        /// <summary>Live receipts; the screen adds its condition after the trailing AND.</summary>
        protected const string ReceiptList = @"SELECT [m].[transactionID],[m].[TranIni]+'-'+CAST([m].[TranTypeNo] AS nvarchar(10)) AS [Receipt No],
            [m].[trandate] AS [Date],[s].[firstname]+' '+[s].[lastname] AS [Student],[c].[coursename] AS [Course],[m].[TotalCredit] AS [Amount],
            [m].[AdmissionID],[m].[User_ID] FROM [tbl_TransactionMaster] [m] LEFT JOIN [tbl_Student] [s] ON [s].[studentID]=[m].[studentID]
            LEFT JOIN [tbl_Course] [c] ON [c].[courseid]=[m].[CourseId] WHERE [m].[TransactionStatus]=1 AND ";

        /// <summary>
        /// The screen's list query, run by List. When it is null the search panel and list are
        /// hidden, and SaveReceipt reloads the heads instead of the list.
        /// </summary>
        private readonly string listSql;
        /// <summary>The row of the list the user clicked (null until then).</summary>
        protected DataRowView Chosen;
        /// <summary>What may be collected now: the heads' balance unless the screen sets it.</summary>
        protected decimal Balance;
        /// <summary>
        /// The find panel holds the search box, the Find button and any search filters, the fields
        /// panel holds the screen's captioned controls, and the button panel holds Close and Save,
        /// laid out right to left.
        /// </summary>
        protected FlowLayoutPanel panelFind, panelFields, panelButtons;
        protected TextBox txtSearch, txtAmount, txtPaymentDetails;
        /// <summary>
        /// These stay null unless AddTranType or AddCourse ran, and LoadHeads, CourseID and the
        /// Load handler all branch on that.
        /// </summary>
        protected ComboBox cmbTranType, cmbCourse, cmbPaymentMode;
        protected DateTimePicker dtpTranDate;
        /// <summary>
        /// The payment controls exist only after AddPayment, which is why ShowBalance and OnChosen
        /// test lblBalance for null first.
        /// </summary>
        protected Label lblBalance;
        protected Button cmdSearch, cmdSave, cmdClose;
        /// <summary>
        /// dgList shows what List found; gridFeesHead holds the heads whose Balance column
        /// SaveReceipt spreads the amount over.
        /// </summary>
        protected DataGridView dgList, gridFeesHead;

        /// <summary>
        /// A subclass constructor body runs after this one returns, so its fields are added later;
        /// that is why the first LoadHeads comes from the Load handler and not from here.
        /// </summary>
        public Frm_Fees_Entry(string title, string listSql, string saveText)
        {
            InitializeComponent();
            Text = title;
            this.listSql = listSql;
            cmdSave.Text = saveText;
            panelFind.Visible = dgList.Visible = listSql != null;
        }

        protected static string ConStr
        {
            // Every query opens its own connection, built from the DBX connection string in the
            // application configuration.
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }

        /// <summary>
        /// The data adapter opens and closes the connection itself, and a SqlException reaches the
        /// caller.
        /// </summary>
        protected static DataTable Table(string sql, params SqlParameter[] parameters)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, ConStr))
            {
                // A SqlParameter can belong to only one command's collection, so callers pass new
                // parameter objects on each call.
                da.SelectCommand.Parameters.AddRange(parameters);
                da.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Runs one batch that returns no rows on its own connection. Several statements in the
        /// string run as that one command, as in CancelReceipt.
        /// </summary>
        protected static void Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection con = new SqlConnection(ConStr))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                cmd.Parameters.AddRange(parameters);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        #region Controls

        /// <summary>A captioned control among the screen's fields (or its search filters).</summary>
        protected T AddField<T>(T box, string caption, bool find = false) where T : Control
        {
            Frm_Master.AddCaptioned(find ? panelFind : panelFields, caption, box);
            if (find)
                panelFind.Controls.SetChildIndex(cmdSearch, panelFind.Controls.Count - 1);
            return box;
        }

        /// <summary>A drop-down list of the query's first (value) and second (display) columns.</summary>
        protected ComboBox AddCombo(string name, string caption, string sql, bool find = false)
        {
            // The name matters for a search filter: List binds it as @ followed by the name from
            // its fourth character on, so cmbCourse binds @Course. DropDownList keeps
            // SelectedValue to the query's first column, or null when the query returns no rows.
            ComboBox cb = AddField(new ComboBox { Name = name, Width = 180, DropDownStyle = ComboBoxStyle.DropDownList }, caption, find);
            Fill(cb, sql);
            return cb;
        }

        protected static void Fill(ComboBox cb, string sql, params SqlParameter[] parameters)
        {
            // Throws if the query fails; the query must return at least two columns.
            DataTable table = Table(sql, parameters);
            // Unbinding first lets ValueMember and DisplayMember change without being checked
            // against the old table, and the new table is bound only once both name its own
            // columns.
            cb.DataSource = null;
            cb.ValueMember = table.Columns[0].ColumnName;
            cb.DisplayMember = table.Columns[1].ColumnName;
            cb.DataSource = table;
        }

        /// <summary>The transaction types the screen collects (a where fragment of tbl_TranType); a change reloads the heads.</summary>
        protected void AddTranType(string where)
        {
            // The where fragment goes into the query text exactly as given, so it either starts
            // with WHERE or is empty.
            cmbTranType = AddCombo("cmbTranType", "Fees Type", "SELECT [TranTypeID],[TranType] FROM [tbl_TranType] " + where + " ORDER BY [TranTypeID]");
            // The handler is attached after AddCombo has bound the list, so filling the list does
            // not trigger a reload.
            cmbTranType.SelectedIndexChanged += (s, e) => LoadHeads();
        }

        /// <summary>The course whose fees are collected; a change reloads the heads.</summary>
        protected void AddCourse()
        {
            cmbCourse = AddCombo("cmbCourse", "Course", "SELECT [courseid],[coursename] FROM [tbl_Course] ORDER BY [coursename]");
            cmbCourse.SelectedIndexChanged += (s, e) => LoadHeads();
        }

        /// <summary>Amount (typed, or the heads' total when read-only), payment mode, details and date.</summary>
        protected void AddPayment(bool amountReadOnly)
        {
            // With a read-only amount, the amount box follows the balance through ShowBalance, so
            // the whole balance is what gets collected.
            lblBalance = AddField(new Label { Name = "lblBalance", Text = "0", AutoSize = true, Margin = new Padding(3, 6, 8, 0) }, "Balance");
            txtAmount = AddField(new TextBox { Name = "txtAmount", Width = 100, ReadOnly = amountReadOnly }, "Amount");
            cmbPaymentMode = AddCombo("cmbPaymentMode", "Payment Mode", "SELECT [ID],[PaymentMode] FROM [tbl_PaymentMode] ORDER BY [ID]");
            txtPaymentDetails = AddField(new TextBox { Name = "txtPaymentDetails", Width = 200, MaxLength = 150 }, "Details");
            dtpTranDate = AddField(new DateTimePicker { Name = "dtpTranDate", Width = 110, Format = DateTimePickerFormat.Short }, "Date");
        }

        #endregion

        #region List

        /// <summary>Finds the rows of the screen's list: @Search, @Number and each search filter by its name.</summary>
        protected void List()
        {
            int number;
            DataTable table = new DataTable();
            try
            {
                using (SqlDataAdapter da = new SqlDataAdapter(listSql, ConStr))
                {
                    // The trimmed text is wrapped in % for a contains match; an empty box gives
                    // %%, which matches every non-null name.
                    da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                    // The text as an integer, else -1; typing abc therefore compares GRN and
                    // admissionID with -1.
                    da.SelectCommand.Parameters.AddWithValue("@Number", int.TryParse(txtSearch.Text.Trim(), out number) ? number : -1);
                    // Each search filter stands in its caption's cell.
                    foreach (Control cell in panelFind.Controls)
                        foreach (Control c in cell.Controls)
                            if (c is ComboBox)
                                da.SelectCommand.Parameters.AddWithValue("@" + c.Name.Substring(3), ((ComboBox)c).SelectedValue ?? DBNull.Value);
                            else if (c is DateTimePicker)
                                da.SelectCommand.Parameters.AddWithValue("@" + c.Name.Substring(3), ((DateTimePicker)c).Value.Date);
                    da.Fill(table);
                }
            }
            catch (SqlException ex)
            {
                // After a failed query the table stays empty, so the list is cleared rather than
                // left showing stale rows.
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The old choice belonged to the table being replaced, so it is dropped.
            Chosen = null;
            dgList.DataSource = table;
            foreach (DataGridViewColumn column in dgList.Columns)
                column.Visible = !column.Name.EndsWith("ID", StringComparison.Ordinal);
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            List();
        }

        private void dgList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header arrives with row index -1 and is ignored.
            if (e.RowIndex < 0)
                return;
            // The bound item is a row of the table List loaded, so Chosen can read any query
            // column, hidden or not.
            Chosen = (DataRowView)dgList.Rows[e.RowIndex].DataBoundItem;
            OnChosen();
        }

        /// <summary>Runs when the user clicks a row of the list.</summary>
        protected virtual void OnChosen()
        {
            // Only screens with a payment section reload heads on a click, since the heads' total
            // feeds the balance label and the amount.
            if (lblBalance != null)
                LoadHeads();
        }

        #endregion

        #region Heads

        /// <summary>The course whose heads (besides those of every course) are collected: the chosen one, else the chosen student's.</summary>
        protected int CourseID
        {
            // A course combo wins over the chosen row. An empty combo, or neither source, gives 0,
            // which in LoadHeads matches only the heads with CourseID 0.
            get { return cmbCourse != null ? Convert.ToInt32(cmbCourse.SelectedValue) : Chosen == null ? 0 : Convert.ToInt32(Chosen["CourseID"]); }
        }

        /// <summary>
        /// Zero here. A screen overrides it to pick the exam class whose heads apply to transaction
        /// type 4; SaveReceipt also stores it on the receipt.
        /// </summary>
        protected virtual int ExClassID
        {
            get { return 0; }
        }

        /// <summary>The fee structure of the chosen type for the course (exam heads for the exam class).</summary>
        protected virtual void LoadHeads()
        {
            // Screens without a type combo load their heads through the other overload, with their
            // own query.
            if (cmbTranType == null)
                return;
            // Only type 4 is narrowed by exam class; every other type ignores ExamClassId. Each
            // head's Balance here is simply its full amount.
            LoadHeads(@"SELECT [m].[FeesHeadMasterID],[m].[FeesHeadTypeID],[h].[FeesHeadName],[m].[FeesHeadAmount] AS [Amount],[m].[FeesHeadAmount] AS [Balance]
                FROM [tbl_Fees_Head_Master] [m] INNER JOIN [tbl_FeesHeadType] [h] ON [h].[FeesHeadTypeID]=[m].[FeesHeadTypeID]
                WHERE [m].[TranTypeID]=@TranTypeID AND [m].[CourseID] IN (0,@CourseID) AND ([m].[TranTypeID]<>4 OR [m].[ExamClassId]=@ExClassID)
                ORDER BY [m].[FeesHeadMasterID],[m].[srno]", new SqlParameter("@TranTypeID", Convert.ToInt32(cmbTranType.SelectedValue)),
                new SqlParameter("@CourseID", CourseID), new SqlParameter("@ExClassID", ExClassID));
        }

        /// <summary>Shows the heads (FeesHeadMasterID, FeesHeadTypeID, FeesHeadName, Amount, Balance); the balance is their total.</summary>
        protected void LoadHeads(string sql, params SqlParameter[] parameters)
        {
            try
            {
                // The query runs before anything is bound, so a failure leaves the old heads and
                // Balance as they were.
                gridFeesHead.DataSource = Table(sql, parameters);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Both ID columns must come back under these names, because SaveReceipt reads them for
            // each detail row.
            gridFeesHead.Columns["FeesHeadMasterID"].Visible = gridFeesHead.Columns["FeesHeadTypeID"].Visible = false;
            Balance = 0;
            // For example, heads of 500, 300 and 200 give a Balance of 1000.
            foreach (DataGridViewRow row in gridFeesHead.Rows)
                Balance += Convert.ToDecimal(row.Cells["Balance"].Value);
            ShowBalance();
        }

        protected void ShowBalance()
        {
            if (lblBalance == null)
                return;
            lblBalance.Text = Balance.ToString("0.00");
            // A read-only amount mirrors the balance, e.g. 1000.00.
            if (txtAmount.ReadOnly)
                txtAmount.Text = Balance.ToString("0.00");
        }

        #endregion

        #region Save

        private void cmdSave_Click(object sender, EventArgs e)
        {
            SaveEntry();
        }

        /// <summary>The screen's action (collect, cancel, reprint, send).</summary>
        protected virtual void SaveEntry()
        {
        }

        /// <summary>
        /// Screens call this before reading Chosen; when no row is chosen it asks for the named
        /// thing and returns false.
        /// </summary>
        protected bool Chose(string what)
        {
            if (Chosen != null)
                return true;
            MessageBox.Show("Select " + what + ".");
            return false;
        }

        /// <summary>Refuses an empty amount, one over the balance and a missing payment mode.</summary>
        protected bool PaymentOK()
        {
            decimal amount;
            // The checks run in order and only the first problem is reported. For example, 0 or
            // abc gives the amount message, and 1200 against a balance of 1000 gives the balance
            // message.
            if (!decimal.TryParse(txtAmount.Text, out amount) || amount <= 0)
                MessageBox.Show("Enter Fees Amount.");
            else if (amount > Balance)
                MessageBox.Show("Fees paid can not be more than Balance Fees.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            else if (cmbPaymentMode.SelectedValue == null)
                MessageBox.Show("Select Payment Mode.");
            else
                return true;
            // Focus goes to the amount box whichever check failed.
            txtAmount.Focus();
            return false;
        }

        /// <summary>
        /// Saves the receipt of the amount (the next number of its type) with the heads' share of
        /// it, head by head up to each head's balance and the last head taking what is left (where
        /// the screen's balance is more than the heads'), then offers to show it.
        /// </summary>
        protected void SaveReceipt(int tranTypeId, int studentId, int admissionId, string examMonth, int examMonthId)
        {
            ClsTransaction_Master T = new ClsTransaction_Master();
            // The ID is taken before any write, so every detail row in the batch can use it as @T.
            T.TransactionID = Functions.GetNewIDWithWhere("tbl_TransactionMaster", "transactionID", "");
            T.TranTypeID = tranTypeId;
            // Receipt numbers count up separately for each transaction type. If a type's highest
            // number is 41 the next is 42, and the first receipt of a type is 1.
            T.TranTypeNo = Functions.ScalarInt("SELECT ISNULL(MAX([TranTypeNo]),0)+1 FROM [tbl_TransactionMaster] WHERE [TranTypeID]=@T", new SqlParameter("@T", tranTypeId));
            // The prefix that ReceiptList joins to the number with a dash.
            T.TranIni = Convert.ToString(Functions.Scalar("SELECT [TranIni] FROM [tbl_TranType] WHERE [TranTypeID]=@T", new SqlParameter("@T", tranTypeId)));
            T.StudentID = studentId;
            T.AdmissionID = admissionId;
            T.CourseId = CourseID;
            T.SectionID = Functions.GetIDFromDB("tbl_Course", "SectionId", "courseid", CourseID.ToString());
            T.Trandate = dtpTranDate.Value.Date;
            // The debit is what could be collected now (Balance), and the credit is what is being
            // collected.
            T.TotalDebit = Balance;
            T.TotalCredit = Convert.ToDecimal(txtAmount.Text);
            T.PaymentMode = cmbPaymentMode.Text;
            T.PaymentModeID = Convert.ToInt32(cmbPaymentMode.SelectedValue);
            T.PaymentDetails = txtPaymentDetails.Text;
            T.TransactionStatus = 1;
            T.AcademicYear = Statics.AcademicYear;
            T.ExClassId = ExClassID;
            T.OldBalanceFees = T.Remarks = "-";
            T.ExamMonth = examMonth;
            T.ExamMonthID = examMonthId;
            T.User_ID = T.CreatedBy = T.LastModifiedBy = Statics.UserID;
            T.DateModified = T.CreatedOn = T.LastModifiedOn = Statics.GetServerDate;
            T.SystemName = Statics.SystemName;
            T.SystemMacAddress = Statics.SystemMacAddress;
            try
            {
                // The master insert and every detail insert travel in one command text, sent in a
                // single round trip.
                using (SqlConnection con = new SqlConnection(ConStr))
                using (SqlCommand cmd = new SqlCommand(T.InsertTransactionMaster(T, "New"), con))
                {
                    // The part of the amount not yet given to a head.
                    decimal left = T.TotalCredit;
                    cmd.Parameters.AddWithValue("@T", T.TransactionID);
                    cmd.Parameters.AddWithValue("@U", Statics.UserID);
                    foreach (DataGridViewRow row in gridFeesHead.Rows)
                    {
                        // Each head takes up to its balance and the last head takes whatever is
                        // left, so the details always add up to the amount. For example, 700 over
                        // heads of 500, 300 and 200 gives 500 and 200, and the last head's 0 is
                        // skipped. With a screen Balance of 1200 and an amount of 1200, the heads
                        // get 500, 300 and 400.
                        decimal paid = row.Index == gridFeesHead.Rows.Count - 1 ? left : Math.Min(left, Convert.ToDecimal(row.Cells["Balance"].Value));
                        // A head with nothing to take adds no row.
                        if (paid <= 0)
                            continue;
                        left -= paid;
                        // Parameter names carry the row index (@M0, @H0 and @A0 for the first
                        // head), so every detail row has its own values within the one batch.
                        cmd.CommandText += " INSERT INTO [tbl_TransactionDetail] ([TransactionID],[FeesHeadMasterID],[FeesHeadTypeID],[FeesHeadAmount],[User_ID],[DateModified])"
                            + " VALUES (@T,@M" + row.Index + ",@H" + row.Index + ",@A" + row.Index + ",@U,GETDATE());";
                        cmd.Parameters.AddWithValue("@M" + row.Index, row.Cells["FeesHeadMasterID"].Value);
                        cmd.Parameters.AddWithValue("@H" + row.Index, row.Cells["FeesHeadTypeID"].Value);
                        cmd.Parameters.AddWithValue("@A" + row.Index, paid);
                    }
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // On failure nothing is cleared or reloaded, so the user can save again with the
                // same entries.
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MessageBox.Show("Data Saved Successfully.", Statics.ProjectName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (MessageBox.Show("Do you want to print receipt?", "Print", MessageBoxButtons.YesNo) == DialogResult.Yes)
                ShowReceipt(T.TransactionID, admissionId, 0);
            // Only the amount and details are cleared; the date, payment mode and type remain for
            // the next receipt.
            txtAmount.Text = txtPaymentDetails.Text = "";
            // A screen without a list reloads its heads. A listed screen finds its list again
            // (which also clears Chosen) and empties the heads until a row is chosen again.
            if (listSql == null)
                LoadHeads();
            else
            {
                List();
                gridFeesHead.DataSource = null;
                Balance = 0;
                ShowBalance();
            }
        }

        /// <summary>Shows the receipt in the receipt format (user 0: the logged-in user).</summary>
        protected static void ShowReceipt(int transactionId, int admissionId, int userId)
        {
            Statics.Transaction_ID = transactionId;
            Statics.AdmissionIDToPrint = admissionId;
            Statics.UserIDToPrint = userId;
            using (Print_Admission_Receipt receipt = new Print_Admission_Receipt())
                receipt.ShowDialog();
            // Set back to 0 once the modal dialog closes, so the user passed in applies to this
            // receipt only.
            Statics.UserIDToPrint = 0;
        }

        /// <summary>Asks the question; on Yes runs the cancellation, says it is done and finds the list again.</summary>
        protected void Cancel(string question, string done, Action cancel)
        {
            // Any answer but Yes leaves both the data and the list untouched.
            if (MessageBox.Show(question, "Cancel", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            try
            {
                // A SqlException replaces the done message with the error; any other exception is
                // not caught here.
                cancel();
                MessageBox.Show(done);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The list is found again whether or not the cancellation succeeded.
            List();
        }

        /// <summary>Marks the receipt cancelled (status 2) and logs its old and new data with the remark.</summary>
        protected static void CancelReceipt(int transactionId, string remarks)
        {
            // The receipt must exist; if it does not, Rows[0] throws before anything is written,
            // and the exception is not a SqlException.
            DataRow r = Table("SELECT * FROM [tbl_TransactionMaster] WHERE [transactionID]=@T", new SqlParameter("@T", transactionId)).Rows[0];
            // The log text is the prefix-number, the date as dd/MM/yyyy, Rs. with the amount, and
            // Status. OldData ends with the old status and NewData with 2.
            string data = r["TranIni"] + "-" + r["TranTypeNo"] + " " + Convert.ToDateTime(r["trandate"]).ToString("dd/MM/yyyy") + " Rs." + r["TotalCredit"] + " Status ";
            // The status update and the log insert run as one batch on one connection. The log ID
            // is taken before the batch runs.
            Execute(@"UPDATE [tbl_TransactionMaster] SET [TransactionStatus]=2,[LastModifiedBy]=@U,[LastModifiedOn]=GETDATE(),[ChangeNotes]=@R WHERE [transactionID]=@T;
                INSERT INTO [tbl_TransactionLog] ([ID],[UserID],[DateModified],[transactionID],[OldData],[NewData],[Remarks]) VALUES (@ID,@U,GETDATE(),@T,@Old,@New,@R)",
                new SqlParameter("@T", transactionId), new SqlParameter("@U", Statics.UserID), new SqlParameter("@R", remarks),
                new SqlParameter("@ID", Functions.GetNewIDWithWhere("tbl_TransactionLog", "ID", "")),
                new SqlParameter("@Old", data + r["TransactionStatus"]), new SqlParameter("@New", data + "2"));
        }

        #endregion

        private void Frm_Fees_Entry_Load(object sender, EventArgs e)
        {
            // This runs after the subclass constructor has added its combos, so the type and
            // course chosen at start are in place for the first load.
            if (cmbTranType != null)
                LoadHeads();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// AllowUserToAddRows is false, so Rows holds only data rows; SaveReceipt's test for the
        /// last row and the balance sum depend on that.
        /// </summary>
        private static DataGridView NewGrid(string name)
        {
            return new DataGridView { Name = name, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White };
        }


        /// <summary>
        /// Docked controls lay out from the last one added, so the button panel takes the bottom,
        /// then the find panel, list and fields stack from the top, and the heads grid fills what
        /// is left. AcceptButton makes Enter run Find.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFind = new FlowLayoutPanel();
            this.panelFields = new FlowLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.txtSearch = new TextBox();
            this.dgList = NewGrid("dgList");
            this.gridFeesHead = NewGrid("gridFeesHead");
            this.cmdSearch = Frm_Master.NewButton("cmdSearch", "&Find", new EventHandler(this.cmdSearch_Click));
            this.cmdSave = Frm_Master.NewButton("cmdSave", "&Save", new EventHandler(this.cmdSave_Click));
            this.cmdClose = Frm_Master.NewButton("cmdClose", "&Close", new EventHandler(this.cmdClose_Click));
            this.SuspendLayout();
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Width = 200;
            foreach (FlowLayoutPanel panel in new[] { this.panelFind, this.panelFields, this.panelButtons })
            {
                panel.AutoSize = true;
                panel.Padding = new Padding(4);
            }
            this.panelFind.Name = "panelFind";
            this.panelFind.Dock = DockStyle.Top;
            this.panelFind.Controls.AddRange(new Control[] { new Label { Text = "Name / No.", AutoSize = true, Margin = new Padding(8, 6, 0, 0) }, this.txtSearch, this.cmdSearch });
            this.dgList.Dock = DockStyle.Top;
            this.dgList.Height = 200;
            this.dgList.CellClick += new DataGridViewCellEventHandler(this.dgList_CellClick);
            this.panelFields.Name = "panelFields";
            this.panelFields.Dock = DockStyle.Top;
            this.gridFeesHead.Dock = DockStyle.Fill;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Controls.AddRange(new Control[] { this.cmdClose, this.cmdSave });
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.gridFeesHead);
            this.Controls.Add(this.panelFields);
            this.Controls.Add(this.dgList);
            this.Controls.Add(this.panelFind);
            this.Controls.Add(this.panelButtons);
            this.AcceptButton = this.cmdSearch;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Frm_Fees_Entry_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
