using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Shared database helpers of the screens. Table and column names come from the callers'
    /// code; values always travel as parameters.
    /// </summary>
    static class Functions
    {
        private static string ConStr
        {
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }

        internal static object Scalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection Conn = new SqlConnection(ConStr))
            using (SqlCommand Cmd = new SqlCommand(sql, Conn))
            {
                Cmd.Parameters.AddRange(parameters);
                Conn.Open();
                return Cmd.ExecuteScalar();
            }
        }

        internal static int ScalarInt(string sql, params SqlParameter[] parameters)
        {
            object value = Scalar(sql, parameters);
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// The next ID of a table: the highest value of the column (among the rows the where
        /// clause keeps) plus one, 1 for an empty table.
        /// </summary>
        public static int GetNewIDWithWhere(string tableName, string columnName, string where)
        {
            return ScalarInt("SELECT ISNULL(MAX([" + columnName + "]),0)+1 FROM [" + tableName + "] " + where);
        }

        /// <summary>
        /// The next running number of the column among the rows the where clause keeps. The fourth
        /// argument is passed empty by its only caller and changes nothing.
        /// </summary>
        public static int GetNewID(string tableName, string columnName, string where, string unused)
        {
            return GetNewIDWithWhere(tableName, columnName, where);
        }

        public static int GetMaxValueFromTable(string tableName, string columnName)
        {
            return ScalarInt("SELECT ISNULL(MAX([" + columnName + "]),0) FROM [" + tableName + "]");
        }

        /// <summary>
        /// Reads one int column of the row whose key column holds the given value (0 when there is
        /// no such row or the value is empty).
        /// </summary>
        public static int GetIDFromDB(string tableName, string returnColumn, string keyColumn, string keyValue)
        {
            return ScalarInt("SELECT [" + returnColumn + "] FROM [" + tableName + "] WHERE [" + keyColumn + "]=@Value",
                new SqlParameter("@Value", keyValue));
        }

        /// <summary>
        /// Lists a table's value and display columns in the combo box.
        /// </summary>
        public static void FillCombobox(ComboBox cb, string tableName, string valueMember, string displayMember, string where, string orderBy)
        {
            string sql = "SELECT [" + valueMember + "],[" + displayMember + "] FROM [" + tableName + "] " + where;
            if (orderBy != "")
                sql += " ORDER BY [" + orderBy + "]";
            DataTable table = new DataTable(tableName);
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, ConStr))
            {
                adapter.Fill(table);
            }
            cb.DataSource = table;
            cb.ValueMember = valueMember;
            cb.DisplayMember = displayMember;
        }

        public static void DeleteRecordsFromTable(string tableName, string columnName, int value)
        {
            using (SqlConnection Conn = new SqlConnection(ConStr))
            using (SqlCommand Cmd = new SqlCommand("DELETE FROM [" + tableName + "] WHERE [" + columnName + "]=@Value", Conn))
            {
                Cmd.Parameters.Add("@Value", SqlDbType.Int).Value = value;
                Conn.Open();
                Cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// True when the student already has an admission in the course.
        /// </summary>
        public static bool CheckAdmissionExists(int studentId, int courseId)
        {
            return ScalarInt("SELECT COUNT(*) FROM [tbl_Admission] WHERE [studentid]=@StudentID AND [courseid]=@CourseID",
                new SqlParameter("@StudentID", studentId), new SqlParameter("@CourseID", courseId)) > 0;
        }

        /// <summary>
        /// The status of the student's admission in the course for the academic year (1 =
        /// admitted), 0 when there is none.
        /// </summary>
        public static int GetAdmissionStatus(int studentId, int courseId, string academicYear)
        {
            return ScalarInt("SELECT TOP(1) [StatusID] FROM [tbl_Admission] WHERE [studentid]=@StudentID AND [courseid]=@CourseID AND [admissionyear]=@AcademicYear ORDER BY [StatusID]",
                new SqlParameter("@StudentID", studentId), new SqlParameter("@CourseID", courseId), new SqlParameter("@AcademicYear", academicYear));
        }

        /// <summary>
        /// Keeps the admission's chosen subject codes ("code1:code2:...") on the admission row.
        /// </summary>
        public static void UpdateSubject(int admissionId, string subjectList)
        {
            using (SqlConnection Conn = new SqlConnection(ConStr))
            using (SqlCommand Cmd = new SqlCommand("UPDATE [tbl_Admission] SET [SubjectList]=@SubjectList WHERE [admissionID]=@AdmissionID", Conn))
            {
                Cmd.Parameters.Add("@SubjectList", SqlDbType.NVarChar).Value = subjectList;
                Cmd.Parameters.Add("@AdmissionID", SqlDbType.Int).Value = admissionId;
                Conn.Open();
                Cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// True when another user (any id but the given one) already has this value in the
        /// tbl_Login column.
        /// </summary>
        public static bool isCheckUserAlreadyExists(string columnName, string value, int id)
        {
            return ScalarInt("SELECT COUNT(*) FROM [tbl_Login] WHERE [" + columnName + "]=@Value AND [id]<>@ID",
                new SqlParameter("@Value", value), new SqlParameter("@ID", id)) > 0;
        }

        /// <summary>
        /// Loads the college row and the settings into Statics: the college's name, client code,
        /// language and validity, and every tbl_Setting row whose name is a Statics field.
        /// </summary>
        public static void GetAdminDetails()
        {
            using (SqlConnection Conn = new SqlConnection(ConStr))
            {
                Conn.Open();
                using (SqlCommand Cmd = new SqlCommand("SELECT TOP(1) [CollegeName],[CLIENTID],[Lang],[Validity] FROM [tbl_College] ORDER BY [ID]", Conn))
                using (SqlDataReader reader = Cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        Statics.College_Name_G = Convert.ToString(reader["CollegeName"]);
                        Statics.CLIENTID = Convert.ToString(reader["CLIENTID"]);
                        Statics.Local_CLIENTID = Statics.CLIENTID;
                        Statics.Lang_G = reader["Lang"] == DBNull.Value ? 1 : Convert.ToInt32(reader["Lang"]);
                        Statics.Validity_G = Convert.ToString(reader["Validity"]);
                    }
                }
                using (SqlCommand Cmd = new SqlCommand("SELECT [setting],[settingvalue] FROM [tbl_Setting]", Conn))
                using (SqlDataReader reader = Cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        FieldInfo field = typeof(Statics).GetField(Convert.ToString(reader["setting"]), BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                        if (field != null && field.FieldType == typeof(string))
                            field.SetValue(null, Convert.ToString(reader["settingvalue"]));
                    }
                }
            }
        }

        /// <summary>
        /// Asks first; on Yes logs the user out and closes the application.
        /// </summary>
        public static void QuitApplication()
        {
            if (MessageBox.Show("Do you want to Exit?", "Exit ? ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                QuitApplicationYes();
        }

        /// <summary>
        /// Clears the user's logged-in status and closes every form. It returns to the caller,
        /// which goes on until the message loop ends.
        /// </summary>
        public static void QuitApplicationYes()
        {
            try
            {
                using (SqlConnection Conn = new SqlConnection(ConStr))
                using (SqlCommand Cmd = new SqlCommand("UPDATE [tbl_Login] SET [Status]=0 WHERE [username]=@username", Conn))
                {
                    Cmd.Parameters.AddWithValue("@username", Statics.UserName ?? "");
                    Conn.Open();
                    Cmd.ExecuteNonQuery();
                }
                using (SqlConnection Conn = new SqlConnection(ConStr))
                using (SqlCommand Cmd = new SqlCommand("UPDATE [tbl_User_Log] SET [LogoutTime]=GETDATE() WHERE [UserId]=@UserID AND [LogoutTime] IS NULL", Conn))
                {
                    Cmd.Parameters.Add("@UserID", SqlDbType.Int).Value = Statics.UserID;
                    Conn.Open();
                    Cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            Application.Exit();
        }
    }
}
