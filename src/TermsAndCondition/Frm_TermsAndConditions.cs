/*
 * Shows a fixed, read-only text of the program's licence terms. The window is built entirely in
 * the constructor and has no handlers and no data access.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CMS.TermsAndCondition
{
    /// <summary>
    /// Terms And Conditions: the licence terms as the program applies them, read-only.
    /// </summary>
    public class Frm_TermsAndConditions : Form
    {
        public Frm_TermsAndConditions()
        {
            Text = "Terms And Conditions";
            ClientSize = new Size(560, 260);
            StartPosition = FormStartPosition.CenterScreen;
            // The terms box is the only control. It fills the window and scrolls vertically, and
            // doubled CRLF pairs put a blank line between its numbered paragraphs. Changing the
            // wording means editing this string alone.
            Controls.Add(new TextBox
            {
                Name = "txtTerms", Multiline = true, ReadOnly = true, TabStop = false, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical,
                Text = "1. CMS runs while the college's validity date has not passed. The date is kept encrypted in the college record; " +
                    "without a readable one CMS stops after login.\r\n\r\n" +
                    "2. From ten days before the validity date, the date blinks in the status bar. Once it has passed, CMS asks for the " +
                    "software renewal, syncs with the online server when it can reach it, and closes.\r\n\r\n" +
                    "3. From the next sync date on, CMS syncs with the online server, which sends the college's details, validity date " +
                    "and menus; a sync sets the next one seven days later and restarts CMS. Without a connection CMS offers to try again, or closes."
            });
        }
    }
}
