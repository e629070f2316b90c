/*
 * Gives the admission form a MySQL connection string read from the application configuration.
 */
using MySql.Data.MySqlClient;
using System.Configuration;
using System.Windows.Forms;

namespace CMS
{
    public partial class Frm_Admission : Form
    {
        /// <summary>
        /// Read once per type; a missing "DBX" entry makes the form's type initializer throw.
        /// </summary>
        static string ConStr = ConfigurationManager.ConnectionStrings["DBX"].ConnectionString;
    }
}
