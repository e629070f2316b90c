/*
 * Creates the bus route table: CreateTable makes the table through ClsFunctions, then
 * CreateTableFields adds its four columns, each declared as NULL.
 */
namespace CMS.DBCreate.Classes
{
    internal static class tbl_BusRoute
    {
        public static void CreateTable(string TableName)
        {
            ClsFunctions.CreateTableString(TableName);
            // The fields are added only after CreateTableString, so the table they go into exists
            // first.
            CreateTableFields(TableName);
        }

        public static void CreateTableFields(string TableName)
        {
            // The school bus routes, with the columns of Frm_CreateDB's script (no key there).
            ClsFunctions.CreateTableField(TableName, "ID", "int", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "RouteFrom", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "RouteTo", "nvarchar(50)", false, "NULL");
            ClsFunctions.CreateTableField(TableName, "Charges", "int", false, "NULL");
        }
    }
}
