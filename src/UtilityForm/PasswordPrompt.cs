using System.Windows.Forms;

namespace CMS.UtilityForm
{
    /// <summary>
    /// Password Prompt: password gate before the master utility. Bare screen until its issue makes it work.
    /// </summary>
    public class PasswordPrompt : Form
    {
        public PasswordPrompt()
        {
            Text = "Password Prompt";
        }
    }
}
