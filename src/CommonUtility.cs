/*
 * Records an error in tbl_Log_Error. Any SQL failure of the logging itself is caught, so it does
 * not replace the error being reported.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace CMS
{
    static class CommonUtility
    {
        /// <summary>
        /// Writes one row to the error log table (tbl_Log_Error). A failure to log is swallowed,
        /// since the caller is already handling an error.
        /// </summary>
        public static void InsertErrorLog(string page, string errorMessage, string exception, string queryString, int createdBy)
        {
            try
            {
                using (SqlConnection Conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
                using (SqlCommand Cmd = new SqlCommand(@"INSERT INTO [tbl_Log_Error] ([ID],[Page],[ErrorMessage],[Exception],[QueryString],[CreatedBy],[CreatedOn])
                                                         VALUES(@ID,@Page,@ErrorMessage,@Exception,@QueryString,@CreatedBy,@CreatedOn)", Conn))
                {
                    // The row ID comes from Functions.GetNewIDWithWhere before the insert; the
                    // table does not generate it.
                    Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = Functions.GetNewIDWithWhere("tbl_Log_Error", "ID", "");
                    // Null arguments are stored as empty strings. The page name is declared as
                    // NVarChar of 50, while the other texts are VarChar.
                    Cmd.Parameters.Add("@Page", SqlDbType.NVarChar, 50).Value = page ?? "";
                    Cmd.Parameters.Add("@ErrorMessage", SqlDbType.VarChar).Value = errorMessage ?? "";
                    Cmd.Parameters.Add("@Exception", SqlDbType.VarChar).Value = exception ?? "";
                    Cmd.Parameters.Add("@QueryString", SqlDbType.VarChar).Value = queryString ?? "";
                    Cmd.Parameters.Add("@CreatedBy", SqlDbType.Int).Value = createdBy;
                    // CreatedOn is this machine's local clock, not the server's date.
                    Cmd.Parameters.Add("@CreatedOn", SqlDbType.DateTime).Value = DateTime.Now;
                    Conn.Open();
                    Cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException)
            {
            }
        }
    }
}
