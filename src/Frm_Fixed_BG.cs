using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// The plain background child that MDIParent keeps maximised behind the other screens.
    /// </summary>
    public class Frm_Fixed_BG : Form
    {
        public Frm_Fixed_BG()
        {
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Frm_Fixed_BG";
            this.ShowInTaskbar = false;
            this.Text = "";
        }
    }
}
