/*
 * Shows an admission receipt in a report viewer whose embedded report reads tables of three typed
 * datasets through binding sources set up in the designer. On load each table is filled using IDs
 * read from the shared Statics class, so those IDs must be set before the form opens.
 */
using System;
using CMS.RECEIPT_FORAMT;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace CMS.RECEIPT_FORAMT.Format01
{
    public partial class Format01 : Form
    {
        public Format01()
        {
            InitializeComponent();
        }

        private void Format01_Load(object sender, EventArgs e)
        {
            // When UserIDToPrint is zero, the login rows are loaded for Statics.UserID instead.
            if (Statics.UserIDToPrint == 0)
            {
                this.rpt_DS_Admission_LoginTableAdapter.Fill(this.DS_Admission.rpt_DS_Admission_Login, Statics.UserID);
            }
            else
            {
                this.rpt_DS_Admission_LoginTableAdapter.Fill(this.DS_Admission.rpt_DS_Admission_Login, Statics.UserIDToPrint);
            }

            this.rpt_DS_transactionMasterTableAdapter.Fill(this.DS_Admission.rpt_DS_transactionMaster, Statics.Transaction_ID);
            this.rpt_DS_Transaction_DetailTableAdapter.Fill(this.DS_Admission.rpt_DS_Transaction_Detail, Statics.Transaction_ID);
            this.tbl_CollegeTableAdapter.Fill(this.DS_Print.tbl_College);
            this.rpt_DS_Admission_RTableAdapter.Fill(this.DS_Admission.rpt_DS_Admission_R, Statics.Transaction_ID);
            this.tbl_Subject_ByAdmissionIDTableAdapter.Fill(this.dS_Display_All.tbl_Subject_ByAdmissionID, Statics.AdmissionIDToPrint);

            // This comes after every fill so that the report renders the rows just loaded.
            this.reportViewer1.RefreshReport();
        }
    }
}
