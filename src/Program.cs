using System;
using System.Windows.Forms;

namespace CMS
{
    static class Program
    {
        /// <summary>
        /// The program's start: the login form, then the main window; closing it ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DialogResult result;
            using (Frm_Login login = new Frm_Login())
            {
                result = login.ShowDialog();
            }
            if (result == DialogResult.OK)
                Application.Run(new MDIParent());
        }
    }
}
