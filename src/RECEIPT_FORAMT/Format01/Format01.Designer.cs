namespace CMS.RECEIPT_FORAMT.Format01
{
    partial class Format01
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource5 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource6 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Format01));
            this.rpt_DS_transactionMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DS_Admission = new CMS.DS_Admission();
            this.rpt_DS_Transaction_DetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbl_CollegeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DS_Print = new CMS.DS_Print();
            this.rpt_DS_Admission_RBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rpt_DS_Admission_LoginBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tblSubjectByAdmissionIDBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Display_All = new CMS.DS_Display_All();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.tbl_CollegeTableAdapter = new CMS.DS_PrintTableAdapters.tbl_CollegeTableAdapter();
            this.rpt_DS_transactionMasterTableAdapter = new CMS.DS_AdmissionTableAdapters.rpt_DS_transactionMasterTableAdapter();
            this.rpt_DS_Transaction_DetailTableAdapter = new CMS.DS_AdmissionTableAdapters.rpt_DS_Transaction_DetailTableAdapter();
            this.rpt_DS_Admission_RTableAdapter = new CMS.DS_AdmissionTableAdapters.rpt_DS_Admission_RTableAdapter();
            this.rpt_DS_Admission_LoginTableAdapter = new CMS.DS_AdmissionTableAdapters.rpt_DS_Admission_LoginTableAdapter();
            this.tbl_Subject_ByAdmissionIDTableAdapter = new CMS.DS_Display_AllTableAdapters.tbl_Subject_ByAdmissionIDTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.rpt_DS_transactionMasterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DS_Admission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpt_DS_Transaction_DetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_CollegeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DS_Print)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpt_DS_Admission_RBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpt_DS_Admission_LoginBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSubjectByAdmissionIDBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Display_All)).BeginInit();
            this.SuspendLayout();
            // 
            // rpt_DS_transactionMasterBindingSource
            // 
            this.rpt_DS_transactionMasterBindingSource.DataMember = "rpt_DS_transactionMaster";
            this.rpt_DS_transactionMasterBindingSource.DataSource = this.DS_Admission;
            // 
            // DS_Admission
            // 
            this.DS_Admission.DataSetName = "DS_Admission";
            this.DS_Admission.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // rpt_DS_Transaction_DetailBindingSource
            // 
            this.rpt_DS_Transaction_DetailBindingSource.DataMember = "rpt_DS_Transaction_Detail";
            this.rpt_DS_Transaction_DetailBindingSource.DataSource = this.DS_Admission;
            // 
            // tbl_CollegeBindingSource
            // 
            this.tbl_CollegeBindingSource.DataMember = "tbl_College";
            this.tbl_CollegeBindingSource.DataSource = this.DS_Print;
            // 
            // DS_Print
            // 
            this.DS_Print.DataSetName = "DS_Print";
            this.DS_Print.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // rpt_DS_Admission_RBindingSource
            // 
            this.rpt_DS_Admission_RBindingSource.DataMember = "rpt_DS_Admission_R";
            this.rpt_DS_Admission_RBindingSource.DataSource = this.DS_Admission;
            // 
            // rpt_DS_Admission_LoginBindingSource
            // 
            this.rpt_DS_Admission_LoginBindingSource.DataMember = "rpt_DS_Admission_Login";
            this.rpt_DS_Admission_LoginBindingSource.DataSource = this.DS_Admission;
            // 
            // tblSubjectByAdmissionIDBindingSource
            // 
            this.tblSubjectByAdmissionIDBindingSource.DataMember = "tbl_Subject_ByAdmissionID";
            this.tblSubjectByAdmissionIDBindingSource.DataSource = this.dS_Display_All;
            // 
            // dS_Display_All
            // 
            this.dS_Display_All.DataSetName = "DS_Display_All";
            this.dS_Display_All.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "rpt_DS_TransactionMaster";
            reportDataSource1.Value = this.rpt_DS_transactionMasterBindingSource;
            reportDataSource2.Name = "rpt_DS_Transaction_Details";
            reportDataSource2.Value = this.rpt_DS_Transaction_DetailBindingSource;
            reportDataSource3.Name = "rpt_DS_College";
            reportDataSource3.Value = this.tbl_CollegeBindingSource;
            reportDataSource4.Name = "rpt_DS_Admissionn_R";
            reportDataSource4.Value = this.rpt_DS_Admission_RBindingSource;
            reportDataSource5.Name = "rpt_DS_Admission_Login";
            reportDataSource5.Value = this.rpt_DS_Admission_LoginBindingSource;
            reportDataSource6.Name = "DS_SubjectByAdmissionID";
            reportDataSource6.Value = this.tblSubjectByAdmissionIDBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource4);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource5);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource6);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "CMS.RECEIPT_FORAMT.Format01.rpt_Admission_Receipt_Format01.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(682, 427);
            this.reportViewer1.TabIndex = 1;
            // 
            // tbl_CollegeTableAdapter
            // 
            this.tbl_CollegeTableAdapter.ClearBeforeFill = true;
            // 
            // rpt_DS_transactionMasterTableAdapter
            // 
            this.rpt_DS_transactionMasterTableAdapter.ClearBeforeFill = true;
            // 
            // rpt_DS_Transaction_DetailTableAdapter
            // 
            this.rpt_DS_Transaction_DetailTableAdapter.ClearBeforeFill = true;
            // 
            // rpt_DS_Admission_RTableAdapter
            // 
            this.rpt_DS_Admission_RTableAdapter.ClearBeforeFill = true;
            // 
            // rpt_DS_Admission_LoginTableAdapter
            // 
            this.rpt_DS_Admission_LoginTableAdapter.ClearBeforeFill = true;
            // 
            // tbl_Subject_ByAdmissionIDTableAdapter
            // 
            this.tbl_Subject_ByAdmissionIDTableAdapter.ClearBeforeFill = true;
            // 
            // Format01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(682, 427);
            this.Controls.Add(this.reportViewer1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Format01";
            this.Text = "Receipt Print Format 01";
            this.Load += new System.EventHandler(this.Format01_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rpt_DS_transactionMasterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DS_Admission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpt_DS_Transaction_DetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbl_CollegeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DS_Print)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpt_DS_Admission_RBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpt_DS_Admission_LoginBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSubjectByAdmissionIDBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Display_All)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource rpt_DS_transactionMasterBindingSource;
        private DS_Admission DS_Admission;
        private System.Windows.Forms.BindingSource rpt_DS_Transaction_DetailBindingSource;
        private System.Windows.Forms.BindingSource tbl_CollegeBindingSource;
        private DS_Print DS_Print;
        private System.Windows.Forms.BindingSource rpt_DS_Admission_RBindingSource;
        private System.Windows.Forms.BindingSource rpt_DS_Admission_LoginBindingSource;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private DS_PrintTableAdapters.tbl_CollegeTableAdapter tbl_CollegeTableAdapter;
        private DS_AdmissionTableAdapters.rpt_DS_transactionMasterTableAdapter rpt_DS_transactionMasterTableAdapter;
        private DS_AdmissionTableAdapters.rpt_DS_Transaction_DetailTableAdapter rpt_DS_Transaction_DetailTableAdapter;
        private DS_AdmissionTableAdapters.rpt_DS_Admission_RTableAdapter rpt_DS_Admission_RTableAdapter;
        private DS_AdmissionTableAdapters.rpt_DS_Admission_LoginTableAdapter rpt_DS_Admission_LoginTableAdapter;
        private System.Windows.Forms.BindingSource tblSubjectByAdmissionIDBindingSource;
        private DS_Display_All dS_Display_All;
        private DS_Display_AllTableAdapters.tbl_Subject_ByAdmissionIDTableAdapter tbl_Subject_ByAdmissionIDTableAdapter;

    }
}
