/*
 * Saves one library book category, an ID and a name, to tbl_Library_Book_Category. Insert runs an
 * INSERT for mode "New" or an UPDATE keyed by ID for any other mode, on a fresh connection from
 * the DBX connection string. It then clears the passed object through ResetCategory. A
 * SqlException is shown in a message box and the object keeps its values.
 */
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Windows.Forms;


namespace CMS
{
    class ClsBookCategory
    {
        public int ID { get; set; }
        public string BookCategory{ get; set; }

        public void ResetCategory(ClsBookCategory category)
        {
            category.ID = 0;
            category.BookCategory = "";
        }

        #region Insert

        public void Insert(ClsBookCategory D, string N_E)
        {
            try
            {
                string strConn = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
                using (SqlConnection Conn = new SqlConnection(strConn))
                {
                    using (SqlCommand Cmd = new SqlCommand())
                    {
                        if (N_E == "New")
                        {
                            // The Id column is written from D.ID, so the caller supplies a fresh
                            // id for a new category.
                            Cmd.CommandText = @"INSERT INTO  [tbl_Library_Book_Category]
                                                    ([Id],[BookCategory])
                                                    VALUES(@Id,@BookCategory)";
                        }
                        else
                        {
                            Cmd.CommandText = @"UPDATE  [tbl_Library_Book_Category]
                                                SET [BookCategory] = @BookCategory
                                                WHERE [ID]= @ID";
                        }

                        Cmd.CommandType = CommandType.Text;
                        Cmd.Connection = Conn;

                        Cmd.Parameters.Add("@ID", SqlDbType.Int).Value = D.ID;
                        Cmd.Parameters.Add("@BookCategory", SqlDbType.VarChar,50).Value = D.BookCategory;

                        Conn.Open();
                        Cmd.ExecuteNonQuery();
                    }
                    Conn.Dispose();
                    // Reached only when ExecuteNonQuery returns; an UPDATE whose ID matches no row
                    // changes nothing and still resets the object.
                    ResetCategory(D);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
