using System;
using System.Windows.Forms;

namespace CMS
{
    /// <summary>
    /// Fees Type: the fee types (tbl_Fees_Type), a code of up to 4 characters and a description, saved through ClsFeesType.
    /// </summary>
    public class Frm_FeesType : Frm_Master
    {
        public Frm_FeesType() : base("Fees Type", "tbl_Fees_Type", "feestypeid")
        {
            AddText("feestype", "Fees Type", true, true);
            AddText("description", "Description", false, false);
            ((TextBox)Controls.Find("txtfeestype", true)[0]).MaxLength = 4;
        }

        protected override void SaveRow(int id, string N_E)
        {
            ClsFeesType D = new ClsFeesType();
            D.FeestypeId = id;
            D.FeesType = (string)Value("feestype");
            D.Description = (string)Value("description");
            D.User_ID = Statics.UserID;
            D.DateModified = DateTime.Now;
            D.Insert(D, N_E);
        }
    }
}
