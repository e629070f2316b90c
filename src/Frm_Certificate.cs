using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace CMS
{
    /// <summary>
    /// A certificate of a class's admitted student: pick the student in the list (Frm_Assign),
    /// type the screen's fields, then Save records the certificate (Record) and shows it through
    /// the report viewer as one data source of its fields. The static pieces also serve the
    /// certificate screens over Frm_Master.
    /// </summary>
    public class Frm_Certificate : Frm_Assign
    {
        /// <summary>The college's heading columns, from the join below.</summary>
        public const string College = "[c].[SansthaName],[c].[CollegeName],[c].[CollegeAddress],[c].[UDISE]";
        public const string CollegeJoin = " LEFT JOIN [tbl_College] [c] ON [c].[ID]=(SELECT MIN([ID]) FROM [tbl_College])";
        /// <summary>The student's particulars ([s] tbl_Student) printed on every certificate.</summary>
        public const string Student = @"[s].[GRN],[s].[lastname]+' '+[s].[firstname]+' '+[s].[middlename] AS [StudentName],[s].[FatherFullName],[s].[mothername],
            [s].[gender],[s].[DOB],[s].[DOBInWords],[s].[PlaceOfBirth],[s].[nationality],[s].[religion],[s].[Address],[s].[mobile]";

        private readonly string source, sql;
        protected ReportViewer reportViewer1;
        /// <summary>A screen that only prints says nothing after it and keeps its list.</summary>
        protected bool PrintOnly;

        /// <summary>sql selects the certificate's fields by the student's @admissionID (and the screen's parameters).</summary>
        public Frm_Certificate(string title, string button, string source, string sql) : base(title)
        {
            this.source = source;
            this.sql = sql;
            Controls.Find("cmdSave", true)[0].Text = button;
            reportViewer1 = NewViewer(this);
        }

        /// <summary>A report viewer along the bottom of the form.</summary>
        public static ReportViewer NewViewer(Form form)
        {
            ReportViewer viewer = new ReportViewer { Name = "reportViewer1", Dock = DockStyle.Bottom, Height = 260 };
            form.Controls.Add(viewer);
            return viewer;
        }

        /// <summary>Shows the query's rows in the viewer as the one data source of the name.</summary>
        public static void ShowReport(ReportViewer viewer, string name, string sql, params SqlParameter[] parameters)
        {
            DataTable table = new DataTable(name);
            using (SqlDataAdapter da = new SqlDataAdapter(sql, CS))
            {
                da.SelectCommand.Parameters.AddRange(parameters);
                da.Fill(table);
            }
            viewer.LocalReport.DataSources.Clear();
            viewer.LocalReport.DataSources.Add(new ReportDataSource { Name = name, Value = table });
            viewer.RefreshReport();
        }

        protected TextBox AddText(string name, string caption, int width)
        {
            return (TextBox)AddBox(new TextBox { Name = name, Width = width }, caption);
        }

        protected DateTimePicker AddDate(string name, string caption)
        {
            return (DateTimePicker)AddBox(new DateTimePicker { Name = name, Width = 110, Format = DateTimePickerFormat.Short }, caption);
        }

        private Control AddBox(Control box, string caption)
        {
            Frm_Master.AddCaptioned(panelTop, caption, box);
            return box;
        }

        /// <summary>The TC number (tbl_TCStatus.ID) of the admission; 0 when it has none.</summary>
        public static int TCID(object admissionID)
        {
            return Functions.ScalarInt("SELECT ISNULL(MAX([ID]),0) FROM [tbl_TCStatus] WHERE [AdmissionID]=@A", new SqlParameter("@A", admissionID));
        }

        /// <summary>Records the chosen student's certificate, then shows it.</summary>
        protected override bool SaveRows()
        {
            var rows = SelectedStudents();
            if (rows == null)
                return false;
            DataGridViewRow row = rows[0];
            SqlParameter[] parameters = Record(row);
            if (parameters == null)
                return false;
            Array.Resize(ref parameters, parameters.Length + 1);
            parameters[parameters.Length - 1] = new SqlParameter("@admissionID", row.Cells["admissionID"].Value);
            ShowReport(reportViewer1, source, sql, parameters);
            return !PrintOnly;
        }

        /// <summary>Writes the certificate of the row's student; returns the query's other parameters, or null (after a message) when refused.</summary>
        protected virtual SqlParameter[] Record(DataGridViewRow row)
        {
            return new SqlParameter[0];
        }

        /// <summary>Refuses a student without a TC; else the TC's number as @TCID.</summary>
        protected SqlParameter[] WithTC(DataGridViewRow row)
        {
            int id = TCID(row.Cells["admissionID"].Value);
            if (id > 0)
                return new[] { new SqlParameter("@TCID", id) };
            MessageBox.Show("No TC has been issued to this student.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }
    }
}
