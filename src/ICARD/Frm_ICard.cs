using System.Windows.Forms;

namespace CMS.ICARD
{
    /// <summary>
    /// ICard Print: student identity cards. Bare screen until its issue makes it work.
    /// </summary>
    public class Frm_ICard : Form
    {
        public Frm_ICard()
        {
            Text = "ICard Print";
        }
    }
}
