using System;
using System.Windows.Forms;

namespace CMS
{
    static class Program
    {
        /// <summary>
        /// The program's start. The login form comes with the start issue.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form { Text = "CMS" });
        }
    }
}
