using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace CMS
{
    /// <summary>
    /// A report window: the screen's filters above a ReportViewer. Show runs each of the screen's
    /// queries with the filters' values as @parameters and gives the report one data source per
    /// query, named as the screen names it.
    /// </summary>
    public class Frm_Report : Form
    {
        private class Filter
        {
            public string Parameter;
            public Control Box;
            public Action Fill;
        }

        private readonly List<Filter> filters = new List<Filter>();
        private readonly List<KeyValuePair<string, string>> queries = new List<KeyValuePair<string, string>>();
        private FlowLayoutPanel panelFilters;
        private Button cmdShow;
        protected ReportViewer reportViewer1;

        public Frm_Report(string title)
        {
            InitializeComponent();
            Text = title;
        }

        #region Filters

        /// <summary>A date filter, today's date preselected.</summary>
        protected void AddDate(string parameter, string caption)
        {
            AddFilter(new DateTimePicker { Width = 120, Format = DateTimePickerFormat.Short, Value = DateTime.Today }, "dtp", parameter, caption);
        }

        /// <summary>
        /// A choice from a lookup table, listed by Functions.FillCombobox when the screen loads
        /// (where is its raw fragment, which may also order the rows); the first row preselected.
        /// </summary>
        protected void AddCombo(string parameter, string caption, string tableName, string valueMember, string displayMember, string where)
        {
            ComboBox cb = new ComboBox { Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
            AddFilter(cb, "cmb", parameter, caption).Fill = () => Functions.FillCombobox(cb, tableName, valueMember, displayMember, where, "");
        }

        /// <summary>@AcademicYear, the default year preselected.</summary>
        protected void AddAcademicYear()
        {
            AddCombo("@AcademicYear", "Academic Year", "tbl_AcademicYear", "AcademicYear", "AcademicYear", " ORDER BY [defaultYear] DESC,[AcademicYear] DESC");
        }

        /// <summary>@CourseID, the courses by name.</summary>
        protected void AddCourse()
        {
            AddCombo("@CourseID", "Course", "tbl_Course", "courseid", "coursename", " ORDER BY [coursename]");
        }

        /// <summary>A choice among fixed items, the first preselected; the chosen item is the parameter.</summary>
        protected void AddChoice(string parameter, string caption, params string[] items)
        {
            AddFilter(new ComboBox { Width = 100, DropDownStyle = ComboBoxStyle.DropDownList, DataSource = items }, "cmb", parameter, caption);
        }

        /// <summary>A text filter (a name to search for), its trimmed text the parameter.</summary>
        protected void AddText(string parameter, string caption)
        {
            AddFilter(new TextBox { Width = 150 }, "txt", parameter, caption);
        }

        private Filter AddFilter(Control box, string prefix, string parameter, string caption)
        {
            box.Name = prefix + parameter.TrimStart('@');
            Frm_Master.AddCaptioned(panelFilters, caption, box);
            panelFilters.Controls.SetChildIndex(cmdShow, panelFilters.Controls.Count - 1);
            Filter filter = new Filter { Parameter = parameter, Box = box };
            filters.Add(filter);
            return filter;
        }

        /// <summary>A query whose rows the report shows as the data source of the given name.</summary>
        protected void AddQuery(string name, string sql)
        {
            queries.Add(new KeyValuePair<string, string>(name, sql));
        }

        #endregion

        private void Frm_Report_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (Filter f in filters)
                    if (f.Fill != null)
                        f.Fill();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdShow_Click(object sender, EventArgs e)
        {
            reportViewer1.LocalReport.DataSources.Clear();
            try
            {
                foreach (KeyValuePair<string, string> query in queries)
                {
                    DataTable table = new DataTable(query.Key);
                    using (SqlDataAdapter da = new SqlDataAdapter(query.Value, ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                    {
                        foreach (Filter f in filters)
                        {
                            object value = f.Box is DateTimePicker ? ((DateTimePicker)f.Box).Value.Date : f.Box is TextBox ? f.Box.Text.Trim() : ((ComboBox)f.Box).SelectedValue;
                            da.SelectCommand.Parameters.AddWithValue(f.Parameter, value ?? DBNull.Value);
                        }
                        da.Fill(table);
                    }
                    reportViewer1.LocalReport.DataSources.Add(new ReportDataSource { Name = query.Key, Value = table });
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            reportViewer1.RefreshReport();
        }

        private void InitializeComponent()
        {
            this.panelFilters = new FlowLayoutPanel();
            this.cmdShow = new Button();
            this.reportViewer1 = new ReportViewer();
            this.SuspendLayout();
            this.cmdShow.Name = "cmdShow";
            this.cmdShow.Text = "&Show";
            this.cmdShow.Size = new Size(90, 26);
            this.cmdShow.Margin = new Padding(12, 2, 3, 3);
            this.cmdShow.Click += new EventHandler(this.cmdShow_Click);
            this.panelFilters.Dock = DockStyle.Top;
            this.panelFilters.AutoSize = true;
            this.panelFilters.Padding = new Padding(4);
            this.panelFilters.Name = "panelFilters";
            this.panelFilters.Controls.Add(this.cmdShow);
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Name = "reportViewer1";
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.panelFilters);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Frm_Report_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
