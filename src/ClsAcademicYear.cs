/*
 * Saves one academic year row to tbl_AcademicYear and keeps a single default year. Insert picks an
 * INSERT or UPDATE from the mode string and binds each property as a parameter. It runs the
 * command on its own connection from the DBX connection string and, for a default year, clears the
 * flag on the other rows. After a successful save the passed object is cleared by
 * ResetAcademicYear. A SqlException is instead shown to the user and passed to the error log.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace CMS
{
    class ClsAcademicYear
    {
         public int ID { get; set; }
         public string AcademicYear { get; set; }
         /// <summary>
         /// Stored in the defaultYear column; Insert treats 1 as the default year and any other
         /// value as not default.
         /// </summary>
         public int DefaultYear { get; set; }
         public int User_ID { get; set; }
         public DateTime DateModified { get; set; }
         public DateTime TransactionMinDate { get; set; }
         public DateTime TransactionMaxDate { get; set; }



         /// <summary>
         /// Clears the key, name, default flag and user of the passed object and stamps
         /// DateModified with the local time. TransactionMinDate and TransactionMaxDate keep their
         /// values. It works on the argument, not on this instance.
         /// </summary>
         public void ResetAcademicYear(ClsAcademicYear AYear)
         {
             AYear.ID = 0;
             AYear.AcademicYear = "";
             AYear.DefaultYear = 0;
             AYear.User_ID = 0;
             AYear.DateModified = DateTime.Now;
         }

         public void Insert(ClsAcademicYear D, string N_E)
         {
             try
             {
                 string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                 using (SqlConnection Conn = new SqlConnection(strConn))
                 {
                     using (SqlCommand Cmd = new SqlCommand())
                     {
                         // Only "New" and "Edit" set a command. On "New" the ID column is written
                         // from D.ID, so the caller supplies an id not yet in the table.
                         if (N_E == "New")
                         {
                             Cmd.CommandText = @"INSERT INTO [tbl_AcademicYear]
	                                       ([ID],[AcademicYear],[defaultYear],[User_ID],[DateModified],[TransactionMinDate],[TransactionMaxDate])
		                                   VALUES(@ID,@AcademicYear,@defaultYear,@User_ID,@DateModified,@TransactionMinDate,@TransactionMaxDate)";
                         }
                         else if (N_E == "Edit")
                         {
                             Cmd.CommandText = @"UPDATE [tbl_AcademicYear]
                                            SET  [AcademicYear] = @AcademicYear
                                            ,[defaultYear] = @defaultYear
                                            ,[User_ID] = @User_ID
                                            ,[DateModified] =@DateModified
                                            ,[TransactionMinDate] =@TransactionMinDate
                                            ,[TransactionMaxDate] =@TransactionMaxDate
                                            WHERE [id] = @ID";
                         }

                         Cmd.CommandType = CommandType.Text;
                         Cmd.Connection = Conn;


                         Cmd.Parameters.Add("@Id", SqlDbType.Int).Value = D.ID;
                         Cmd.Parameters.Add("@AcademicYear", SqlDbType.NVarChar, 9).Value = D.AcademicYear;
                         Cmd.Parameters.Add("@DefaultYear", SqlDbType.Int).Value = D.DefaultYear;
                         Cmd.Parameters.Add("@User_ID", SqlDbType.Int).Value = D.User_ID;
                         Cmd.Parameters.Add("@DateModified", SqlDbType.DateTime).Value = D.DateModified;
                         Cmd.Parameters.Add("@TransactionMinDate", SqlDbType.DateTime).Value = D.TransactionMinDate;
                         Cmd.Parameters.Add("@TransactionMaxDate", SqlDbType.DateTime).Value = D.TransactionMaxDate;

                         Conn.Open();
                         Cmd.ExecuteNonQuery();

                         // Clearing every other default after the write keeps at most one year
                         // with defaultYear = 1; a write that fails leaves the default as it was.
                         if (D.DefaultYear == 1)
                         {
                             // Runs on the connection opened above, so it must stay inside the
                             // using block. For D.ID = 3, rows 1, 2 and 4 get defaultYear 0 and
                             // row 3 keeps its 1.
                             SqlCommand Command = new SqlCommand("update tbl_AcademicYear set defaultYear=0 where id<>@Id", Conn);
                             Command.Parameters.Add("@Id", SqlDbType.Int).Value = D.ID;
                             Command.ExecuteNonQuery();
                         }
                     }
                     // Reached only when both writes succeed; on a SqlException control jumps to
                     // the catch and D keeps what the user entered.
                     ResetAcademicYear(D);
                 }
             }
             catch (SqlException ex)
             {
                 MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                 CommonUtility.InsertErrorLog("Academic Year", ex.Message, ex.StackTrace, string.Empty, 0);
             }
         }
    }
}
