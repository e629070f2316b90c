/*
 * Adds the tbl_Login table to the DS_Display_All dataset, with an adapter that fills it from
 * tbl_Login. The column names given to the table are the ones the adapter's SELECT returns, in the
 * same order.
 */
namespace CMS
{
    public partial class DS_Display_All
    {
        public tbl_LoginDataTable tbl_Login { get { return Table<tbl_LoginDataTable>(); } }

        /// <summary>The users as the user login master lists them.</summary>
        public class tbl_LoginDataTable : TypedDataTable
        {
            public tbl_LoginDataTable() : base("tbl_Login", "id:int", "fullname", "userName", "password", "emailID", "mobileno",
                "status:int", "userType", "User_ID:int", "DateModified:date", "Active:bool", "CntCode")
            {
            }
        }
    }
}

namespace CMS.DS_Display_AllTableAdapters
{
    public class tbl_LoginTableAdapter : TypedTableAdapter
    {
        public int Fill(DS_Display_All.tbl_LoginDataTable dataTable)
        {
            // Has no WHERE, so every user is read, including the password column, in ascending id
            // order.
            return Fill(dataTable, "SELECT [id],[fullname],[userName],[password],[emailID],[mobileno],[status],[userType],[User_ID],[DateModified],[Active],[CntCode] FROM [tbl_Login] ORDER BY [id]");
        }
    }
}
