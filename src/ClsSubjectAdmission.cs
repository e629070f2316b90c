/*
 * Writes one subject choice of an admission as a row of tbl_Admission_Subjects, opening a new
 * connection from the DBX connection string on each call. The values are read from the D argument,
 * not from the instance the method is called on.
 */
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// A subject chosen for an admission (tbl_Admission_Subjects).
    /// </summary>
    class ClsSubjectAdmission
    {
        public int AdmissionID { get; set; }
        public int SubjectID { get; set; }
        public bool Selected { get; set; }

        /// <summary>
        /// Adds the subject to the admission; the form calls it with "New" only, after deleting the
        /// admission's earlier subjects.
        /// </summary>
        public void Insert(ClsSubjectAdmission D, string N_E)
        {
            // Only SqlException is caught and shown in a message box, so a failed insert returns
            // normally to the caller; other exceptions, such as a missing DBX entry, propagate.
            try
            {
                string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection Conn = new SqlConnection(strConn))
                {
                    using (SqlCommand Cmd = new SqlCommand("INSERT INTO [tbl_Admission_Subjects] ([AdmissionID],[SubjectID],[Selected]) VALUES (@AdmissionID,@SubjectID,@Selected)", Conn))
                    {
                        Cmd.Parameters.Add("@AdmissionID", SqlDbType.Int).Value = D.AdmissionID;
                        Cmd.Parameters.Add("@SubjectID", SqlDbType.Int).Value = D.SubjectID;
                        Cmd.Parameters.Add("@Selected", SqlDbType.Bit).Value = D.Selected;
                        // The connection opens only after the parameters are set, and both using
                        // blocks close it even when the insert throws.
                        Conn.Open();
                        Cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
