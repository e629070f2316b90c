/*
 * A Windows Forms screen where the user picks a receipt type, views its fee heads and amounts,
 * edits and saves the amounts, or rebuilds the heads. Choosing a type in the combo box fills a
 * second grid with the head types for that type. View loads the saved rows into the main grid and,
 * if there are none, offers to insert one row per head type under a new master ID. Save writes
 * each row's amount back in "Edit" mode. Recreate deletes every row under the stored master ID and
 * inserts them again with zero amounts. The shared Statics flag is set before each insert, and
 * ControlEnDs switches the form between choosing a type and editing.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace CMS.FEESHEAD
{
    #region Member(s)
    public class Frm_Prospectus_Fees_Head : Form
    {
        #region Variable(s)

        private DataGridView dataGridView2;
        private Button cmdExit;
        private Button cmdShow;
        private Label label5;
        private Button cmdSave;
        /// <summary>
        /// Typed dataset holding all three tables; each binding source and table adapter on the
        /// form works against it.
        /// </summary>
        private DS_Prospectus_Fees dS_Prospectus_Fees;
        private BindingSource tblPROSFeesCriteriaBindingSource;
        /// <summary>
        /// Loads the saved fee head rows for one transaction type. ClearBeforeFill is set, so each
        /// refill replaces the rows rather than adding to them.
        /// </summary>
        private DS_Prospectus_FeesTableAdapters.tbl_PROS_Fees_CriteriaTableAdapter tbl_PROS_Fees_CriteriaTableAdapter;
        private ComboBox cmbTranType;
        private BindingSource tblTranTypeLimitedBindingSource;
        private DS_Prospectus_FeesTableAdapters.tbl_TranType_LimitedTableAdapter tbl_TranType_LimitedTableAdapter;
        /// <summary>
        /// Lists the head types for the selected transaction type. Its first, hidden column is
        /// FeesHeadTypeID, which CreatePROSHead reads for each new row.
        /// </summary>
        private DataGridView datagridGetHead;
        private Label lblTranINI;
        private BindingSource copyFeesHeadByTranTypeIDBindingSource;
        private DS_Prospectus_FeesTableAdapters.CopyFeesHead_ByTranTypeIDTableAdapter copyFeesHead_ByTranTypeIDTableAdapter;
        private Label label1;
        private Button cmdRecreate;
        private Label lblFeesHeadTypeID;
        /// <summary>
        /// Hidden label that carries the master ID from View to Recreate as text.
        /// </summary>
        private Label lblFeesHeadMasterID;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridViewTextBoxColumn feesHeadMasterIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn srnoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn coursenameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feestypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feesHeadNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feesHeadAmountDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tranTypeIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn examClassIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn academicYearDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feesHeadTypeIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn feesHeadNameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn tranTypeIDDataGridViewTextBoxColumn1;
        private IContainer components = null;

        public Frm_Prospectus_Fees_Head()
        {
            InitializeComponent();
        }

        #endregion

        #region Event(s)

        #region Control Events

        #region Frm_Prospectus_Fees_Head
        /// <summary>
        /// Filling the transaction types binds the combo box, whose selection change then fills the
        /// head type grid; the form then opens in selection mode.
        /// </summary>
        private void Frm_Prospectus_Fees_Head_Load(object sender, EventArgs e)
        {
            this.tbl_TranType_LimitedTableAdapter.Fill(dS_Prospectus_Fees.tbl_TranType_Limited);
            ControlEnDs(true);
        }
        #endregion

        #region dataGridView2
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
#endregion

        #region tblcourseBindingSource
        private void tblcourseBindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region tblAcademicYearBindingSource
        private void tblAcademicYearBindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion

        #region Button Events

        #region cmdShow
        private void cmdShow_Click(object sender, EventArgs e)
        {
            RefreshGrid();
            // An empty grid means this transaction type has no fee head rows yet.
            if (dataGridView2.Rows.Count == 0)
            {
                MessageBox.Show("No Data  Found");
                DialogResult yn = MessageBox.Show("Do you want to Add New Fees Head?", "Error", MessageBoxButtons.YesNo);
                if (yn == DialogResult.Yes)
                {
                    Statics.Flag_FeesHeadMaster_Single_N_E = "New";
                    CreatePROSHead(0, Convert.ToInt32(cmbTranType.SelectedValue), "new");
                    MessageBox.Show("Head Added Successfully.");
                }
            }
            // Refills the grid so that any rows just inserted appear.
            RefreshGrid();
            ControlEnDs(false);
            if (dataGridView2.RowCount > 0)
            {
                // Rows built by CreatePROSHead all share one master ID, so the first row's column
                // 0 is enough.
                lblFeesHeadMasterID.Text = dataGridView2.Rows[0].Cells[0].Value.ToString();
            }
            else
                cmdRecreate.Enabled = false; // no ID of this type's rows to recreate under
        }
        #endregion

        #region cmdSave
        /// <summary>
        /// Sets only the ID, serial number and amount on each record and inserts it in "Edit" mode,
        /// leaving its other fields unset.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {

            Statics.Flag_FeesHeadMaster_Single_N_E = "Edit";
            for (int j = 0; j < dataGridView2.RowCount; j++)
            {
                ClsFeesHeadMasterExam vFeesHeadMaster = new ClsFeesHeadMasterExam();
                // Cell indexes follow the column order set in InitializeComponent: 0 is
                // FeesHeadMasterID, 1 is srno and 5 is FeesHeadAmount.
                vFeesHeadMaster.FeesHeadMasterID = Convert.ToInt32(dataGridView2.Rows[j].Cells[0].Value);
                vFeesHeadMaster.srno = Convert.ToInt32(dataGridView2.Rows[j].Cells[1].Value);
                vFeesHeadMaster.FeesHeadAmount = Convert.ToDecimal(dataGridView2.Rows[j].Cells[5].Value);
                vFeesHeadMaster.User_ID = Statics.UserID;
                vFeesHeadMaster.DateModified = DateTime.Now;
                vFeesHeadMaster.Insert(vFeesHeadMaster, Statics.Flag_FeesHeadMaster_Single_N_E);
            }
            MessageBox.Show("Saved");
            RefreshGrid();
            ControlEnDs(true);
            Statics.Flag_FeesHeadMaster_Single_N_E = "";
        }

        #endregion

        # region Create Head
        /// <summary>
        /// "new" takes a fresh ID from tbl_Fees_Head_Master, "recreate" reuses the ID in the hidden
        /// label, and any other string leaves it 0. One row is inserted per head type row with a
        /// 1-based serial number, so three head types give srno 1, 2 and 3, each with amount 0 and
        /// AcademicYear "-". The insert mode comes from the Statics flag, which the caller sets
        /// first.
        /// </summary>
        private void CreatePROSHead(int courseExamId, int tranTypeId,string New_Recreate)
        {
            int NewFeesMasterID = 0;
           if(New_Recreate =="new")
           {
               NewFeesMasterID = Functions.GetNewIDWithWhere("tbl_Fees_Head_Master", "FeesHeadMasterID", "");
           }
           else  if(New_Recreate == "recreate")
           {
               NewFeesMasterID = Convert.ToInt32(lblFeesHeadMasterID.Text);
           }
            for (int j = 0; j < datagridGetHead.RowCount; j++)
            {
                ClsFeesHeadMaster vFeesHeadMaster = new ClsFeesHeadMaster();
                vFeesHeadMaster.FeesHeadMasterID = NewFeesMasterID;
                vFeesHeadMaster.srno = j + 1;
                vFeesHeadMaster.CourseID = 0;
                vFeesHeadMaster.FeesTypeID = 0;
                vFeesHeadMaster.FeesHeadTypeID = Convert.ToInt32(datagridGetHead.Rows[j].Cells[0].Value);
                vFeesHeadMaster.FeesHeadAmount = 0;
                vFeesHeadMaster.User_ID = Statics.UserID;
                vFeesHeadMaster.DateModified = DateTime.Now;
                vFeesHeadMaster.TranTypeID = tranTypeId;
                vFeesHeadMaster.ExamClassId = courseExamId;
                vFeesHeadMaster.AcademicYear = "-";
                vFeesHeadMaster.Insert(vFeesHeadMaster, Statics.Flag_FeesHeadMaster_Single_N_E);
            }
        }

        /// <summary>
        /// Deletes the rows under the label's master ID, then rebuilds them from the head type grid
        /// under the same ID for the combo box's selected type.
        /// </summary>
        private void RecreateCreatePROSHead(int courseExamId, int tranTypeId)
        {
            Functions.DeleteRecordsFromTable("tbl_Fees_Head_Master", "FeesHeadMasterID", Convert.ToInt32(lblFeesHeadMasterID.Text));
            Statics.Flag_FeesHeadMaster_Single_N_E = "New";
            CreatePROSHead(0, Convert.ToInt32(cmbTranType.SelectedValue), "recreate");
            MessageBox.Show("Head Added Successfully.");
        }

        #endregion

        #region Refresh
        /// <summary>
        /// Reloads the main grid for the transaction type selected in the combo box; the grid
        /// updates through its binding source.
        /// </summary>
        private void RefreshGrid()
        {
            this.tbl_PROS_Fees_CriteriaTableAdapter.Fill(dS_Prospectus_Fees.tbl_PROS_Fees_Criteria, Convert.ToInt32(cmbTranType.SelectedValue));
        }
        #endregion

        #region cmdExit
        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Keeps the head type grid matched to the selected type. The combo box is disabled while
        /// editing, so this grid cannot change between View and Recreate.
        /// </summary>
        private void cmbTranType_SelectedIndexChanged(object sender, EventArgs e)
        {
            copyFeesHead_ByTranTypeIDTableAdapter.Fill(dS_Prospectus_Fees.CopyFeesHead_ByTranTypeID, Convert.ToInt32(cmbTranType.SelectedValue));
        }

        /// <summary>
        /// The delete must come before the insert, because both use the same master ID and the new
        /// rows would otherwise be deleted too. Any amounts entered are reset to 0.
        /// </summary>
        private void cmdRecreate_Click(object sender, EventArgs e)
        {
            Functions.DeleteRecordsFromTable("tbl_Fees_Head_Master", "FeesHeadMasterID", Convert.ToInt32(lblFeesHeadMasterID.Text));

               Statics.Flag_FeesHeadMaster_Single_N_E = "New";

            CreatePROSHead(0, Convert.ToInt32(cmbTranType.SelectedValue), "recreate");

            MessageBox.Show("Data Udated.");

            RefreshGrid();
            ControlEnDs(true);
            Statics.Flag_FeesHeadMaster_Single_N_E = "";
        }



        #region Function(s)

        /// <summary>
        /// Passing true enables View and the combo box and disables editing; passing false does the
        /// reverse. After calling this with false, cmdShow may still disable Recreate when the grid
        /// is empty.
        /// </summary>
        private void ControlEnDs(bool Val)
        {
            cmdShow.Enabled = Val;
            cmbTranType.Enabled = Val;
            cmdSave.Enabled = !Val;
            cmdRecreate.Enabled = !Val;
            dataGridView2.Enabled = !Val;
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the columns added to dataGridView2 here fixes the cell indexes that
        /// cmdSave_Click and cmdShow_Click read.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyleMain = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyleHeads = new DataGridViewCellStyle();
            this.dataGridView2 = new DataGridView();
            this.tblPROSFeesCriteriaBindingSource = new BindingSource(this.components);
            this.dS_Prospectus_Fees = new DS_Prospectus_Fees();
            this.cmdExit = new Button();
            this.cmdShow = new Button();
            this.label5 = new Label();
            this.cmdSave = new Button();
            this.cmbTranType = new ComboBox();
            this.tblTranTypeLimitedBindingSource = new BindingSource(this.components);
            this.tbl_PROS_Fees_CriteriaTableAdapter = new DS_Prospectus_FeesTableAdapters.tbl_PROS_Fees_CriteriaTableAdapter();
            this.tbl_TranType_LimitedTableAdapter = new DS_Prospectus_FeesTableAdapters.tbl_TranType_LimitedTableAdapter();
            this.datagridGetHead = new DataGridView();
            this.copyFeesHeadByTranTypeIDBindingSource = new BindingSource(this.components);
            this.lblTranINI = new Label();
            this.copyFeesHead_ByTranTypeIDTableAdapter = new DS_Prospectus_FeesTableAdapters.CopyFeesHead_ByTranTypeIDTableAdapter();
            this.label1 = new Label();
            this.cmdRecreate = new Button();
            this.lblFeesHeadTypeID = new Label();
            this.lblFeesHeadMasterID = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.feesHeadTypeIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.feesHeadNameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.tranTypeIDDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.feesHeadMasterIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.srnoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.coursenameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.feestypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.feesHeadNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.feesHeadAmountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tranTypeIDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.examClassIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.academicYearDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((ISupportInitialize)(this.tblPROSFeesCriteriaBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dS_Prospectus_Fees)).BeginInit();
            ((ISupportInitialize)(this.tblTranTypeLimitedBindingSource)).BeginInit();
            ((ISupportInitialize)(this.datagridGetHead)).BeginInit();
            ((ISupportInitialize)(this.copyFeesHeadByTranTypeIDBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.BackgroundColor = Color.White;
            this.dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyleMain.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyleMain.BackColor = Color.FromArgb(64, 64, 64);
            headerStyleMain.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyleMain.ForeColor = Color.White;
            headerStyleMain.SelectionBackColor = SystemColors.Highlight;
            headerStyleMain.SelectionForeColor = SystemColors.HighlightText;
            headerStyleMain.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = headerStyleMain;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.feesHeadMasterIDDataGridViewTextBoxColumn,
            this.srnoDataGridViewTextBoxColumn,
            this.coursenameDataGridViewTextBoxColumn,
            this.feestypeDataGridViewTextBoxColumn,
            this.feesHeadNameDataGridViewTextBoxColumn,
            this.feesHeadAmountDataGridViewTextBoxColumn,
            this.tranTypeIDDataGridViewTextBoxColumn,
            this.examClassIdDataGridViewTextBoxColumn,
            this.academicYearDataGridViewTextBoxColumn});
            this.dataGridView2.DataSource = this.tblPROSFeesCriteriaBindingSource;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.GridColor = Color.Gray;
            this.dataGridView2.Location = new Point(12, 72);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new Size(518, 482);
            this.dataGridView2.TabIndex = 4;
            this.dataGridView2.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            // 
            // tblPROSFeesCriteriaBindingSource
            // 
            this.tblPROSFeesCriteriaBindingSource.DataMember = "tbl_PROS_Fees_Criteria";
            this.tblPROSFeesCriteriaBindingSource.DataSource = this.dS_Prospectus_Fees;
            // 
            // dS_Prospectus_Fees
            // 
            this.dS_Prospectus_Fees.DataSetName = "DS_Prospectus_Fees";
            this.dS_Prospectus_Fees.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = Color.Red;
            this.cmdExit.Dock = DockStyle.Fill;
            this.cmdExit.FlatStyle = FlatStyle.Popup;
            this.cmdExit.Font = new Font("Calibri", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdExit.ForeColor = Color.White;
            this.cmdExit.Location = new Point(387, 3);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new Size(125, 35);
            this.cmdExit.TabIndex = 3;
            this.cmdExit.Text = "&Exit";
            this.cmdExit.UseVisualStyleBackColor = false;
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            // 
            // cmdShow
            // 
            this.cmdShow.BackColor = Color.White;
            this.cmdShow.Dock = DockStyle.Fill;
            this.cmdShow.FlatStyle = FlatStyle.Flat;
            this.cmdShow.Font = new Font("Calibri", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdShow.ForeColor = Color.Black;
            this.cmdShow.Location = new Point(3, 3);
            this.cmdShow.Name = "cmdShow";
            this.cmdShow.Size = new Size(122, 35);
            this.cmdShow.TabIndex = 1;
            this.cmdShow.Text = "&View";
            this.cmdShow.UseVisualStyleBackColor = false;
            this.cmdShow.Click += new EventHandler(this.cmdShow_Click);
            // 
            // label5
            // 
            this.label5.BackColor = Color.Purple;
            this.label5.Dock = DockStyle.Top;
            this.label5.Font = new Font("Calibri", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(0, 0);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(990, 35);
            this.label5.TabIndex = 10;
            this.label5.Text = "Fees Head Pros/Regs/Othr";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = Color.FromArgb(192, 255, 192);
            this.cmdSave.Dock = DockStyle.Fill;
            this.cmdSave.FlatStyle = FlatStyle.Flat;
            this.cmdSave.Font = new Font("Calibri", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdSave.ForeColor = Color.Black;
            this.cmdSave.Location = new Point(131, 3);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(122, 35);
            this.cmdSave.TabIndex = 2;
            this.cmdSave.Text = "&Save";
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            // 
            // cmbTranType
            // 
            this.cmbTranType.DataSource = this.tblTranTypeLimitedBindingSource;
            this.cmbTranType.DisplayMember = "TranType";
            this.cmbTranType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTranType.FormattingEnabled = true;
            this.cmbTranType.Location = new Point(146, 40);
            this.cmbTranType.Name = "cmbTranType";
            this.cmbTranType.Size = new Size(384, 26);
            this.cmbTranType.TabIndex = 193;
            this.cmbTranType.ValueMember = "TranTypeID";
            this.cmbTranType.SelectedIndexChanged += new EventHandler(this.cmbTranType_SelectedIndexChanged);
            // 
            // tblTranTypeLimitedBindingSource
            // 
            this.tblTranTypeLimitedBindingSource.DataMember = "tbl_TranType_Limited";
            this.tblTranTypeLimitedBindingSource.DataSource = this.dS_Prospectus_Fees;
            // 
            // tbl_PROS_Fees_CriteriaTableAdapter
            // 
            this.tbl_PROS_Fees_CriteriaTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_TranType_LimitedTableAdapter
            // 
            this.tbl_TranType_LimitedTableAdapter.ClearBeforeFill = true;
            // 
            // datagridGetHead
            // 
            this.datagridGetHead.AllowUserToAddRows = false;
            this.datagridGetHead.AllowUserToResizeRows = false;
            this.datagridGetHead.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.datagridGetHead.AutoGenerateColumns = false;
            this.datagridGetHead.BackgroundColor = Color.White;
            this.datagridGetHead.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyleHeads.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyleHeads.BackColor = Color.FromArgb(64, 64, 64);
            headerStyleHeads.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyleHeads.ForeColor = Color.White;
            headerStyleHeads.SelectionBackColor = SystemColors.Highlight;
            headerStyleHeads.SelectionForeColor = SystemColors.HighlightText;
            headerStyleHeads.WrapMode = DataGridViewTriState.True;
            this.datagridGetHead.ColumnHeadersDefaultCellStyle = headerStyleHeads;
            this.datagridGetHead.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.datagridGetHead.Columns.AddRange(new DataGridViewColumn[] {
            this.feesHeadTypeIDDataGridViewTextBoxColumn,
            this.feesHeadNameDataGridViewTextBoxColumn1,
            this.tranTypeIDDataGridViewTextBoxColumn1});
            this.datagridGetHead.DataSource = this.copyFeesHeadByTranTypeIDBindingSource;
            this.datagridGetHead.EnableHeadersVisualStyles = false;
            this.datagridGetHead.GridColor = Color.Gray;
            this.datagridGetHead.Location = new Point(536, 72);
            this.datagridGetHead.Name = "datagridGetHead";
            this.datagridGetHead.RowHeadersVisible = false;
            this.datagridGetHead.Size = new Size(442, 482);
            this.datagridGetHead.TabIndex = 194;
            // 
            // copyFeesHeadByTranTypeIDBindingSource
            // 
            this.copyFeesHeadByTranTypeIDBindingSource.DataMember = "CopyFeesHead_ByTranTypeID";
            this.copyFeesHeadByTranTypeIDBindingSource.DataSource = this.dS_Prospectus_Fees;
            // 
            // lblTranINI
            // 
            this.lblTranINI.AutoSize = true;
            this.lblTranINI.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTranINI.ForeColor = Color.Red;
            this.lblTranINI.Location = new Point(547, 44);
            this.lblTranINI.Name = "lblTranINI";
            this.lblTranINI.Size = new Size(15, 16);
            this.lblTranINI.TabIndex = 195;
            this.lblTranINI.Text = "-";
            this.lblTranINI.Visible = false;
            // 
            // copyFeesHead_ByTranTypeIDTableAdapter
            // 
            this.copyFeesHead_ByTranTypeIDTableAdapter.ClearBeforeFill = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Calibri", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(129, 18);
            this.label1.TabIndex = 196;
            this.label1.Text = "Select Receipt Type";
            // 
            // cmdRecreate
            // 
            this.cmdRecreate.BackColor = Color.Violet;
            this.cmdRecreate.Dock = DockStyle.Fill;
            this.cmdRecreate.FlatStyle = FlatStyle.Flat;
            this.cmdRecreate.Font = new Font("Calibri", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cmdRecreate.ForeColor = Color.Black;
            this.cmdRecreate.Location = new Point(259, 3);
            this.cmdRecreate.Name = "cmdRecreate";
            this.cmdRecreate.Size = new Size(122, 35);
            this.cmdRecreate.TabIndex = 1;
            this.cmdRecreate.Text = "&Recreate";
            this.cmdRecreate.UseVisualStyleBackColor = false;
            this.cmdRecreate.Click += new EventHandler(this.cmdRecreate_Click);
            // 
            // lblFeesHeadTypeID
            // 
            this.lblFeesHeadTypeID.AutoSize = true;
            this.lblFeesHeadTypeID.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFeesHeadTypeID.ForeColor = Color.Red;
            this.lblFeesHeadTypeID.Location = new Point(547, 91);
            this.lblFeesHeadTypeID.Name = "lblFeesHeadTypeID";
            this.lblFeesHeadTypeID.Size = new Size(15, 16);
            this.lblFeesHeadTypeID.TabIndex = 195;
            this.lblFeesHeadTypeID.Text = "-";
            this.lblFeesHeadTypeID.Visible = false;
            // 
            // lblFeesHeadMasterID
            // 
            this.lblFeesHeadMasterID.AutoSize = true;
            this.lblFeesHeadMasterID.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFeesHeadMasterID.ForeColor = Color.Red;
            this.lblFeesHeadMasterID.Location = new Point(547, 136);
            this.lblFeesHeadMasterID.Name = "lblFeesHeadMasterID";
            this.lblFeesHeadMasterID.Size = new Size(15, 16);
            this.lblFeesHeadMasterID.TabIndex = 195;
            this.lblFeesHeadMasterID.Text = "-";
            this.lblFeesHeadMasterID.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.cmdExit, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmdRecreate, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmdSave, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmdShow, 0, 0);
            this.tableLayoutPanel1.Location = new Point(15, 560);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(515, 41);
            this.tableLayoutPanel1.TabIndex = 197;
            // 
            // feesHeadTypeIDDataGridViewTextBoxColumn
            // 
            this.feesHeadTypeIDDataGridViewTextBoxColumn.DataPropertyName = "FeesHeadTypeID";
            this.feesHeadTypeIDDataGridViewTextBoxColumn.HeaderText = "FeesHeadTypeID";
            this.feesHeadTypeIDDataGridViewTextBoxColumn.Name = "feesHeadTypeIDDataGridViewTextBoxColumn";
            this.feesHeadTypeIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // feesHeadNameDataGridViewTextBoxColumn1
            // 
            this.feesHeadNameDataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.feesHeadNameDataGridViewTextBoxColumn1.DataPropertyName = "FeesHeadName";
            this.feesHeadNameDataGridViewTextBoxColumn1.HeaderText = "Fees Head Name";
            this.feesHeadNameDataGridViewTextBoxColumn1.Name = "feesHeadNameDataGridViewTextBoxColumn1";
            // 
            // tranTypeIDDataGridViewTextBoxColumn1
            // 
            this.tranTypeIDDataGridViewTextBoxColumn1.DataPropertyName = "TranTypeID";
            this.tranTypeIDDataGridViewTextBoxColumn1.HeaderText = "TranTypeID";
            this.tranTypeIDDataGridViewTextBoxColumn1.Name = "tranTypeIDDataGridViewTextBoxColumn1";
            this.tranTypeIDDataGridViewTextBoxColumn1.Visible = false;
            // 
            // feesHeadMasterIDDataGridViewTextBoxColumn
            // 
            this.feesHeadMasterIDDataGridViewTextBoxColumn.DataPropertyName = "FeesHeadMasterID";
            this.feesHeadMasterIDDataGridViewTextBoxColumn.HeaderText = "FeesHeadMasterID";
            this.feesHeadMasterIDDataGridViewTextBoxColumn.Name = "feesHeadMasterIDDataGridViewTextBoxColumn";
            this.feesHeadMasterIDDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.feesHeadMasterIDDataGridViewTextBoxColumn.Width = 5;
            // 
            // srnoDataGridViewTextBoxColumn
            // 
            this.srnoDataGridViewTextBoxColumn.DataPropertyName = "srno";
            this.srnoDataGridViewTextBoxColumn.HeaderText = "srno";
            this.srnoDataGridViewTextBoxColumn.Name = "srnoDataGridViewTextBoxColumn";
            this.srnoDataGridViewTextBoxColumn.Visible = false;
            // 
            // coursenameDataGridViewTextBoxColumn
            // 
            this.coursenameDataGridViewTextBoxColumn.DataPropertyName = "coursename";
            this.coursenameDataGridViewTextBoxColumn.HeaderText = "coursename";
            this.coursenameDataGridViewTextBoxColumn.Name = "coursenameDataGridViewTextBoxColumn";
            this.coursenameDataGridViewTextBoxColumn.Visible = false;
            // 
            // feestypeDataGridViewTextBoxColumn
            // 
            this.feestypeDataGridViewTextBoxColumn.DataPropertyName = "feestype";
            this.feestypeDataGridViewTextBoxColumn.HeaderText = "feestype";
            this.feestypeDataGridViewTextBoxColumn.Name = "feestypeDataGridViewTextBoxColumn";
            this.feestypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // feesHeadNameDataGridViewTextBoxColumn
            // 
            this.feesHeadNameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.feesHeadNameDataGridViewTextBoxColumn.DataPropertyName = "FeesHeadName";
            this.feesHeadNameDataGridViewTextBoxColumn.HeaderText = "Fees Head Name";
            this.feesHeadNameDataGridViewTextBoxColumn.Name = "feesHeadNameDataGridViewTextBoxColumn";
            this.feesHeadNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // feesHeadAmountDataGridViewTextBoxColumn
            // 
            this.feesHeadAmountDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.feesHeadAmountDataGridViewTextBoxColumn.DataPropertyName = "FeesHeadAmount";
            this.feesHeadAmountDataGridViewTextBoxColumn.HeaderText = "Amount";
            this.feesHeadAmountDataGridViewTextBoxColumn.Name = "feesHeadAmountDataGridViewTextBoxColumn";
            this.feesHeadAmountDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // tranTypeIDDataGridViewTextBoxColumn
            // 
            this.tranTypeIDDataGridViewTextBoxColumn.DataPropertyName = "TranTypeID";
            this.tranTypeIDDataGridViewTextBoxColumn.HeaderText = "TranTypeID";
            this.tranTypeIDDataGridViewTextBoxColumn.Name = "tranTypeIDDataGridViewTextBoxColumn";
            this.tranTypeIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // examClassIdDataGridViewTextBoxColumn
            // 
            this.examClassIdDataGridViewTextBoxColumn.DataPropertyName = "ExamClassId";
            this.examClassIdDataGridViewTextBoxColumn.HeaderText = "ExamClassId";
            this.examClassIdDataGridViewTextBoxColumn.Name = "examClassIdDataGridViewTextBoxColumn";
            this.examClassIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // academicYearDataGridViewTextBoxColumn
            // 
            this.academicYearDataGridViewTextBoxColumn.DataPropertyName = "AcademicYear";
            this.academicYearDataGridViewTextBoxColumn.HeaderText = "AcademicYear";
            this.academicYearDataGridViewTextBoxColumn.Name = "academicYearDataGridViewTextBoxColumn";
            this.academicYearDataGridViewTextBoxColumn.Visible = false;
            // 
            // Frm_Prospectus_Fees_Head
            // 
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(990, 610);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblFeesHeadMasterID);
            this.Controls.Add(this.lblFeesHeadTypeID);
            this.Controls.Add(this.lblTranINI);
            this.Controls.Add(this.datagridGetHead);
            this.Controls.Add(this.cmbTranType);
            this.Controls.Add(this.dataGridView2);
            this.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.Name = "Frm_Prospectus_Fees_Head";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Fees Head Pros/Regs/Othr";
            this.Load += new EventHandler(this.Frm_Prospectus_Fees_Head_Load);
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            ((ISupportInitialize)(this.tblPROSFeesCriteriaBindingSource)).EndInit();
            ((ISupportInitialize)(this.dS_Prospectus_Fees)).EndInit();
            ((ISupportInitialize)(this.tblTranTypeLimitedBindingSource)).EndInit();
            ((ISupportInitialize)(this.datagridGetHead)).EndInit();
            ((ISupportInitialize)(this.copyFeesHeadByTranTypeIDBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
    #endregion
}
