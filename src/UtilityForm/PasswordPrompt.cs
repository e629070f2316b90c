/*
 * Gates a screen behind a second entry of the current user's password. The constructor shows the
 * configured message. On OK, the stored password of Statics.UserID in tbl_Login is compared with
 * the typed text through ClsLogin.CheckPassword, and only a match closes the dialog and, for the
 * name "MasterUtility", opens Frm_CreateDB.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace CMS.UtilityForm
{
    /// <summary>
    /// Password Prompt: asks Statics.PasswordPrompt_Message for the logged-in user's password and
    /// on the right one opens the screen that Statics.PasswordPrompt_FormName names
    /// ("MasterUtility": the master-database utility, Frm_CreateDB).
    /// </summary>
    public class PasswordPrompt : Form
    {
        private Label lblMessage;
        private TextBox txtPassword;
        private Button cmdOK;
        private Button cmdCancel;

        public PasswordPrompt()
        {
            InitializeComponent();
            lblMessage.Text = Statics.PasswordPrompt_Message;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                object password = Functions.Scalar("SELECT [password] FROM [tbl_Login] WHERE [id]=@id", new SqlParameter("@id", Statics.UserID));
                // An empty box is refused before CheckPassword runs; Convert.ToString turns a
                // missing row or NULL into an empty string before the check.
                if (txtPassword.Text == "" || !ClsLogin.CheckPassword(Convert.ToString(password), txtPassword.Text))
                {
                    MessageBox.Show("Invalid Password.", "CMS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.Focus();
                    return;
                }
            }
            catch (SqlException ex)
            {
                // A database error leaves the dialog open and opens nothing.
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The prompt closes first, so any other FormName just closes it with nothing opened.
            this.Close();
            if (Statics.PasswordPrompt_FormName == "MasterUtility")
                new CMS.CreateDB.Frm_CreateDB().Show();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.txtPassword = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new Point(12, 15);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Location = new Point(12, 38);
            this.txtPassword.Size = new Size(256, 20);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Text = "&OK";
            this.cmdOK.Location = new Point(112, 70);
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Location = new Point(193, 70);
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(280, 105);
            this.Controls.AddRange(new Control[] { this.lblMessage, this.txtPassword, this.cmdOK, this.cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Password Prompt";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
