/*
 * Shows a fixed, read-only text box with the program's name, its version and a note on Update CMS.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CMS.ChangeLog
{
    /// <summary>
    /// Change Log: the program's version, read-only.
    /// </summary>
    public class Frm_ChangeLog : Form
    {
        public Frm_ChangeLog()
        {
            Text = "Change Log";
            ClientSize = new Size(420, 140);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new TextBox
            {
                Name = "txtChangeLog", Multiline = true, ReadOnly = true, TabStop = false, Dock = DockStyle.Fill,
                Text = "College Management System\r\nVersion " + typeof(Frm_ChangeLog).Assembly.GetName().Version + "\r\n\r\n" +
                    "Update CMS downloads the updater from the update server and starts it."
            });
        }
    }
}
